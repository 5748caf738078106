/*
 * Checks the flicker components, which flash a renderer's colour, alpha or emission, an Image's
 * colour or a transform's scale for a short time and then restore it. A ColorFlicker works on its
 * renderer's own material, leaves the shared one alone and calls its callback when done. Its
 * resetWhenStart setting decides whether a Blink during a flicker restarts it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlickerTests : EngineTest
{
    const string Base = "_BaseColor", Emission = "_EmissionColor";
    static readonly Color Red = new Color(1, 0, 0), Blue = new Color(0, 0, 1);

    static ColorFlicker NewColorFlicker(ColorFlickerType type)
    {
        var flicker = Add<ColorFlicker>();
        flicker.type = type;
        flicker.mainRenderer = flicker.gameObject.AddComponent<MeshRenderer>();
        flicker.mainRenderer.sharedMaterial = new Material();
        flicker.mainRenderer.sharedMaterial.SetColor(Base, Red);
        flicker.mainRenderer.sharedMaterial.SetColor(Emission, Blue);
        return flicker;
    }

    [Fact]
    public void BlinkFlipsForTimesCyclesThenCallsBack()
    {
        var flicker = NewColorFlicker(ColorFlickerType.Color);
        var shared = flicker.mainRenderer.sharedMaterial;
        var calls = 0;
        flicker.callback = () => calls++;
        Engine.Frame();

        flicker.Blink();
        Engine.Frame();
        Assert.Equal(Color.white, flicker.mainRenderer.material.GetColor(Base));
        // The flash goes to the renderer's own material, so the shared material stays red.
        Assert.Equal(Red, shared.GetColor(Base));
        var seen = new System.Collections.Generic.List<bool>();
        for (var i = 0; i < 4; i++)
        {
            Engine.Run(0.1f);
            seen.Add(flicker.stateOn);
        }
        // Sampled each 0.1 s after the first flash: off, on, off, off; the state flips every 0.1 s
        // and stops after its second flash, with one callback.
        Assert.Equal(new[] { false, true, false, false }, seen);
        Assert.Equal(Red, flicker.mainRenderer.material.GetColor(Base));
        Assert.Equal(1, calls);
    }

    [Fact]
    public void AlphaAndEmissionFlashTheirOwnValue()
    {
        var alpha = NewColorFlicker(ColorFlickerType.Alpha);
        alpha.toAlpha = 0.3f;
        var emission = NewColorFlicker(ColorFlickerType.Emission);
        emission.mainRenderer.sharedMaterial.SetColor(Emission, Color.white * 3);
        // ResetEmission takes the emission there now (white × 3) as the flash value; the shared
        // emission is then set back to blue, so flash and resting values differ.
        emission.ResetEmission();
        emission.mainRenderer.sharedMaterial.SetColor(Emission, Blue);
        Engine.Frame();

        alpha.Blink();
        emission.Blink();
        Engine.Frame();
        // Alpha keeps the red and changes only alpha to toAlpha; the emission flicker changes only
        // the emission colour.
        Assert.Equal(new Color(1, 0, 0, 0.3f), alpha.mainRenderer.material.GetColor(Base));
        Assert.Equal(Color.white * 3, emission.mainRenderer.material.GetColor(Emission));
        Assert.Equal(Red, emission.mainRenderer.material.GetColor(Base));
        Engine.Run(0.4f);
        Assert.Equal(Red, alpha.mainRenderer.material.GetColor(Base));
        Assert.Equal(Blue, emission.mainRenderer.material.GetColor(Emission));
    }

    [Fact]
    public void CanvasAndScaleFlickersFlashAndReturn()
    {
        var canvas = Add<CanvasFlicker>();
        canvas.mainRenderer = canvas.gameObject.AddComponent<Image>();
        canvas.mainRenderer.color = Blue;
        canvas.toColor = Red;
        var scale = Add<ScaleFlicker>();
        scale.mainRenderer = scale.transform;
        scale.transform.localScale = new Vector3(1, 2, 3);
        scale.targetScale = 2;
        Engine.Frame();

        canvas.Blink();
        scale.Blink();
        Engine.Frame();
        Assert.Equal(Red, canvas.mainRenderer.color);
        // ScaleFlicker multiplies localScale by targetScale: (1, 2, 3) × 2 = (2, 4, 6).
        Near(new Vector3(2, 4, 6), scale.transform.localScale);
        Engine.Run(0.1f);
        Assert.Equal(Blue, canvas.mainRenderer.color);
        Near(new Vector3(1, 2, 3), scale.transform.localScale);
        Engine.Run(0.4f);
        Assert.Equal(Blue, canvas.mainRenderer.color);
        Near(new Vector3(1, 2, 3), scale.transform.localScale);
    }

    [Fact]
    public void ABlinkDuringAFlickerIsIgnoredUnlessResetWhenStart()
    {
        var flicker = NewColorFlicker(ColorFlickerType.Color);
        var calls = 0;
        flicker.callback = () => calls++;
        Engine.Frame();
        flicker.Blink();
        Engine.Run(0.15f);
        // This Blink at 0.15 s falls inside the running flicker and is ignored, so only one
        // callback comes.
        flicker.Blink();
        Engine.Run(0.2f);
        Assert.Equal(1, calls);
        Assert.False(flicker.stateOn);

        flicker.resetWhenStart = true;
        // With resetWhenStart, Blink first resets, and the reset calls the callback at once even
        // with nothing running.
        flicker.Blink();
        Assert.Equal(2, calls);
        Engine.Run(0.15f);
        Assert.False(flicker.stateOn);
        // This Blink cuts the running flicker short (callback 3) and starts anew: on again within
        // 0.02 s and done (callback 4) after 0.35 s more.
        flicker.Blink();
        Assert.Equal(3, calls);
        Engine.Run(0.02f);
        Assert.True(flicker.stateOn);
        Engine.Run(0.35f);
        Assert.Equal(4, calls);
        Assert.False(flicker.stateOn);

        flicker.resetWhenStart = false;
        flicker.Blink();
        Engine.Run(0.05f);
        Assert.True(flicker.stateOn);
        // Reset ends the flicker at once: callback 5, base colour back to red and no later
        // callback.
        flicker.Reset();
        Assert.Equal(5, calls);
        Assert.Equal(Red, flicker.mainRenderer.material.GetColor(Base));
        Engine.Run(0.5f);
        Assert.Equal(5, calls);
        Assert.Equal(Red, flicker.mainRenderer.material.GetColor(Base));
    }

    [Fact]
    public void EaseTypeMapsEveryFamilyIncludingElastic()
    {
        Assert.Equal(LeanTweenType.easeInSine, EaseType.In(Ease.Sine));
        Assert.Equal(LeanTweenType.easeOutBack, EaseType.Out(Ease.Back));
        Assert.Equal(LeanTweenType.easeInOutExpo, EaseType.InOut(Ease.Expo));
        Assert.Equal(LeanTweenType.easeInElastic, EaseType.In(Ease.Elastic));
        Assert.Equal(LeanTweenType.easeOutElastic, EaseType.Out(Ease.Elastic));
        Assert.Equal(LeanTweenType.easeInOutElastic, EaseType.InOut(Ease.Elastic));
    }
}
