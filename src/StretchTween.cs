/*
 * Resizes a scale vector along chosen axes while keeping the product x*y*z unchanged. ScaleUtil
 * holds the math: StretchTo solves for a free axis, StretchTo3D and StretchTo2D build the new
 * vector, the StretchBy variants turn a factor into a target, and the Transform and tween
 * extensions apply the result. StretchTween is a struct bound to one transform; it remembers the
 * scale it had at BindTo and a locked axis, and routes its calls to the 2D form that keeps the
 * locked axis or to the 3D form.
 */
using UnityEngine;

public static class ScaleUtil {
    /// <summary>
    /// The 2D axes are the enum values after the D2 marker (XY through ZY); NONE, X, Y, Z and D2
    /// itself do not count as 2D.
    /// </summary>
    public static bool Is2D(this StretchTween.Axis axis) => axis > StretchTween.Axis.D2;

    /// <summary>
    /// Returns the size of a free axis after another axis becomes value, keeping the product equal
    /// to productScale. With a lock axis, that axis keeps its size and the free axis gets
    /// productScale / value / locked size; with NONE, both remaining axes share the rest equally,
    /// each being the square root of productScale / value.
    /// </summary>
    public static float StretchTo(this Vector3 scale, float value, StretchTween.Axis lockAxis = StretchTween.Axis.NONE) {
        var productScale = scale.x * scale.y * scale.z;
        // Here to solve target value
        if (lockAxis == StretchTween.Axis.X) {
            // Example: scale (1,2,1), value 4, X locked: the product is 2, so 2 / 4 / 1 = 0.5, and
            // 1 * 4 * 0.5 keeps the product at 2.
            return productScale / value / scale.x;
        }
        else if (lockAxis == StretchTween.Axis.Y) {
            return productScale / value / scale.y;
        }
        else if (lockAxis == StretchTween.Axis.Z) {
            return productScale / value / scale.z;
        }
        else {
            // Example: scale (1,1,1), value 4: sqrt(1 / 4) = 0.5, and 4 * 0.5 * 0.5 = 1.
            return Mathf.Sqrt(productScale / value);
        }
    }

    public static Vector3 StretchTo3D(this Vector3 scale, float axisInput, StretchTween.Axis byAxis) {
        // A zero or negative target returns the scale unchanged, which keeps the division and
        // square root in StretchTo away from zero and negative inputs.
        if (axisInput <= 0) return scale;
        // Both other axes receive this value, so X with input 4 turns (1,1,1) into (4,0.5,0.5).
        var otherAxisResult = scale.StretchTo(axisInput);

        if (byAxis == StretchTween.Axis.X)
            return new Vector3(axisInput, otherAxisResult, otherAxisResult);
        else if (byAxis == StretchTween.Axis.Y)
            return new Vector3(otherAxisResult, axisInput, otherAxisResult);
        else if (byAxis == StretchTween.Axis.Z)
            return new Vector3(otherAxisResult, otherAxisResult, axisInput);
        else
            return scale;
    }

    public static Vector3 StretchTo2D(this Vector3 scale, float axisInput, StretchTween.Axis axis) {
        Vector3 newScale;

        // Same guard as StretchTo3D. In each 2D axis name, the first letter gets axisInput, the
        // second absorbs the change, and the unnamed third axis keeps its size.
        if (axisInput <= 0) return scale;
        if (axis == StretchTween.Axis.XZ) {
            // Example XZ: (2,1,1) with input 4 has product 2, so z = 2 / 4 / 1 = 0.5 and the
            // result is (4,1,0.5).
            var v = scale.StretchTo(axisInput, StretchTween.Axis.Y);
            newScale = new Vector3(axisInput, scale.y, v);
        }
        else if (axis == StretchTween.Axis.ZX) {
            var v = scale.StretchTo(axisInput, StretchTween.Axis.Y);
            newScale = new Vector3(v, scale.y, axisInput);
        }
        else if (axis == StretchTween.Axis.XY) {
            var v = scale.StretchTo(axisInput, StretchTween.Axis.Z);
            newScale = new Vector3(axisInput, v, scale.z);
        }
        else if (axis == StretchTween.Axis.YX) {
            var v = scale.StretchTo(axisInput, StretchTween.Axis.Z);
            newScale = new Vector3(v, axisInput, scale.z);
        }
        else if (axis == StretchTween.Axis.YZ) {
            var v = scale.StretchTo(axisInput, StretchTween.Axis.X);
            newScale = new Vector3(scale.x, axisInput, v);
        }
        else if (axis == StretchTween.Axis.ZY) {
            var v = scale.StretchTo(axisInput, StretchTween.Axis.X);
            newScale = new Vector3(scale.x, v, axisInput);
        }
        else {
            newScale = scale;
        }

        return newScale;
    }

    /// <summary>
    /// The target is the chosen axis's current size times multiFactor, so a factor of 2 on X turns
    /// (1,1,1) into about (2,0.71,0.71), with the product still 1.
    /// </summary>
    public static Vector3 StretchBy3D(this Vector3 scale, float multiFactor, StretchTween.Axis byAxis) {
        if (byAxis == StretchTween.Axis.X)
            return scale.StretchTo3D(scale.x * multiFactor, StretchTween.Axis.X);
        else if (byAxis == StretchTween.Axis.Y)
            return scale.StretchTo3D(scale.y * multiFactor, StretchTween.Axis.Y);
        else if (byAxis == StretchTween.Axis.Z)
            return scale.StretchTo3D(scale.z * multiFactor, StretchTween.Axis.Z);
        else
            return scale;
    }

    public static Vector3 StretchBy2D(this Vector3 scale, float multiFactor, StretchTween.Axis axis) {
        // The factor multiplies the axis named first, which is the one that receives the input in
        // StretchTo2D; for example, YZ doubles y and lets z absorb the change.
        return axis switch {
            StretchTween.Axis.XZ => scale.StretchTo2D(scale.x * multiFactor, axis),
            StretchTween.Axis.ZX => scale.StretchTo2D(scale.z * multiFactor, axis),
            StretchTween.Axis.XY => scale.StretchTo2D(scale.x * multiFactor, axis),
            StretchTween.Axis.YX => scale.StretchTo2D(scale.y * multiFactor, axis),
            StretchTween.Axis.YZ => scale.StretchTo2D(scale.y * multiFactor, axis),
            StretchTween.Axis.ZY => scale.StretchTo2D(scale.z * multiFactor, axis),
            _ => scale
        };
    }

    public static Vector3 StretchByX(this Vector3 scale, float multiFactor) => scale.StretchBy3D(multiFactor, StretchTween.Axis.X);

    public static Vector3 StretchByY(this Vector3 scale, float multiFactor) => scale.StretchBy3D(multiFactor, StretchTween.Axis.Y);

    public static Vector3 StretchByZ(this Vector3 scale, float multiFactor) => scale.StretchBy3D(multiFactor, StretchTween.Axis.Z);

    public static Vector3 StretchByXZ(this Vector3 scale, float multiFactor) => scale.StretchBy2D(multiFactor, StretchTween.Axis.XZ);

    public static Vector3 StretchByZX(this Vector3 scale, float multiFactor) => scale.StretchBy2D(multiFactor, StretchTween.Axis.ZX);

    public static Vector3 StretchByXY(this Vector3 scale, float multiFactor) => scale.StretchBy2D(multiFactor, StretchTween.Axis.XY);

    public static Vector3 StretchByYX(this Vector3 scale, float multiFactor) => scale.StretchBy2D(multiFactor, StretchTween.Axis.YX);

    public static Vector3 StretchByYZ(this Vector3 scale, float multiFactor) => scale.StretchBy2D(multiFactor, StretchTween.Axis.YZ);

    public static Vector3 StretchByZY(this Vector3 scale, float multiFactor) => scale.StretchBy2D(multiFactor, StretchTween.Axis.ZY);

    public static Vector3 StretchToX(this Vector3 scale, float input) => scale.StretchTo3D(input, StretchTween.Axis.X);

    public static Vector3 StretchToY(this Vector3 scale, float input) => scale.StretchTo3D(input, StretchTween.Axis.Y);

    public static Vector3 StretchToZ(this Vector3 scale, float input) => scale.StretchTo3D(input, StretchTween.Axis.Z);

    public static Vector3 StretchToXZ(this Vector3 scale, float value) => scale.StretchTo2D(value, StretchTween.Axis.XZ);

    public static Vector3 StretchToZX(this Vector3 scale, float value) => scale.StretchTo2D(value, StretchTween.Axis.ZX);

    public static Vector3 StretchToXY(this Vector3 scale, float value) => scale.StretchTo2D(value, StretchTween.Axis.XY);

    public static Vector3 StretchToYX(this Vector3 scale, float value) => scale.StretchTo2D(value, StretchTween.Axis.YX);

    public static Vector3 StretchToYZ(this Vector3 scale, float value) => scale.StretchTo2D(value, StretchTween.Axis.YZ);

    public static Vector3 StretchToZY(this Vector3 scale, float value) => scale.StretchTo2D(value, StretchTween.Axis.ZY);


    // Transform Exts
    public static void StretchToX(this Transform transform, float axisValue) => transform.localScale = transform.localScale.StretchToX(axisValue);

    public static void StretchToY(this Transform transform, float axisValue) => transform.localScale = transform.localScale.StretchToY(axisValue);

    public static void StretchToZ(this Transform transform, float axisValue) => transform.localScale = transform.localScale.StretchToZ(axisValue);

    public static void StretchToXZ(this Transform transform, float value) => transform.localScale = transform.localScale.StretchToXZ(value);

    public static void StretchToZX(this Transform transform, float value) => transform.localScale = transform.localScale.StretchToZX(value);

    public static void StretchToXY(this Transform transform, float value) => transform.localScale = transform.localScale.StretchToXY(value);

    public static void StretchToYX(this Transform transform, float value) => transform.localScale = transform.localScale.StretchToYX(value);

    public static void StretchToYZ(this Transform transform, float value) => transform.localScale = transform.localScale.StretchToYZ(value);

    public static void StretchToZY(this Transform transform, float value) => transform.localScale = transform.localScale.StretchToZY(value);

    public static void StretchByX(this Transform transform, float multiFactor) => transform.localScale = transform.localScale.StretchByX(multiFactor);

    public static void StretchByY(this Transform transform, float multiFactor) => transform.localScale = transform.localScale.StretchByY(multiFactor);

    public static void StretchByZ(this Transform transform, float multiFactor) => transform.localScale = transform.localScale.StretchByZ(multiFactor);

    public static void StretchByXZ(this Transform transform, float factor) => transform.localScale = transform.localScale.StretchByXZ(factor);

    public static void StretchByZX(this Transform transform, float factor) => transform.localScale = transform.localScale.StretchByZX(factor);

    public static void StretchByXY(this Transform transform, float factor) => transform.localScale = transform.localScale.StretchByXY(factor);

    public static void StretchByYX(this Transform transform, float factor) => transform.localScale = transform.localScale.StretchByYX(factor);

    public static void StretchByYZ(this Transform transform, float factor) => transform.localScale = transform.localScale.StretchByYZ(factor);

    public static void StretchByZY(this Transform transform, float factor) => transform.localScale = transform.localScale.StretchByZY(factor);

    // Tweens
    public static LTDescr TweenStretchBy(this Transform transform, Vector3 orgScale, float factor, StretchTween.Axis axis) {
        // The target comes from orgScale, not the current localScale, so repeated calls with the
        // same factor aim at the same scale instead of compounding. Axes that are not 2D, NONE and
        // D2 included, go to StretchBy3D, which returns orgScale unchanged for NONE and D2.
        Vector3 result;
        if (axis.Is2D())
            result = orgScale.StretchBy2D(factor, axis);
        else
            result = orgScale.StretchBy3D(factor, axis);
        return transform.TweenScale(result);
    }

    public static LTDescr TweenStretchTo(this Transform transform, float axisValue, StretchTween.Axis axis) {
        // Unlike TweenStretchBy, this starts from the transform's current localScale, so the
        // target depends on any stretch already applied.
        Vector3 result;
        if (axis.Is2D())
            result = transform.localScale.StretchTo2D(axisValue, axis);
        else
            result = transform.localScale.StretchTo3D(axisValue, axis);
        return transform.TweenScale(result);
    }
}

/// <summary>
/// BindTo sets the transform and records orgScale; until then transform is null, and the tween
/// methods need it. As this is a struct, BindTo, Lock and Destroy change only the variable they are
/// called on, and copies made earlier keep the old state.
/// </summary>
public struct StretchTween {
    Transform transform;
    Vector3 orgScale;
    Axis lockAxis;

    public Vector3 localScale => transform.localScale;

    /// <summary>
    /// Reachable only through LockX, LockY and LockZ; orgScale starts at one, but BindTo replaces
    /// it. A default-constructed value has lockAxis NONE.
    /// </summary>
    StretchTween(Axis axis) {
        this.lockAxis = axis;
        this.transform = null;
        this.orgScale = Vector3.one;
    }

    public void Lock(Axis axis) {
        this.lockAxis = axis;
    }

    /// <summary>
    /// To init.
    /// </summary>
    public void BindTo(Transform _tf) {
        this.transform = _tf;
        // orgScale is the baseline for TweenBy, Recover and Reset, and it takes whatever
        // localScale is at this moment.
        this.orgScale = this.localScale;
    }

    public void BindTo(GameObject _go) {
        BindTo(_go.transform);
    }

    /// <summary>
    /// Don't forget to destroy.
    /// </summary>
    public void Destroy() {
        // Only drops the transform reference; orgScale and lockAxis stay, and BindTo is needed
        // before any further tween.
        this.transform = null;
    }

    // class methods
    public static StretchTween LockX() => new StretchTween(Axis.X);

    public static StretchTween LockY() => new StretchTween(Axis.Y);

    public static StretchTween LockZ() => new StretchTween(Axis.Z);

    public enum Axis {
        NONE,
        X, Y, Z,
        /// <summary>
        /// D2 = 4 separates the single axes from the pairs, which take 5 to 10; Is2D depends on
        /// this order, so any new pair must come after D2.
        /// </summary>
        D2 = 4, XY, YX, XZ, ZX, YZ, ZY
    }

    // Tweens
    public LTDescr Recover() {
        // Tweens back to orgScale over a fixed 0.1 seconds; Reset sets it at once.
        return LeanTween.scale(transform.gameObject, orgScale, 0.1f);
    }

    public void Reset() => transform.localScale = orgScale;

    public LTDescr TweenToX(float axisValue) {
        // With Y locked, XZ sets x and lets z absorb the change; with Z locked, XY lets y absorb
        // it. Otherwise, for X or NONE, the 3D form shares the change between y and z.
        if (lockAxis == Axis.Y) return TweenTo(axisValue, Axis.XZ);
        if (lockAxis == Axis.Z) return TweenTo(axisValue, Axis.XY);
        return TweenTo(axisValue, Axis.X);
    }

    public LTDescr TweenToY(float axisValue) {
        if (lockAxis == Axis.X) return TweenTo(axisValue, Axis.YZ);
        if (lockAxis == Axis.Z) return TweenTo(axisValue, Axis.YX);
        return TweenTo(axisValue, Axis.Y);
    }

    public LTDescr TweenToZ(float axisValue) {
        if (lockAxis == Axis.X) return TweenTo(axisValue, Axis.ZY);
        if (lockAxis == Axis.Y) return TweenTo(axisValue, Axis.ZX);
        return TweenTo(axisValue, Axis.Z);
    }

    public LTDescr TweenByX(float factor) {
        // Same routing as TweenToX, but scaled from orgScale: with orgScale (1,1,1) and Y locked,
        // TweenByX(2) targets (2,1,0.5).
        if (lockAxis == Axis.Y) return TweenBy(factor, Axis.XZ);
        if (lockAxis == Axis.Z) return TweenBy(factor, Axis.XY);
        return TweenBy(factor, Axis.X);
    }

    public LTDescr TweenByY(float factor) {
        if (lockAxis == Axis.X) return TweenBy(factor, Axis.YZ);
        if (lockAxis == Axis.Z) return TweenBy(factor, Axis.YX);
        return TweenBy(factor, Axis.Y);
    }

    public LTDescr TweenByZ(float factor) {
        if (lockAxis == Axis.X) return TweenBy(factor, Axis.ZY);
        if (lockAxis == Axis.Y) return TweenBy(factor, Axis.ZX);
        return TweenBy(factor, Axis.Z);
    }

    public LTDescr TweenTo(float axisValue, Axis axis) {
        // Accepts any axis; the 2D or 3D form is chosen from the axis itself, and lockAxis is not
        // consulted here.
        return transform.TweenStretchTo(axisValue, axis);
    }

    public LTDescr TweenToXY(float axisValue) {
        return TweenTo(axisValue, Axis.XY);
    }

    public LTDescr TweenToXZ(float axisValue) {
        return TweenTo(axisValue, Axis.XZ);
    }

    public LTDescr TweenToYX(float axisValue) {
        return TweenTo(axisValue, Axis.YX);
    }

    public LTDescr TweenToYZ(float axisValue) {
        return TweenTo(axisValue, Axis.YZ);
    }

    public LTDescr TweenToZX(float axisValue) {
        return TweenTo(axisValue, Axis.ZX);
    }

    public LTDescr TweenToZY(float axisValue) {
        return TweenTo(axisValue, Axis.ZY);
    }

    public LTDescr TweenBy(float factor, Axis axis) {
        return transform.TweenStretchBy(orgScale, factor, axis);
    }

    public LTDescr TweenByXY(float factor) {
        return TweenBy(factor, Axis.XY);
    }

    public LTDescr TweenByYX(float factor) {
        return TweenBy(factor, Axis.YX);
    }

    public LTDescr TweenByXZ(float factor) {
        return TweenBy(factor, Axis.XZ);
    }

    public LTDescr TweenByZX(float factor) {
        return TweenBy(factor, Axis.ZX);
    }

    public LTDescr TweenByYZ(float factor) {
        return TweenBy(factor, Axis.YZ);
    }

    public LTDescr TweenByZY(float factor) {
        return TweenBy(factor, Axis.ZY);
    }
}
