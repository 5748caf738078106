/*
 * Checks how a Blip drives a Disc's Radius and Thickness over time. A show of about 0.1 s grows
 * them to 1 and 0.5, and a stay of about 0.15 s holds them. An exit of about 0.35 s then widens
 * the radius to 1.5 while thinning to 0. A play starts on its own when the blip appears; Hide
 * stops it, PlayClone runs it on a copy that destroys itself, and editor validation previews it.
 */
using System.Linq;
using Shapes;
using UnityEngine;
using Xunit;

public class BlipTests : EngineTest
{
    static Blip NewBlip()
    {
        var go = new GameObject("blip");
        go.AddComponent<Disc>();
        return go.AddComponent<Blip>();
    }

    [Fact]
    public void PlayGrowsHoldsThenWidensWhileThinningAndDestroysOnComplete()
    {
        var blip = NewBlip();
        var disc = blip.GetComponent<Disc>();
        // Lets the play the blip starts on its own run out; destroyOnComplete is set only
        // afterwards, so that play does not destroy the blip.
        Engine.Run(1f);
        blip.destroyOnComplete = true;
        blip.Play(new Vector3(1, 2, 3));
        Near(new Vector3(1, 2, 3), blip.transform.position);
        Engine.Frame();
        Assert.True(disc.Radius < 0.1f && disc.Thickness < 0.05f);
        Engine.Run(0.1f);
        Near(1f, disc.Radius);
        Near(0.5f, disc.Thickness);
        Engine.Run(0.15f);
        Near(1f, disc.Radius);
        Engine.Run(0.2f);
        Assert.InRange(disc.Radius, 1.05f, 1.45f);
        Assert.InRange(disc.Thickness, 0.05f, 0.45f);
        Assert.True(blip != null);
        Engine.Run(0.15f);
        Near(1.5f, disc.Radius);
        Near(0f, disc.Thickness);
        Assert.True(blip == null);
    }

    [Fact]
    public void HideStopsBothTweensAndTheExitAndZeroesTheDisc()
    {
        var blip = NewBlip();
        var disc = blip.GetComponent<Disc>();
        blip.destroyOnComplete = true;
        Engine.Run(0.05f);
        blip.Hide();
        Assert.Equal(0f, disc.Radius);
        Assert.Equal(0f, disc.Thickness);
        // Past show plus stay plus exit: the exit that Play queued never runs.
        Engine.Run(0.8f);
        Assert.Equal(0f, disc.Radius);
        Assert.Equal(0f, disc.Thickness);
        Assert.True(blip != null);
    }

    [Fact]
    public void PlayCloneSpawnsAPlayingCopyThatDestroysItselfWhenDone()
    {
        var blip = NewBlip();
        Engine.Run(1f);
        blip.PlayClone(new Vector3(5, 0, 0));
        // The clone is found by scanning the scene for the one Blip that is not the original.
        var clone = Engine.scene.Select(o => o.GetComponent<Blip>()).Single(b => b != null && b != blip);
        Near(new Vector3(5, 0, 0), clone.transform.position);
        Assert.NotSame(blip.GetComponent<Disc>(), clone.GetComponent<Disc>());
        Engine.Run(0.1f);
        Near(1f, clone.GetComponent<Disc>().Radius);
        Engine.Run(0.7f);
        Assert.True(clone == null);
        Assert.True(blip != null);
    }

    [Fact]
    public void EditorEditsShowTheFullDiscOrScrubThePreview()
    {
        var blip = NewBlip();
        var disc = blip.GetComponent<Disc>();
        blip.radius = 2;
        blip.preview = 0.1f;
        // A preview of 0.1 shows the full disc and comes back as 0.5. At 0.25 the radius and
        // thickness are half grown. At 0.75 the radius is 2.25, between the full 2 and the exit's
        // 1.5 × 2 = 3.
        Engine.Validate(blip);
        Assert.Equal(2f, disc.Radius);
        Assert.Equal(0.5f, disc.Thickness);
        Assert.Equal(0.5f, blip.preview);

        blip.preview = 0.25f;
        Engine.Validate(blip);
        Near(1f, disc.Radius);
        Near(0.25f, disc.Thickness);
        blip.preview = 0.75f;
        Engine.Validate(blip);
        Near(2.25f, disc.Radius);
        Near(0.25f, disc.Thickness);
    }
}
