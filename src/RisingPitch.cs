/*
 * Each read of newPitch returns the current pitch, raises it by increasement through
 * pitchRange.Clamp and reschedules ResetPitch after resetDelay, ignoring time scale; with the
 * defaults, quick reads give 1, 1.1, 1.2 until a pause resets to pitchRange.Min().
 */
using UnityEngine;

public class RisingPitch:MonoBehaviour {
    public Vector2 pitchRange = new Vector2(1f, 2f);
    [Range(0f, 1f)]
    public float increasement = 0.1f;
    [Range(0f, 10f)]
    public float resetDelay = 1f;
    float pitch = 1f;

    TweenID pitchRecoverTween;

    public float newPitch => NewPitch();

    void Start() {
        ResetPitch();
    }

    void ResetPitch() {
        pitch = pitchRange.Min();
    }

    void ResetCoolDown() {
        this.After(resetDelay, ResetPitch).setIgnoreTimeScale(true)
            .setTweenId(ref pitchRecoverTween);
    }

    void IncreasePitch() {
        pitch += increasement;
        pitch = pitchRange.Clamp(pitch);
    }

    float NewPitch() {
        var re = pitch;
        ResetCoolDown();
        IncreasePitch();
        return re;
    }
}
