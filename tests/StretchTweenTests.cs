/*
 * Checks StretchTween, which tweens a bound transform's scale while keeping its volume. One axis
 * is locked and never changes. "By" factors apply to the scale captured by BindTo, and Recover and
 * Reset return to that scale. The transform extensions start "To" tweens from the current scale
 * and "By" tweens from a scale the caller passes in.
 */
using UnityEngine;
using Xunit;

public class StretchTweenTests : EngineTest
{
    [Fact]
    public void TweensLeaveTheLockedAxisAloneAndRecoverToTheBoundScale()
    {
        var t = new GameObject().transform;
        var stretch = StretchTween.LockY();
        stretch.BindTo(t.gameObject);
        stretch.TweenToX(2).setTime(0.5f);
        Engine.Run(0.25f);
        Assert.InRange(t.localScale.x, 1.1f, 1.9f);
        Assert.Equal(1f, t.localScale.y);
        Engine.Run(0.3f);
        // With y locked at 1, an x of 2 leaves z at 0.5 to keep the volume at 1.
        Near(new Vector3(2, 1, 0.5f), t.localScale);

        // By-factors are relative to the bound scale, not the current one.
        stretch.TweenByZ(4).setTime(0.1f);
        Engine.Run(0.15f);
        // Applied to the bound (1, 1, 1), z = 4 gives x = 0.25, not a value based on the current
        // (2, 1, 0.5).
        Near(new Vector3(0.25f, 1, 4), t.localScale);
        stretch.Recover();
        Engine.Run(0.05f);
        // Recover tweens back over about 0.1 s, so at 0.05 s z is still between the two values.
        Assert.True(t.localScale.z < 4f && t.localScale.z > 1f);
        Engine.Run(0.06f);
        Near(Vector3.one, t.localScale);

        var lockZ = StretchTween.LockZ();
        lockZ.BindTo(t);
        lockZ.TweenByX(2).setTime(0.1f);
        Engine.Run(0.15f);
        Near(new Vector3(2, 0.5f, 1), t.localScale);
        // Reset returns to the bound scale at once, with no frame needed.
        lockZ.Reset();
        Near(Vector3.one, t.localScale);
    }

    [Fact]
    public void TransformTweenStretchToStartsFromTheCurrentScaleAndByFromTheGivenOne()
    {
        var t = new GameObject().transform;
        t.localScale = new Vector3(2, 2, 2);
        t.TweenStretchTo(4, StretchTween.Axis.Y).setTime(0.1f);
        Engine.Run(0.15f);
        // The volume of (2, 2, 2) is 8. With y at 4, x and z share the remaining 2 as sqrt(2)
        // each.
        Near(new Vector3(Mathf.Sqrt(2), 4, Mathf.Sqrt(2)), t.localScale);
        // Starting from the given (1, 1, 1) with factor 1, the tween lands on (1, 1, 1) whatever
        // the current scale is.
        t.TweenStretchBy(Vector3.one, 1, StretchTween.Axis.XZ).setTime(0.1f);
        Engine.Run(0.15f);
        Near(Vector3.one, t.localScale);
    }
}
