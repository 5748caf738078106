/*
 * Casts physics rays against layerMask up to maxDistance and keeps the hits in hitResult, nearest
 * first, with hitCount telling how many slots are valid. Cast and CastTouch can collect as many
 * hits as the buffer sized from castCount in Awake holds, while CastOne records at most one. Every
 * cast stores its direction in lastDirection, so CastReflect can bounce a new ray off the latest
 * nearest hit point and normal, and reflections can be chained.
 */
using UnityEngine;
using System.Collections.Generic;

public class RayCast : MonoBehaviour {
    public LayerMask layerMask;
    public int hitCount;
    [HideInInspector]
    public RaycastHit[] hitResult;
    public int castCount = 2;
    public float maxDistance = 50f;
    Vector3 lastDirection;
    public bool hitSomethings => hitCount > 0;
    /// <summary>
    /// hitPos and hitNormal read slot 0, so they are only meaningful while hitSomethings is true.
    /// </summary>
    public Vector3 hitPos => hitResult[0].point;
    public Vector3 hitNormal => hitResult[0].normal;
    Camera mainCamera;
    static readonly Comparer<RaycastHit> byDistance = Comparer<RaycastHit>.Create((a, b) => a.distance.CompareTo(b.distance));

    /// <summary>
    /// mainCamera is assigned in Start, so touchRay and CastTouch need Start to have run.
    /// </summary>
    public Ray touchRay => mainCamera.ScreenPointToRay(Input.mousePosition);

    void Awake() {
        // The buffer length is fixed here; changing castCount later switches between the single
        // and multi-hit paths but does not resize hitResult.
        hitResult = new RaycastHit[castCount];
    }

    void Start() {
        UpdateCamera();
    }

    void UpdateCamera() {
        mainCamera = Camera.main;
    }

    /// <summary>
    /// Starts from the last hit point and mirrors the direction of the last cast.
    /// </summary>
    public bool CastReflect() {
        // Example: a last direction of (1,-1,0) hitting a floor with normal (0,1,0) normalizes to
        // about (0.71,-0.71,0) and reflects to (0.71,0.71,0).
        var newDirection = Reflect(lastDirection);
        return CastOne(hitPos, newDirection);
    }

    Vector3 Reflect(Vector3 _direction) {
        return Vector3.Reflect(_direction.normalized, hitNormal);
    }
    public bool CastOne(Vector3 origin, Vector3 direction) {
        lastDirection = direction;
        var hit = Physics.Raycast(origin, direction, out var _hitResult, maxDistance, layerMask);
        hitResult[0] = _hitResult;
        hitCount = hit ? 1 : 0;

        return hitSomethings;
    }

    public bool CastOne(Ray ray) {
        lastDirection = ray.direction;
        var hit = Physics.Raycast(ray, out var _hitResult, maxDistance, layerMask);
        hitResult[0] = _hitResult;
        hitCount = hit ? 1 : 0;

        return hitSomethings;
    }

    public bool Cast(Vector3 origin, Vector3 direction) {
        lastDirection = direction;
        if (castCount == 1) CastOne(origin, direction);
        else hitCount = Physics.RaycastNonAlloc(origin, direction, hitResult, maxDistance, layerMask);
        // Non-alloc hits come in no order, so the nearest is moved to slot 0.
        System.Array.Sort(hitResult, 0, hitCount, byDistance);
        return hitSomethings;
    }

    public bool CastTouch() {
        return Cast(touchRay);
    }

    public bool Cast(Ray ray) {
        lastDirection = ray.direction;
        if (castCount == 1) CastOne(ray);
        else hitCount = Physics.RaycastNonAlloc(ray, hitResult, maxDistance, layerMask);
        System.Array.Sort(hitResult, 0, hitCount, byDistance);

        return hitSomethings;
    }

    public RaycastHit this[int i] => hitResult[i];

    public Vector3 GetPoint(int i) {
        return hitResult[i].point;
    }

    public Vector3 GetNormal(int i) {
        return hitResult[i].normal;
    }

    public List<Vector3> list {
        get {
            var list = new List<Vector3>();
            for (int i = 0; i < hitCount; i++) {
                list.Add(GetPoint(i));
            }
            return list;
        }
    }
}
