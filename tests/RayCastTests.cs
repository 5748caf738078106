/*
 * Checks RayCast against sphere colliders. Casts report hits only on layers in layerMask, nearest
 * first, with points, normals and distances. CastTouch casts from the main camera through the
 * mouse, and CastReflect continues from the last hit along the mirrored direction.
 */
using UnityEngine;
using Xunit;

public class RayCastTests : EngineTest
{
    /// <summary>
    /// Layer 3 is in every caster's mask; layer 4 is not.
    /// </summary>
    const int Hit = 3, Other = 4;

    static SphereCollider Sphere(Vector3 at, float radius = 0.5f, int layer = Hit)
    {
        var s = Add<SphereCollider>("sphere");
        s.gameObject.layer = layer;
        s.transform.position = at;
        s.radius = radius;
        return s;
    }

    RayCast NewRayCast(int castCount)
    {
        var go = new GameObject("caster");
        go.SetActive(false);
        var rc = go.AddComponent<RayCast>();
        rc.castCount = castCount;
        rc.layerMask = 1 << Hit;
        go.SetActive(true);
        return rc;
    }

    [Fact]
    public void CastOneHitsTheNearestSphereOnTheMask()
    {
        var near = Sphere(new Vector3(0, 0, 5));
        Sphere(new Vector3(0, 0, 3), 0.5f, Other);
        Sphere(new Vector3(0, 0, 8));
        var rc = NewRayCast(1);

        Assert.True(rc.CastOne(Vector3.zero, Vector3.forward));
        Assert.Equal(1, rc.hitCount);
        // The sphere at z 5 with radius 0.5 is hit at z 4.5, with a normal facing back along the
        // ray; the nearer sphere at z 3 is on Other and skipped.
        Near(new Vector3(0, 0, -1), rc.hitNormal);
        Assert.Same(near, rc[0].collider);

        Assert.False(rc.CastOne(new Ray(Vector3.zero, new Vector3(1, 0, 0))));
        Assert.False(rc.hitSomethings);
    }

    [Fact]
    public void CastThroughSeveralSpheresListsEveryHit()
    {
        // The far sphere is made first, so the cast must sort the hits nearest first.
        Sphere(new Vector3(0, 0, 10), 1f);
        Sphere(new Vector3(0, 0, 5));
        Sphere(new Vector3(0, 0, 7), 0.5f, Other);
        var rc = NewRayCast(3);

        Assert.True(rc.Cast(Vector3.zero, Vector3.forward));
        Assert.Equal(2, rc.hitCount);
        var points = rc.list;
        Assert.Equal(2, points.Count);
        Near(new Vector3(0, 0, 4.5f), rc.hitPos);
        Near(new Vector3(0, 0, 4.5f), rc.GetPoint(0));
        // Sorted hits: 4.5 on the sphere at 5 and 9 on the radius-1 sphere at 10; the sphere at 7
        // is on Other.
        Near(new Vector3(0, 0, 9f), points[1]);
        Near(new Vector3(0, 0, -1), rc.GetNormal(1));
        Assert.Equal(9f, rc[1].distance, 3);
    }

    [Fact]
    public void CastTouchCastsFromTheMainCameraThroughTheMouse()
    {
        var cam = Add<Camera>("camera");
        Sphere(new Vector3(0, 0, 10));
        var rc = NewRayCast(2);
        Engine.Frame();

        Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        // The screen centre gives a ray straight ahead, meeting the sphere at z 10 at 9.5; the
        // corner ray misses.
        Assert.True(rc.CastTouch());
        Near(new Vector3(0, 0, 9.5f), rc.hitPos);

        Input.mousePosition = new Vector3(0, 0, 0);
        Assert.False(rc.CastTouch());
    }

    [Fact]
    public void EveryCastRecordsTheDirectionThatCastReflectMirrors()
    {
        // Two huge spheres make the walls of a corridor at x = 2 and x = -2.
        Sphere(new Vector3(102, 0, 0), 100f);
        Sphere(new Vector3(-102, 0, 0), 100f);
        var rc = NewRayCast(1);

        Assert.True(rc.CastOne(new Ray(Vector3.zero, new Vector3(1, 0, 1))));
        Near(new Vector3(2, 0, 2), rc.hitPos, 0.05f);
        // Direction (1, 0, 1) mirrors to (-1, 0, 1) at the wall x = 2, so from (2, 0, 2) it meets
        // x = -2 near z 6.
        Assert.True(rc.CastReflect());
        Assert.True(rc.hitPos.x < -1.9f && rc.hitPos.z > 5f && rc.hitPos.z < 7.5f, $"first reflection at {rc.hitPos}");
        // The second reflection mirrors the reflected direction, not the first cast's.
        Assert.True(rc.CastReflect());
        // Mirroring again gives (1, 0, 1) from about (-2, 0, 6), reaching x = 2 near z 10.
        Assert.True(rc.hitPos.x > 1.9f && rc.hitPos.z > 9f, $"second reflection at {rc.hitPos}");
    }
}
