/*
 * Checks GameInput. Fire and Jump are true on the frame a button is pressed, Confirm and Esc on
 * the frame it is released, and Direction reads the axes. Drag keeps a ratio from 0 to 1 on each
 * axis, moved by mouse drags, the axes or the shoulder.
 */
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

        // Each button check is true for one frame only.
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
        // The cached _horizontal keeps the old -0.5 until x is read again.
        Assert.Equal(-0.5f, GameInput.Direction._horizontal);
        Assert.Equal(0.25f, GameInput.Direction.x);
        Assert.Equal(0.25f, GameInput.Direction._horizontal);
    }

    [Fact]
    public void DragMovesTheRatioByTheMouseFromWhereThePressBeganAndDropsTheOvershoot()
    {
        Assert.Equal(0.5f, GameInput.Drag.x);
        Assert.Equal("~Drag", GameInput.Drag.instance.gameObject.name);
        Input.mousePosition = new Vector3(960, 540, 0);
        Input.PressMouseButton(0);
        Engine.Frame();
        Input.mousePosition = new Vector3(960 + 480, 540 - 240, 0);
        Engine.Frame();
        // 480 px right moves x from 0.5 to 0.95 and 240 px down moves y to 0.275: the same 0.45
        // per 480 px on both axes.
        Near(0.95f, GameInput.Drag.x);
        Near(0.275f, GameInput.Drag.y);
        Input.mousePosition = new Vector3(960 + 960, 540, 0);
        Engine.Frame();
        Assert.Equal(1f, GameInput.Drag.x);
        Input.mousePosition = new Vector3(960 + 480, 540, 0);
        Engine.Frame();
        // Moves count per frame and the ratio is clamped, so after hitting 1, moving back 480 px
        // gives 1 - 0.45 = 0.55, not the 0.95 a press-relative reading would give.
        Near(0.55f, GameInput.Drag.x);
        // GetX maps the ratio into the range: 10 + 0.55 × (20 - 10) = 15.5.
        Near(15.5f, GameInput.Drag.GetX(new Vector2(10, 20)));
        Input.ReleaseMouseButton(0);
        Input.mousePosition = Vector3.zero;
        Engine.Frame();
        Near(0.55f, GameInput.Drag.x);

        GameInput.Drag.ResetRatio();
        Assert.Equal(0.5f, GameInput.Drag.y);
    }

    [Fact]
    public void AxesAndShoulderMoveTheRatioTowardAnEdgeAtKeyboardSpeed()
    {
        GameInput.Drag.instance.keyboardMoveSpeed = 1f;
        Input.SetAxis("Horizontal", -0.3f);
        Input.SetAxis("Vertical", 1f);
        Engine.Run(0.2f);
        // The axes move the ratio at keyboardMoveSpeed whatever their size: -0.3 and 1 each shift
        // it by 0.2 in 0.2 s.
        Near(0.3f, GameInput.Drag.x);
        Near(0.7f, GameInput.Drag.y);
        Engine.Run(1f);
        Assert.Equal(0f, GameInput.Drag.x);
        Assert.Equal(1f, GameInput.Drag.y);
        Assert.Equal(-5f, GameInput.Drag.GetX(new Vector2(-5, 5)));

        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Shoulder", 1);
        Engine.Run(0.5f);
        Near(0.5f, GameInput.Drag.x);
        Assert.Equal(1f, GameInput.Drag.y);
    }
}
