/*
 * Shine sweeps both material edges from 0 to 1 with different easings; Blink drives them from 0
 * and from 1 toward the middle value, 0.5.
 */
using UnityEngine;

public class ShinyShader:ShinyShaderBase {
    const float blinkMidPos = 0.5f;

    void Start() {
        Hide();
    }

    public void ShinyAndBlink() {
        Shine();
        // Blink starts after the shine plus contrastDelay: with the defaults and timeScale 1 that
        // is 0.3 + 0.14 = 0.44 seconds, and Blink then waits contrastDelay again before moving.
        this.After(shinyDuration * _timeScale + contrastDelay * _timeScale, Blink);
    }

    public void Shine() {
        gameObject.SetActive(true);
        EdgeStart(0, 1).setTime(shinyDuration * _timeScale).setEaseInSine();
        EdgeEnd(0, 1).setTime(shinyDuration * _timeScale).setEaseOutSine();
    }

    public void Blink() {
        gameObject.SetActive(true);
        // Left
        EdgeStart(0, blinkMidPos).setDelay(contrastDelay * _timeScale).setTime(blinkDuration * _timeScale).setEaseOutExpo();
        // Right
        EdgeEnd(1, blinkMidPos).setDelay(contrastDelay * _timeScale).setTime(blinkDuration * _timeScale).setEaseOutExpo();
    }
}
