/*
 * Shows the Flicker state as scale: when on, mainRenderer becomes orgScale times targetScale, so
 * (1,1,1) becomes (1.2,1.2,1.2); when off, orgScale is restored.
 */
using UnityEngine;

public class ScaleFlicker : Flicker {
    public Transform mainRenderer;
    Vector3 orgScale;

    public float targetScale = 1.2f;

    public override void StoreState() {
        orgScale = mainRenderer.localScale;
    }

    public override void UpdateState() {
        if (stateOn) {
            mainRenderer.localScale = orgScale * targetScale;
        }
        else {
            mainRenderer.localScale = orgScale;
        }
    }
}
