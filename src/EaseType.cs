/// <summary>
/// Translates the game's Ease enum into LeanTween ease types, with one method for each phase: In,
/// Out and InOut each return the curve of the same family for that part of a tween. Each method is
/// a chain of equality tests that returns on the first match.
/// </summary>
public static class EaseType
{
    /// <summary>
    /// Ease-in curves start slowly and speed up toward the end. Back first pulls below the start
    /// value, and Elastic and Bounce oscillate near the start.
    /// </summary>
    public static LeanTweenType In(Ease ease)
    {
        if (ease == Ease.Sine) return LeanTweenType.easeInSine;
        if (ease == Ease.Quad) return LeanTweenType.easeInQuad;
        if (ease == Ease.Cubic) return LeanTweenType.easeInCubic;
        if (ease == Ease.Quart) return LeanTweenType.easeInQuart;
        if (ease == Ease.Quint) return LeanTweenType.easeInQuint;
        if (ease == Ease.Expo) return LeanTweenType.easeInExpo;
        if (ease == Ease.Circ) return LeanTweenType.easeInCirc;
        if (ease == Ease.Bounce) return LeanTweenType.easeInBounce;
        if (ease == Ease.Back) return LeanTweenType.easeInBack;
        if (ease == Ease.Elastic) return LeanTweenType.easeInElastic;
        // An Ease value not tested above reaches this line.
        return LeanTweenType.linear;
    }

    /// <summary>
    /// Ease-out curves start fast and settle at the end. Back overshoots past the end value before
    /// returning, and Elastic and Bounce oscillate near the end.
    /// </summary>
    public static LeanTweenType Out(Ease ease)
    {
        if (ease == Ease.Sine) return LeanTweenType.easeOutSine;
        if (ease == Ease.Quad) return LeanTweenType.easeOutQuad;
        if (ease == Ease.Cubic) return LeanTweenType.easeOutCubic;
        if (ease == Ease.Quart) return LeanTweenType.easeOutQuart;
        if (ease == Ease.Quint) return LeanTweenType.easeOutQuint;
        if (ease == Ease.Expo) return LeanTweenType.easeOutExpo;
        if (ease == Ease.Circ) return LeanTweenType.easeOutCirc;
        if (ease == Ease.Bounce) return LeanTweenType.easeOutBounce;
        if (ease == Ease.Back) return LeanTweenType.easeOutBack;
        if (ease == Ease.Elastic) return LeanTweenType.easeOutElastic;
        return LeanTweenType.linear;
    }

    /// <summary>
    /// Same families as In, mapped to ease-in-out curves. All three methods list the same ten
    /// cases, so a new Ease value needs a case in each or it plays linear.
    /// </summary>
    public static LeanTweenType InOut(Ease ease)
    {
        if (ease == Ease.Sine) return LeanTweenType.easeInOutSine;
        if (ease == Ease.Quad) return LeanTweenType.easeInOutQuad;
        if (ease == Ease.Cubic) return LeanTweenType.easeInOutCubic;
        if (ease == Ease.Quart) return LeanTweenType.easeInOutQuart;
        if (ease == Ease.Quint) return LeanTweenType.easeInOutQuint;
        if (ease == Ease.Expo) return LeanTweenType.easeInOutExpo;
        if (ease == Ease.Circ) return LeanTweenType.easeInOutCirc;
        if (ease == Ease.Bounce) return LeanTweenType.easeInOutBounce;
        if (ease == Ease.Back) return LeanTweenType.easeInOutBack;
        if (ease == Ease.Elastic) return LeanTweenType.easeInOutElastic;
        return LeanTweenType.linear;
    }
}
