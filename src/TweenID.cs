/// <summary>
/// Holds the id of one LeanTween tween. The default holds none, since LeanTween never hands out 0.
/// </summary>
public struct TweenID
{
    public int id;

    public bool isNotTweening => !LeanTween.isTweening(id);

    public void Cancel()
    {
        LeanTween.cancel(id);
    }
}

public static class TweenIDExt
{
    /// <summary>
    /// Cancels the tween the id still holds, then holds this one, so a restart replaces the running
    /// tween instead of stacking on it.
    /// </summary>
    public static LTDescr setTweenId(this LTDescr descr, ref TweenID tweenId)
    {
        tweenId.Cancel();
        tweenId.id = descr.id;
        return descr;
    }
}
