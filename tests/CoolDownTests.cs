/*
 * Checks CoolDown: ResetCD starts or restarts the duration, Cancel ends it at once, and by default
 * it counts unscaled time, so it runs out even at timeScale 0.
 */
using UnityEngine;
using Xunit;

public class CoolDownTests : EngineTest
{
    [Fact]
    public void ResetCDHoldsForTheDurationAndRestartsWhenResetAgain()
    {
        var cd = Add<CoolDown>();
        cd.duration = 0.5f;
        cd.ResetCD();
        Engine.Run(0.3f);
        Assert.True(cd.inCD);
        // Restarting at 0.3 s moves the end to 0.8 s, so it still holds at 0.6 s and has ended by
        // 0.85 s.
        cd.ResetCD();
        Engine.Run(0.3f);
        Assert.True(cd.inCD);
        Engine.Run(0.25f);
        Assert.False(cd.inCD);

        cd.ResetCD();
        cd.Cancel();
        Assert.False(cd.inCD);
        Engine.Run(0.6f);
        Assert.False(cd.inCD);
    }

    [Fact]
    public void OnlyUnscaledCoolDownsCountWhileTimeIsStopped()
    {
        var unscaled = Add<CoolDown>();
        var scaled = Add<CoolDown>();
        scaled.unscaleTime = false;
        Time.timeScale = 0;
        unscaled.ResetCD();
        scaled.ResetCD();
        Engine.Run(1.1f);
        Assert.False(unscaled.inCD);
        Assert.True(scaled.inCD);
        Time.timeScale = 1;
        Engine.Run(1.1f);
        Assert.False(scaled.inCD);
    }
}
