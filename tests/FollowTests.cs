/*
 * Checks FollowPosition. It moves its object toward a target on chosen axes with linear, damped,
 * spring or bounce-out motion, in world or local space. It stops on Cancel, follows again when
 * re-enabled, and does nothing without a target.
 */
using UnityEngine;
using Xunit;

public class FollowTests : EngineTest
{
    static FollowPosition NewFollower(Transform target, FollowPosition.Type type, FollowPosition.Property properties, bool local = false)
    {
        var go = new GameObject("follower");
        // Kept inactive so the follower becomes active only once target, type, axes and space are
        // set.
        go.SetActive(false);
        var follow = go.AddComponent<FollowPosition>();
        follow.target = target;
        follow.followType = type;
        follow.properties = properties;
        follow.local = local;
        go.SetActive(true);
        return follow;
    }

    const FollowPosition.Property All =
        FollowPosition.Property.PositionX | FollowPosition.Property.PositionY | FollowPosition.Property.PositionZ;

    [Fact]
    public void LinearFollowOnEveryAxisMovesAtMoveSpeed()
    {
        var target = new GameObject("target").transform;
        target.position = new Vector3(3, 4, 0);
        var follow = NewFollower(target, FollowPosition.Type.Linear, All);
        Engine.Run(1f);
        // Linear speed here is 2 units a second: from the origin toward (3, 4, 0), 5 away, one
        // second covers 2, giving (1.2, 1.6, 0).
        Near(new Vector3(1.2f, 1.6f, 0), follow.transform.position, 0.01f);
        Engine.Run(2f);
        Near(new Vector3(3, 4, 0), follow.transform.position);

        follow.Cancel();
        target.position = Vector3.zero;
        Engine.Run(1f);
        Near(new Vector3(3, 4, 0), follow.transform.position);
        follow.enabled = false;
        follow.enabled = true;
        Engine.Run(0.5f);
        // Re-enabling resumes following: half a second at 2 units a second moves 1 along (-0.6,
        // -0.8) toward the target, now at the origin.
        Near(new Vector3(3 - 0.6f, 4 - 0.8f, 0), follow.transform.position, 0.01f);
    }

    [Fact]
    public void SingleAxisAndLocalFollowsLeaveTheOtherAxesAlone()
    {
        var parent = new GameObject("parent").transform;
        parent.position = new Vector3(100, 0, 0);
        var target = new GameObject("target").transform;
        target.position = new Vector3(2, 2, 2);
        var damp = NewFollower(target, FollowPosition.Type.Damp, FollowPosition.Property.PositionX);
        var spring = NewFollower(target, FollowPosition.Type.Spring, FollowPosition.Property.PositionY);
        var local = NewFollower(target, FollowPosition.Type.Damp, All, true);
        // SetParent keeps the world position, so this follower starts at local (-100, 0, 0) and
        // must reach local (2, 2, 2), the target's world position used as a local goal.
        local.transform.SetParent(parent);
        Engine.Run(0.1f);
        // After 0.1 s the damped x is partway, neither still nor arrived.
        Assert.InRange(damp.transform.position.x, 0.1f, 1.9f);
        Engine.Run(5f);
        Near(new Vector3(2, 0, 0), damp.transform.position, 0.01f);
        Near(new Vector3(0, 2, 0), spring.transform.position, 0.05f);
        Near(new Vector3(2, 2, 2), local.transform.localPosition, 0.01f);
        Near(new Vector3(102, 2, 2), local.transform.position, 0.01f);
    }

    [Fact]
    public void SpringOvershootsTheTargetWhileBounceOutBouncesBackOffIt()
    {
        var target = new GameObject("target").transform;
        target.position = new Vector3(1, 0, 0);
        var spring = NewFollower(target, FollowPosition.Type.Spring, FollowPosition.Property.PositionX);
        var bounce = NewFollower(target, FollowPosition.Type.BounceOut, FollowPosition.Property.PositionX);
        float springMax = 0, bounceMax = 0;
        var bounced = false;
        for (var i = 0; i < 300; i++)
        {
            var before = bounce.transform.position.x;
            Engine.Frame();
            springMax = Mathf.Max(springMax, spring.transform.position.x);
            bounceMax = Mathf.Max(bounceMax, bounce.transform.position.x);
            // A bounce is a drop of more than 1e-4 after the follower has reached about 1, the
            // target's x.
            bounced |= before >= 0.999f && bounce.transform.position.x < before - 1e-4f;
        }
        // The spring must pass 1 by more than 0.05 yet settle within 0.05 of it; bounce-out must
        // never pass 1.
        Assert.True(springMax > 1.05f, $"spring peaked at {springMax}");
        Assert.True(bounceMax <= 1f + 1e-5f, $"bounce peaked at {bounceMax}");
        Assert.True(bounced);
        Near(1f, spring.transform.position.x, 0.05f);
    }

    [Fact]
    public void WithNoTargetNothingFollows()
    {
        var follow = NewFollower(null, FollowPosition.Type.Linear, All);
        follow.transform.position = new Vector3(1, 1, 1);
        follow.Follow();
        Engine.Run(0.5f);
        Near(new Vector3(1, 1, 1), follow.transform.position);
    }
}
