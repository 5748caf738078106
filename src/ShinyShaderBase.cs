/*
 * Wraps the renderer's material so that shader floats and the color can be read and set by
 * property name, and tweens the two edge values. EdgeStart and EdgeEnd set their edge at once,
 * tween it through the given range, and deactivate the GameObject when that tween completes.
 * ShinyShader multiplies its durations by _timeScale.
 */
using UnityEngine;

public class ShinyShaderBase:MonoBehaviour {
    const string
        EDGE_1 = "EDGE_1",
        EDGE_2 = "EDGE_2",
        TEXTURE_OFFSET = "TEXTURE_OFFSET",
        TEXTURE_ROTATION = "TEXTURE_ROTATION",
        MAIN_COLOR = "MAIN_COLOR";
    public bool advance;
    Renderer mainRenderer;
    Material mainMat;
    const float blinkMidPos = 0.5f;
    TweenID edgeATween;
    TweenID edgeBTween;
    public float edgeStart {
        get => mainMat.GetFloat(EDGE_1);
        set => mainMat.SetFloat(EDGE_1, value);
    }

    public float edgeEnd {
        get => mainMat.GetFloat(EDGE_2);
        set => mainMat.SetFloat(EDGE_2, value);
    }

    public float texOffset {
        get => mainMat.GetFloat(TEXTURE_OFFSET);
        set => mainMat.SetFloat(TEXTURE_OFFSET, value);
    }

    public float texRotation {
        get => mainMat.GetFloat(TEXTURE_ROTATION);
        set => mainMat.SetFloat(TEXTURE_ROTATION, value);
    }

    public Color mainColor {
        get => mainMat.GetColor(MAIN_COLOR);
        set => mainMat.SetColor(MAIN_COLOR, value);
    }

    public float timeScale = 1f;
    [Range(0.0001f, 5f)]
    public float shinyDuration = 0.3f;
    [Range(0.0001f, 5f)]
    public float blinkDuration = 0.45f;
    [Range(0.0001f, 5f)]
    public float contrastDelay = 0.14f;

    /// <summary>
    /// Reciprocal of timeScale: a timeScale of 2 gives 0.5, so a 0.3 second shine runs in 0.15
    /// seconds.
    /// </summary>
    public float _timeScale => 1f / timeScale;

    void Awake() {
        mainRenderer = GetComponent<Renderer>();
        // Renderer.material gives this renderer its own material instance; the properties above
        // need this Awake to have run.
        mainMat = mainRenderer.material;
    }

    void Start() {

    }

    public LTDescr EdgeStart(float startV, float endV) {
        // The start value is written right away, before the tween's first update.
        edgeStart = startV;
        return this.Tween(startV, endV)
        .setOnComplete(Hide)
        .setOnUpdate(v => edgeStart = v)
       .setTweenId(ref edgeATween);
    }

    public LTDescr EdgeEnd(float startV, float endV) {
        edgeEnd = startV;
        return this.Tween(startV, endV)
        .setOnComplete(Hide)
        .setOnUpdate(v => edgeEnd = v)
        .setTweenId(ref edgeBTween);
    }

    public void Hide() {
        gameObject.SetActive(false);
    }
}
