/*
 * Flicker for a UI Image: StoreState records its current colour, and UpdateState switches the
 * image between toColor and that recorded colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasFlicker : Flicker
{
    public Color toColor = Color.white;

    public Image mainRenderer;

    private Color fromColor;
    
    public override void StoreState()
    {
        fromColor = mainRenderer.color;
    }

    public override void UpdateState()
    {
        if (stateOn)
            mainRenderer.color = toColor;
        else
            mainRenderer.color = fromColor;
    }
}
