using UnityEngine;
using Xunit;

public class InputTests : EngineTest
{
    [Fact]
    public void FireAndJumpTriggerOnPressConfirmAndEscOnRelease()
    {
        foreach (var name in new[] { "Fire1", "Jump", "Confirm", "Esc" }) Input.PressButton(name);
        Assert.True(GameInput.Button.Fire());
        Assert.True(GameInput.Button.Jump());
        Assert.False(GameInput.Button.Confirm());
        Assert.False(GameInput.Button.Esc());

        Engine.Frame();
        Assert.False(GameInput.Button.Fire());
        Assert.False(GameInput.Button.Jump());

        foreach (var name in new[] { "Fire1", "Jump", "Confirm", "Esc" }) Input.ReleaseButton(name);
        Assert.True(GameInput.Button.Confirm());
        Assert.True(GameInput.Button.Esc());
        Assert.False(GameInput.Button.Fire());

        Engine.Frame();
        Assert.False(GameInput.Button.Confirm());
        Assert.False(GameInput.Button.Esc());
    }

    [Fact]
    public void DirectionReadsTheAxesAndKeepsTheLastValueRead()
    {
        Input.SetAxis("Horizontal", -0.5f);
        Input.SetAxis("Vertical", 1f);
        Assert.Equal(-0.5f, GameInput.Direction.x);
        Assert.Equal(1f, GameInput.Direction.y);

        Input.SetAxis("Horizontal", 0.25f);
        Assert.Equal(-0.5f, GameInput.Direction._horizontal);
        Assert.Equal(0.25f, GameInput.Direction.x);
        Assert.Equal(0.25f, GameInput.Direction._horizontal);
    }
}
