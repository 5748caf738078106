/*
 * Slides the material's texture offset from offsetStart to offsetEnd over duration, and when
 * autoShine is set, Start hands Shine to this.Every with shineDelay.
 */
using UnityEngine;

public class ShinyShell:ShinyShaderBase {
    public float offsetStart = -0.17f, offsetEnd = 0.18f;
    public float duration = 0.4f;
    public bool autoShine;
    public float shineDelay = 4f;

    void Start() {
        if (autoShine) this.Every(shineDelay, Shine);
    }

    public void Shine() {
        gameObject.SetActive(true);
        this.Tween(offsetStart, offsetEnd)
        .setEaseInOutSine()
        .setTime(duration)
        .setOnUpdate(v => texOffset = v);
    }
}
