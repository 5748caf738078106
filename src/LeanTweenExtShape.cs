using Shapes;

/// <summary>
/// Tweens a Disc's setting from the value it holds at call time to the target.
/// </summary>
public static class LeanTweenExtShape
{
    public static LTDescr TweenRadius(Disc disc, float to)
    {
        return LeanTweenExt.Tween(disc, disc.Radius, to).setOnUpdate((float v) => disc.Radius = v);
    }

    public static LTDescr TweenThick(Disc disc, float to)
    {
        return LeanTweenExt.Tween(disc, disc.Thickness, to).setOnUpdate((float v) => disc.Thickness = v);
    }
}
