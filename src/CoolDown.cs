/*
 * Cooldown flag: ResetCD sets inCD and schedules Cancel after duration seconds, on unscaled time
 * when unscaleTime is set, and Cancel clears the flag and stops any pending call early.
 */
using UnityEngine;

public class CoolDown : MonoBehaviour
{
    public bool inCD;

    public float duration = 1.0f;

    public bool unscaleTime = true;

    private TweenID cdTween;
    
    public void Cancel()
    {
        cdTween.Cancel();
        inCD = false;
    }

    public void ResetCD()
    {
        if (unscaleTime)
        {
            inCD = true;
            LeanTween.delayedCall(duration, Cancel).setTweenId(ref cdTween).setIgnoreTimeScale(true);
        }
        else
        {
            inCD = true;
            LeanTween.delayedCall(duration, Cancel).setTweenId(ref cdTween);
        }
    }
}
