/*
 * Checks the deformer tween helpers, which tween a property either from its current value or
 * across a Vector2 range, and the count of updates ForceUpdate applies.
 */
using System;
using Deform;
using UnityEngine;
using Xunit;

public class DeformTests : EngineTest
{
    [Fact]
    public void HelpersTweenTheirPropertyFromARangeOrFromTheCurrentValue()
    {
        var ripple = Add<RippleDeformer>();
        ripple.Amplitude = 2;
        ripple.TweenAmplitude(4).setTime(0.5f);
        ripple.TweenFrequency(new Vector2(10, 20)).setTime(0.5f);
        var bend = ripple.gameObject.AddComponent<BendDeformer>();
        bend.Factor = 5;
        bend.TweenFactor(new Vector2(0.2f, 1)).setTime(0.5f);
        Engine.Run(0.25f);
        // Halfway: amplitude 2→4 gives 3, frequency 10→20 gives 15, and factor 0.2→1 gives 0.6,
        // since the range ignores the factor of 5 set before.
        Near(3f, ripple.Amplitude);
        Near(15f, ripple.Frequency);
        Near(0.6f, bend.Factor);
        Engine.Run(0.3f);
        Assert.Equal(4f, ripple.Amplitude);
        Assert.Equal(20f, ripple.Frequency);
        Assert.Equal(1f, bend.Factor);

        Assert.Throws<InvalidCastException>(() => Add<WaveDeformer>().TweenFactor(1));
    }

    [Fact]
    public void ForceUpdateCompletesThePendingUpdateAppliesOneAndSchedulesTheNext()
    {
        var deformable = Add<Deformable>();
        deformable.ForceUpdate();
        Assert.Equal(1, deformable.updatesApplied);
        Assert.True(deformable.updatePending);
        deformable.ForceUpdate();
        // The second call finishes the pending update and applies one more: 1 + 2 = 3.
        Assert.Equal(3, deformable.updatesApplied);
        Assert.True(deformable.updatePending);
    }
}
