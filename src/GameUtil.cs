using UnityEngine;

public static class GameUtil
{
    /// <summary>
    /// Smooth-damps each component of the rotation, taking the short way round, and keeps the
    /// result a unit quaternion. The velocity carries the state between frames.
    /// </summary>
    public static Quaternion SmoothDamp(Quaternion current, Quaternion target, ref Quaternion velocity, float smoothTime,
        float maxSpeed)
    {
        // q and -q are the same rotation; damp toward the one nearer to current.
        var sign = Quaternion.Dot(current, target) > 0f ? 1f : -1f;
        var dt = Time.deltaTime;
        var result = new Quaternion(
            Mathf.SmoothDamp(current.x, target.x * sign, ref velocity.x, smoothTime, maxSpeed, dt),
            Mathf.SmoothDamp(current.y, target.y * sign, ref velocity.y, smoothTime, maxSpeed, dt),
            Mathf.SmoothDamp(current.z, target.z * sign, ref velocity.z, smoothTime, maxSpeed, dt),
            Mathf.SmoothDamp(current.w, target.w * sign, ref velocity.w, smoothTime, maxSpeed, dt));
        var length = Mathf.Sqrt(Quaternion.Dot(result, result));
        return new Quaternion(result.x / length, result.y / length, result.z / length, result.w / length);
    }

    /// <summary>
    /// Lerps from range.x to range.y; Mathf.Lerp clamps t to 0..1.
    /// </summary>
    public static float ClampLerp(Vector2 range, float t)
    {
        return Mathf.Lerp(range.x, range.y, t);
    }

    public static float Min(this Vector2 range)
    {
        return Mathf.Min(range.x, range.y);
    }

    public static float Clamp(this Vector2 range, float value)
    {
        return Mathf.Clamp(value, range.Min(), Mathf.Max(range.x, range.y));
    }
}
