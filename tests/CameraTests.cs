/*
 * Checks camera helpers. DollyZoom trades field of view against framing distance so the framed
 * width stays fixed, and ScreenShake sends each shake to its own impulse source. FollowRotation
 * eases toward its target's rotation plus an offset, and ShapeLine copies two transforms' world
 * positions into a line each frame.
 */
using Cinemachine;
using UnityEngine;
using Xunit;

public class CameraTests : EngineTest
{
    [Fact]
    public void DollyZoomKeepsTheFramedWidth()
    {
        var vcam = Add<CinemachineVirtualCamera>("vcam");
        var transposer = vcam.AddCinemachineComponent<CinemachineFramingTransposer>();
        var dolly = vcam.gameObject.AddComponent<DollyZoom>();

        dolly.SetFieldOfView(60);
        Assert.Equal(60, vcam.m_Lens.FieldOfView);
        // Consistent with width = 2 · distance · tan(fov / 2) and a width of 5: 2 · 4.330 · tan
        // 30° ≈ 5.
        Near(4.330f, transposer.m_CameraDistance);

        dolly.SetDistance(4.33f);
        Near(60f, vcam.m_Lens.FieldOfView, 0.01f);

        dolly.width = 0;
        vcam.m_Lens.FieldOfView = 90;
        transposer.m_CameraDistance = 2;
        dolly.StoreWidth();
        // 90° at distance 2 gives 2 · 2 · tan 45° = 4.
        Near(4f, dolly.width);
    }

    [Fact]
    public void ShakesFireTheirOwnImpulseSourceOnce()
    {
        // With no ScreenShake in the scene yet, the static shakes must return without throwing.
        ScreenShake.LightShake();
        ScreenShake.HeavyShake();

        var shake = Add<ScreenShake>("shake");
        shake.sourceLight = shake.gameObject.AddComponent<CinemachineImpulseSource>();
        shake.sourceMedium = Add<CinemachineImpulseSource>("medium");
        shake.sourceHeavy = Add<CinemachineImpulseSource>("heavy");
        ScreenShake.LightShake();
        ScreenShake.MediumShake();
        ScreenShake.MediumShake();
        Assert.Equal(1, shake.sourceLight.impulseCount);
        Assert.Equal(2, shake.sourceMedium.impulseCount);
        Assert.Equal(0, shake.sourceHeavy.impulseCount);
    }

    [Fact]
    public void FollowRotationDampsTowardTheTargetRotationWithTheOffset()
    {
        var target = new GameObject("target").transform;
        target.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        var follower = Add<FollowRotation>("follower");
        follower.target = target;
        follower.angleOffset = new Vector3(0, 0, 30);
        // The offset is applied in the target's frame, on the right of its rotation.
        var goal = target.rotation * Quaternion.Euler(new Vector3(0, 0, 30));

        Engine.Frame();
        // q and -q are the same rotation, so closeness is the absolute dot product; one frame must
        // move past the identity start but not reach the goal.
        var early = Mathf.Abs(Quaternion.Dot(follower.transform.rotation, goal));
        Assert.True(early > Mathf.Abs(Quaternion.Dot(Quaternion.identity, goal)) && early < 0.999f, $"dot {early}");

        Engine.Run(2f);
        Near(1f, Mathf.Abs(Quaternion.Dot(follower.transform.rotation, goal)), 1e-4f);
    }

    [Fact]
    public void ShapeLineCopiesTheWorldPositionsOfItsPoints()
    {
        var parent = new GameObject("parent").transform;
        parent.position = new Vector3(10, 0, 0);
        var a = new GameObject("a").transform;
        // Local values are kept, so a's world position is the parent's (10, 0, 0) plus local (1,
        // 2, 3).
        a.SetParent(parent, false);
        a.localPosition = new Vector3(1, 2, 3);
        var b = new GameObject("b").transform;
        b.position = new Vector3(-1, 0, 0);
        var shape = Add<ShapeLine>("line");
        shape.line = shape.gameObject.AddComponent<Shapes.Line>();
        shape.pointA = a;
        shape.pointB = b;

        Engine.Frame();
        Near(new Vector3(11, 2, 3), shape.line.Start);
        Near(new Vector3(-1, 0, 0), shape.line.End);
        b.position = new Vector3(5, 5, 5);
        Engine.Frame();
        Near(new Vector3(5, 5, 5), shape.line.End);
    }
}
