/*
 * Checks the timing of the shine components by stepping engine time and reading their public edge
 * and offset values. ShinyShader hides its object while idle, shows it while sweeping edgeStart
 * and edgeEnd from 0 to 1, and hides it again. ShinyAndBlink runs a shine, waits while hidden,
 * then closes both edges onto 0.5. ShinyShell instead moves texOffset from offsetStart to
 * offsetEnd, repeating every shineDelay.
 */
using UnityEngine;
using Xunit;

public class ShinyTests : EngineTest
{
    static T NewShiny<T>() where T : ShinyShaderBase
    {
        var go = new GameObject("shiny");
        // The renderer and its material are added before the shine component, so they already
        // exist when the component starts.
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material();
        return go.AddComponent<T>();
    }

    [Fact]
    public void ShineSweepsBothEdgesThenHides()
    {
        var shiny = NewShiny<ShinyShader>();
        // At timeScale 2 the sweep is over within 0.175 s, so the checks at 0.075 s see it
        // halfway.
        shiny.timeScale = 2;
        Engine.Frame();
        Assert.False(shiny.gameObject.activeSelf);

        shiny.Shine();
        Assert.True(shiny.gameObject.activeSelf);
        Engine.Run(0.075f);
        Assert.InRange(shiny.edgeStart, 0.1f, 0.9f);
        // The leading edge stays ahead of the trailing one during the sweep.
        Assert.True(shiny.edgeEnd > shiny.edgeStart);
        Engine.Run(0.1f);
        Assert.Equal(1f, shiny.edgeStart);
        Assert.Equal(1f, shiny.edgeEnd);
        Assert.False(shiny.gameObject.activeSelf);
    }

    [Fact]
    public void ShinyAndBlinkClosesTheEdgesOnTheMiddleAfterTheShine()
    {
        var shiny = NewShiny<ShinyShader>();
        Engine.Frame();
        shiny.ShinyAndBlink();
        // By 0.31 s the first shine is over and the object is hidden. By 0.46 s the blink shows it
        // again with its edges fully open.
        Engine.Run(0.31f);
        Assert.False(shiny.gameObject.activeSelf);
        Engine.Run(0.15f);
        Assert.True(shiny.gameObject.activeSelf);
        Assert.Equal(0f, shiny.edgeStart);
        Assert.Equal(1f, shiny.edgeEnd);
        Engine.Run(0.14f + 0.46f);
        Near(0.5f, shiny.edgeStart);
        Near(0.5f, shiny.edgeEnd);
        Assert.False(shiny.gameObject.activeSelf);
    }

    [Fact]
    public void AutoShineSweepsTheOffsetEveryShineDelay()
    {
        var shell = NewShiny<ShinyShell>();
        shell.autoShine = true;
        shell.shineDelay = 1f;
        Engine.Frame();
        // With shineDelay 1, 1.2 s falls inside the first sweep. By 1.5 s the sweep reaches
        // offsetEnd and the object is still shown.
        Engine.Run(1.2f);
        Assert.InRange(shell.texOffset, shell.offsetStart + 0.01f, shell.offsetEnd - 0.01f);
        Engine.Run(0.3f);
        Near(shell.offsetEnd, shell.texOffset);
        Assert.True(shell.gameObject.activeSelf);
        Engine.Run(0.55f);
        // By 2.05 s the offset has gone back close to offsetStart.
        Assert.InRange(shell.texOffset, shell.offsetStart, shell.offsetStart + 0.05f);
    }
}
