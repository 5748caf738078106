using System;
using UnityEngine;

public static class LeanTweenExt
{
    /// <summary>
    /// Length of the tweens made here; callers set their own with setTime.
    /// </summary>
    private const float defaultTime = 1f;

    public static LTDescr After(this Component com, float delay, Action action)
    {
        return LeanTween.delayedCall(delay, action);
    }

    /// <summary>
    /// Calls action every period, forever.
    /// </summary>
    public static LTDescr Every(this Component com, float period, Action action)
    {
        return LeanTween.delayedCall(period, action).setRepeat(-1);
    }

    public static LTDescr Tween(this Component com, float from, float to)
    {
        return LeanTween.value(com.gameObject, from, to, defaultTime);
    }

    public static LTDescr TweenScale(this Transform transform, Vector3 to)
    {
        return LeanTween.scale(transform.gameObject, to, defaultTime);
    }

    public static LTDescr startFrom(this LTDescr descr, float from)
    {
        return descr.setFrom(from);
    }
}
