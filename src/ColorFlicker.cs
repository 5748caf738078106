/*
 * Flicker for a Renderer's material, where type picks what is swapped: the base colour to toColor,
 * only the base colour's alpha to toAlpha, or the emission colour to toEmissionColor. StoreState
 * captures the current value as fromColor, and UpdateState writes the target while stateOn is set
 * and fromColor otherwise.
 */
using UnityEngine;

public class ColorFlicker : Flicker
{
    public Color toColor = Color.white;

    [ColorUsage(true, true)]
    public Color toEmissionColor = Color.white * 2;

    [Range(0.0f, 1.0f)]
    public float toAlpha;

    public Renderer mainRenderer;

    public ColorFlickerType type;

    public bool isColorType => type == ColorFlickerType.Color;
    public bool isAlphaType => type == ColorFlickerType.Alpha;
    public bool isEmissionType => type == ColorFlickerType.Emission;
    
    private Color fromColor;

    const string BASE = "_BaseColor";
    const string EMISSION = "_EmissionColor";

    public void ResetEmission()
    {
        // Reads sharedMaterial, so the target becomes the material asset's emission and not that
        // of the per-renderer copy that material returns.
        toEmissionColor = mainRenderer.sharedMaterial.GetColor(EMISSION);
    }

    public override void StoreState()
    {
        if (isColorType)
            fromColor = mainRenderer.material.GetColor(BASE);
        else if (isAlphaType)
        {
            fromColor = mainRenderer.material.GetColor(BASE);
            // The alpha type keeps the stored RGB, so a stored (1, 0, 0, 1) with toAlpha 0.3
            // flickers to (1, 0, 0, 0.3).
            toColor = fromColor;
            toColor.a = toAlpha;
        }
        else if (isEmissionType)
            fromColor = mainRenderer.material.GetColor(EMISSION);
    }

    public override void UpdateState()
    {
        if (isEmissionType)
        {
            if (stateOn)
                mainRenderer.material.SetColor(EMISSION, toEmissionColor);
            else
                mainRenderer.material.SetColor(EMISSION, fromColor);
        }
        else if(isColorType || isAlphaType)
        {
            if (stateOn)
                mainRenderer.material.SetColor(BASE, toColor);
            else
                mainRenderer.material.SetColor(BASE, fromColor);
        }
    }
}
