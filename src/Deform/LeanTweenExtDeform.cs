/*
 * Provides extension methods that animate single float settings on mesh deformers through
 * LeanTween, plus one helper that runs a fixed sequence of calls on a Deformable. Each tween
 * method passes the deformer, a start value and an end value to LeanTweenExt.Tween, then attaches
 * an update callback that writes every interpolated float into one property. The method then
 * returns the LTDescr so callers can chain more settings on it. Methods come in pairs: the Vector2
 * form takes the start from x and the end from y without reading the property, while the float
 * form reads the property's current value as the start. The class keeps no state of its own; each
 * returned tween holds its own closure over the deformer it was created from.
 */
using UnityEngine;

namespace Deform
{
    /// <summary>
    /// Every member is an extension method, so it is called as deformer.TweenX(...). The receiver's
    /// type picks which property gets written: TweenTop on a BendDeformer writes BendDeformer.Top,
    /// while TweenTop on a TaperDeformer writes TaperDeformer.Top.
    /// </summary>
    public static class LeanTweenExtDeform
    {
        
        // deformer
        public static LTDescr TweenFactor(this Deformer deformer, float to) {
            // The explicit cast throws InvalidCastException when the runtime type does not
            // implement IFactor, so this overload only works for deformers that expose Factor
            // through that interface. A null deformer passes the cast as null and then fails on
            // the next line when f.Factor is read.
            var f = (IFactor)deformer;
            // The start value is f.Factor, read once here before the tween is built. The update
            // lambda captures f and writes each interpolated value back through the interface.
            return LeanTweenExt.Tween(deformer, f.Factor, to).setOnUpdate((float v) =>f.Factor=v);
        }
        /// <summary>
        /// Unlike the other range overloads, this one builds the tween with the float overload and
        /// then overrides the start with setFrom. For a range of (0.2, 1), the current Factor is
        /// first passed as the start, then setFrom replaces it with 0.2, giving a tween from 0.2 to
        /// 1. The IFactor cast in the float overload still applies.
        /// </summary>
        public static LTDescr TweenFactor(this Deformer deformer, Vector2 range) => deformer.TweenFactor(range.y).setFrom(range.x);

         // magnet deformer
        public static LTDescr TweenFalloff(this MagnetDeformer deformer,  Vector2 range) {
            // The Vector2 is read as (start, end) and Falloff is never read. A range of (0, 1)
            // therefore passes 0 as the start even if Falloff currently holds 5.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) =>deformer.Falloff=v);
        }
        public static LTDescr TweenFalloff(this MagnetDeformer deformer, float to) {
            // Falloff is evaluated as an argument when this method runs, so the start is the value
            // at call time. If Falloff is 0.3 and to is 1, the tween covers 0.3 to 1, and a later
            // change to Falloff does not move that start value.
            return LeanTweenExt.Tween(deformer, deformer.Falloff, to).setOnUpdate((float v) => deformer.Falloff = v);
        }

        // lathe displace deformer
        public static LTDescr TweenBias(this LatheDisplaceDeformer deformer, Vector2 range) {
            // For a range of (-1, 1), -1 is passed as the start and 1 as the end. The callback
            // assigns Bias unconditionally each time it runs, so a value set elsewhere in between
            // is overwritten at the next update.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bias = v);
        }
        public static LTDescr TweenBias(this LatheDisplaceDeformer deformer, float to) {
            // The start is Bias as it stands when this method is called; calling it again while an
            // earlier tween runs reads whatever that tween last wrote.
            return LeanTweenExt.Tween(deformer, deformer.Bias, to).setOnUpdate((float v) => deformer.Bias = v);
        }

        /// <summary>
        /// The lambda closes over the deformer parameter, so the returned descriptor's callback
        /// keeps a reference to this component.
        /// </summary>
        public static LTDescr TweenOffset(this LatheDisplaceDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        /// <summary>
        /// Each callback writes only its own property, so a Bias tween and an Offset tween on the
        /// same LatheDisplaceDeformer never write each other's value.
        /// </summary>
        public static LTDescr TweenOffset(this LatheDisplaceDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        // cylindify deformer
        public static LTDescr TweenRadius(this CylindrifyDeformer deformer, Vector2 range) {
            // Nothing here orders or checks the two components. A range of (2, 0) simply passes 2
            // as the start and 0 as the end, giving a shrinking Radius.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Radius = v);
        }
        public static LTDescr TweenRadius(this CylindrifyDeformer deformer, float to) {
            // When to equals the current Radius, both endpoints match (for example 1 and 1), so
            // the tween has no span to cover.
            return LeanTweenExt.Tween(deformer, deformer.Radius, to).setOnUpdate((float v) => deformer.Radius = v);
        }

        // curve scale deformer
        public static LTDescr TweenBias(this CurveScaleDeformer deformer, Vector2 range) {
            // Overloads are chosen at compile time from the static type. A CurveScaleDeformer held
            // in a Deformer variable only finds TweenFactor here, not TweenBias.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bias = v);
        }
        public static LTDescr TweenBias(this CurveScaleDeformer deformer, float to) {
            // Same float pattern: the current Bias is the start and to is the end.
            return LeanTweenExt.Tween(deformer, deformer.Bias, to).setOnUpdate((float v) => deformer.Bias = v);
        }
        /// <summary>
        /// Offset on CurveScaleDeformer follows the (start, end) reading of the Vector2, with
        /// range.x first and range.y last.
        /// </summary>
        public static LTDescr TweenOffset(this CurveScaleDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        /// <summary>
        /// The current Offset is read as the start, so chaining two calls back to back makes the
        /// second one start from the value as it stood before the first tween ran.
        /// </summary>
        public static LTDescr TweenOffset(this CurveScaleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        // curve displace deformer
        public static LTDescr TweenOffset(this CurveDisplaceDeformer deformer, Vector2 range)
            => LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        /// <summary>
        /// This expression-bodied form behaves like the block-bodied ones: the start is Offset at
        /// call time and each update writes Offset.
        /// </summary>
        public static LTDescr TweenOffset(this CurveDisplaceDeformer deformer, float to)
            => LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);

        // cubify
        public static LTDescr TweenWidth(this CubifyDeformer deformer, Vector2 range) {
            // Width, Height and Length on CubifyDeformer each have their own pair of methods.
            // Animating all three means creating three separate descriptors, each configured on
            // its own.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Width = v);
        }
        public static LTDescr TweenWidth(this CubifyDeformer deformer, float to) {
            // A to of 2 with Width currently 1 passes 1 and 2 as the endpoints.
            return LeanTweenExt.Tween(deformer, deformer.Width, to).setOnUpdate((float v) => deformer.Width = v);
        }
        /// <summary>
        /// Height is written only by this callback; Width and Length are left untouched.
        /// </summary>
        public static LTDescr TweenHeight(this CubifyDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Height = v);
        }
        /// <summary>
        /// Reads Height at call time for the start value.
        /// </summary>
        public static LTDescr TweenHeight(this CubifyDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Height, to).setOnUpdate((float v) => deformer.Height = v);
        }

        /// <summary>
        /// Length with a range of (0.5, 1.5) passes 0.5 as the start and 1.5 as the end.
        /// </summary>
        public static LTDescr TweenLength(this CubifyDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Length = v);
        }
        /// <summary>
        /// Reads Length at call time for the start value.
        /// </summary>
        public static LTDescr TweenLength(this CubifyDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Length, to).setOnUpdate((float v) => deformer.Length = v);
        }

        // bulge deformer
        public static LTDescr TweenTop(this BulgeDeformer deformer, Vector2 range) {
            // Values go to Top as given; any relation to Bottom is left to the deformer, since
            // these methods do not compare the two.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        /// <summary>
        /// Reads the current Top as the start.
        /// </summary>
        public static LTDescr TweenTop(this BulgeDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }
        /// <summary>
        /// Bottom on BulgeDeformer follows the same (start, end) reading of the Vector2.
        /// </summary>
        public static LTDescr TweenBottom(this BulgeDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        /// <summary>
        /// Reads the current Bottom as the start.
        /// </summary>
        public static LTDescr TweenBottom(this BulgeDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        // bounded bend deformer
        public static LTDescr TweenAngle(this BoundedBendDeformer deformer, Vector2 range) {
            // BoundedBendDeformer and BendDeformer each have a TweenAngle. The receiver's type
            // decides which Angle property the callback assigns.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Angle = v);
        }
        public static LTDescr TweenAngle(this BoundedBendDeformer deformer, float to) {
            // For an Angle of 30 and a to of 90, the tween runs from 30 to 90.
            return LeanTweenExt.Tween(deformer, deformer.Angle, to).setOnUpdate((float v) => deformer.Angle = v);
        }

        // bend deformer
        public static LTDescr TweenAngle(this BendDeformer deformer, Vector2 range) {
            // A range of (0, 90) passes 0 and 90 whatever BendDeformer.Angle currently is.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Angle = v);
        }
        public static LTDescr TweenAngle(this BendDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Angle, to).setOnUpdate((float v) => deformer.Angle = v);
        }
        /// <summary>
        /// Top and Bottom on BendDeformer are tweened independently of Angle; running all three
        /// needs three calls.
        /// </summary>
        public static LTDescr TweenTop(this BendDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        public static LTDescr TweenTop(this BendDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }

        /// <summary>
        /// Bottom with a range of (-1, 0) passes -1 as the start and 0 as the end.
        /// </summary>
        public static LTDescr TweenBottom(this BendDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        public static LTDescr TweenBottom(this BendDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        // melt deformer
        public static LTDescr TweenFalloff(this MeltDeformer deformer, Vector2 range) {
            // MeltDeformer exposes the most tweenable properties here. Each one gets its own pair,
            // and each pair writes exactly one property.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Falloff = v);
        }
        public static LTDescr TweenFalloff(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Falloff, to).setOnUpdate((float v) => deformer.Falloff = v);
        }

        /// <summary>
        /// Radius on MeltDeformer takes range.x as the start and range.y as the end.
        /// </summary>
        public static LTDescr TweenRadius(this MeltDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Radius = v);
        }
        public static LTDescr TweenRadius(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Radius, to).setOnUpdate((float v) => deformer.Radius = v);
        }

        /// <summary>
        /// Top on MeltDeformer follows the same range form.
        /// </summary>
        public static LTDescr TweenTop(this MeltDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        public static LTDescr TweenTop(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }

        /// <summary>
        /// Bottom on MeltDeformer follows the same range form.
        /// </summary>
        public static LTDescr TweenBottom(this MeltDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        public static LTDescr TweenBottom(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        /// <summary>
        /// VerticalFrequency is passed through as a raw float, without rounding or clamping here.
        /// </summary>
        public static LTDescr TweenVerticalFrequency(this MeltDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.VerticalFrequency = v);
        }
        public static LTDescr TweenVerticalFrequency(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.VerticalFrequency, to).setOnUpdate((float v) => deformer.VerticalFrequency = v);
        }

        /// <summary>
        /// VerticalMagnitude with a range of (0, 0.5) passes 0 and 0.5.
        /// </summary>
        public static LTDescr TweenVerticalMagnitude(this MeltDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.VerticalMagnitude = v);
        }
        public static LTDescr TweenVerticalMagnitude(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.VerticalMagnitude, to).setOnUpdate((float v) => deformer.VerticalMagnitude = v);
        }

        /// <summary>
        /// RadialFrequency and RadialMagnitude have separate methods, so their tweens can use
        /// different timings.
        /// </summary>
        public static LTDescr TweenRadialFrequency(this MeltDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.RadialFrequency = v);
        }
        public static LTDescr TweenRadialFrequency(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.RadialFrequency, to).setOnUpdate((float v) => deformer.RadialFrequency = v);
        }

        public static LTDescr TweenRadialMagnitude(this MeltDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.RadialMagnitude = v);
        }
        /// <summary>
        /// Reads RadialMagnitude at call time for the start value.
        /// </summary>
        public static LTDescr TweenRadialMagnitude(this MeltDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.RadialMagnitude, to).setOnUpdate((float v) => deformer.RadialMagnitude = v);
        }

        // radial curve deformer
        public static LTDescr TweenOffset(this RadialCurveDeformer deformer, Vector2 range) {
            // The Offset overloads for RadialCurveDeformer are picked by the receiver type, just
            // like the Offset pairs for the other deformers.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        public static LTDescr TweenOffset(this RadialCurveDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        public static LTDescr TweenFalloff(this RadialCurveDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Falloff = v);
        }
        /// <summary>
        /// Reads the current Falloff of the RadialCurveDeformer as the start.
        /// </summary>
        public static LTDescr TweenFalloff(this RadialCurveDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Falloff, to).setOnUpdate((float v) => deformer.Falloff = v);
        }

        // wave deformer
        public static LTDescr TweenWaveLength(this WaveDeformer deformer, Vector2 range) {
            // WaveLength with a range of (1, 4) passes 1 as the start and 4 as the end.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.WaveLength = v);
        }
        public static LTDescr TweenWaveLength(this WaveDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.WaveLength, to).setOnUpdate((float v) => deformer.WaveLength = v);
        }

        /// <summary>
        /// Steepness uses the same (start, end) form.
        /// </summary>
        public static LTDescr TweenSteepness(this WaveDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Steepness = v);
        }
        public static LTDescr TweenSteepness(this WaveDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Steepness, to).setOnUpdate((float v) => deformer.Steepness = v);
        }

        /// <summary>
        /// Speed is tweened as a plain float like the others; what the deformer does with it is not
        /// handled here.
        /// </summary>
        public static LTDescr TweenSpeed(this WaveDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Speed = v);
        }
        public static LTDescr TweenSpeed(this WaveDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Speed, to).setOnUpdate((float v) => deformer.Speed = v);
        }

        /// <summary>
        /// Offset on WaveDeformer uses the same range form.
        /// </summary>
        public static LTDescr TweenOffset(this WaveDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        public static LTDescr TweenOffset(this WaveDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        // twist deformer
        public static LTDescr TweenStartAngle(this TwistDeformer deformer, Vector2 range) {
            // StartAngle and EndAngle are separate properties with separate tweens. Changing both
            // needs two calls.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.StartAngle = v);
        }
        public static LTDescr TweenStartAngle(this TwistDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.StartAngle, to).setOnUpdate((float v) => deformer.StartAngle = v);
        }

        public static LTDescr TweenEndAngle(this TwistDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.EndAngle = v);
        }
        /// <summary>
        /// Reads the current EndAngle as the start.
        /// </summary>
        public static LTDescr TweenEndAngle(this TwistDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.EndAngle, to).setOnUpdate((float v) => deformer.EndAngle = v);
        }

        public static LTDescr TweenOffset(this TwistDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        public static LTDescr TweenOffset(this TwistDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        /// <summary>
        /// Top and Bottom on TwistDeformer follow the same pattern as the other Top/Bottom pairs.
        /// </summary>
        public static LTDescr TweenTop(this TwistDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        public static LTDescr TweenTop(this TwistDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }

        public static LTDescr TweenBottom(this TwistDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        public static LTDescr TweenBottom(this TwistDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        // twirl deformer
        public static LTDescr TweenAngle(this TwirlDeformer deformer, Vector2 range) {
            // Angle on TwirlDeformer with a range of (0, 360) passes 0 and 360.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Angle = v);
        }
        public static LTDescr TweenAngle(this TwirlDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Angle, to).setOnUpdate((float v) => deformer.Angle = v);
        }

        /// <summary>
        /// Inner and Outer are written independently, and nothing here compares them.
        /// </summary>
        public static LTDescr TweenInner(this TwirlDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Inner = v);
        }
        public static LTDescr TweenInner(this TwirlDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Inner, to).setOnUpdate((float v) => deformer.Inner = v);
        }

        public static LTDescr TweenOuter(this TwirlDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Outer = v);
        }
        public static LTDescr TweenOuter(this TwirlDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Outer, to).setOnUpdate((float v) => deformer.Outer = v);
        }

        // taper deformer
        public static LTDescr TweenTop(this TaperDeformer deformer, Vector2 range) {
            // Top and Bottom on TaperDeformer follow the same range form.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        public static LTDescr TweenTop(this TaperDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }

        public static LTDescr TweenBottom(this TaperDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        public static LTDescr TweenBottom(this TaperDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        /// <summary>
        /// Curvature on TaperDeformer is a different property from
        /// SquashAndStretchDeformer.Curvature; the receiver type selects which one is written.
        /// </summary>
        public static LTDescr TweenCurvature(this TaperDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Curvature = v);
        }
        public static LTDescr TweenCurvature(this TaperDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Curvature, to).setOnUpdate((float v) => deformer.Curvature = v);
        }

        // star deformer
        public static LTDescr TweenFrequency(this StarDeformer deformer, Vector2 range) {
            // Frequency on StarDeformer is passed as a raw float.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Frequency = v);
        }
        public static LTDescr TweenFrequency(this StarDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Frequency, to).setOnUpdate((float v) => deformer.Frequency = v);
        }

        /// <summary>
        /// Magnitude with a range of (0, 1) passes 0 and 1.
        /// </summary>
        public static LTDescr TweenMagnitude(this StarDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Magnitude = v);
        }
        public static LTDescr TweenMagnitude(this StarDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Magnitude, to).setOnUpdate((float v) => deformer.Magnitude = v);
        }

        public static LTDescr TweenOffset(this StarDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        public static LTDescr TweenOffset(this StarDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        /// <summary>
        /// Reads nothing when given a range; Speed is only written.
        /// </summary>
        public static LTDescr TweenSpeed(this StarDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Speed = v);
        }
        public static LTDescr TweenSpeed(this StarDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Speed, to).setOnUpdate((float v) => deformer.Speed = v);
        }

        // squash and stretch deformer
        public static LTDescr TweenCurvature(this SquashAndStretchDeformer deformer, Vector2 range) {
            // Curvature on SquashAndStretchDeformer follows the same range form.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Curvature = v);
        }
        public static LTDescr TweenCurvature(this SquashAndStretchDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Curvature, to).setOnUpdate((float v) => deformer.Curvature = v);
        }

        /// <summary>
        /// Top and Bottom on SquashAndStretchDeformer follow the same pattern as the other
        /// Top/Bottom pairs.
        /// </summary>
        public static LTDescr TweenTop(this SquashAndStretchDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        public static LTDescr TweenTop(this SquashAndStretchDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }

        public static LTDescr TweenBottom(this SquashAndStretchDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        public static LTDescr TweenBottom(this SquashAndStretchDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        // spherify deformer
        public static LTDescr TweenRadius(this SpherifyDeformer deformer, Vector2 range) {
            // Radius on SpherifyDeformer with a range of (0, 1) passes 0 and 1.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Radius = v);
        }
        public static LTDescr TweenRadius(this SpherifyDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Radius, to).setOnUpdate((float v) => deformer.Radius = v);
        }

        // skew deformer
        public static LTDescr TweenTop(this SkewDeformer deformer, Vector2 range) {
            // Top and Bottom on SkewDeformer follow the same pattern.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        public static LTDescr TweenTop(this SkewDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }

        public static LTDescr TweenBottom(this SkewDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        public static LTDescr TweenBottom(this SkewDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        // sine deformer
        public static LTDescr TweenFrequency(this SineDeformer deformer, Vector2 range) {
            // SineDeformer has five tweenable properties, each with a range form and a float form.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Frequency = v);
        }
        public static LTDescr TweenFrequency(this SineDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Frequency, to).setOnUpdate((float v) => deformer.Frequency = v);
        }

        /// <summary>
        /// Amplitude with a range of (0, 0.2) passes 0 and 0.2.
        /// </summary>
        public static LTDescr TweenAmplitude(this SineDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Amplitude = v);
        }
        public static LTDescr TweenAmplitude(this SineDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Amplitude, to).setOnUpdate((float v) => deformer.Amplitude = v);
        }

        public static LTDescr TweenFalloff(this SineDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Falloff = v);
        }
        public static LTDescr TweenFalloff(this SineDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Falloff, to).setOnUpdate((float v) => deformer.Falloff = v);
        }

        /// <summary>
        /// Offset on SineDeformer follows the same range form.
        /// </summary>
        public static LTDescr TweenOffset(this SineDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        public static LTDescr TweenOffset(this SineDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        public static LTDescr TweenSpeed(this SineDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Speed = v);
        }
        public static LTDescr TweenSpeed(this SineDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Speed, to).setOnUpdate((float v) => deformer.Speed = v);
        }

        // ripple deformer
        public static LTDescr TweenFrequency(this RippleDeformer deformer, Vector2 range) {
            // RippleDeformer has seven tweenable properties, each with a range form and a float
            // form.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Frequency = v);
        }
        public static LTDescr TweenFrequency(this RippleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Frequency, to).setOnUpdate((float v) => deformer.Frequency = v);
        }

        public static LTDescr TweenAmplitude(this RippleDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Amplitude = v);
        }
        public static LTDescr TweenAmplitude(this RippleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Amplitude, to).setOnUpdate((float v) => deformer.Amplitude = v);
        }

        public static LTDescr TweenFalloff(this RippleDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Falloff = v);
        }
        public static LTDescr TweenFalloff(this RippleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Falloff, to).setOnUpdate((float v) => deformer.Falloff = v);
        }

        /// <summary>
        /// InnerRadius and OuterRadius are tweened independently; their relative order is left to
        /// the deformer.
        /// </summary>
        public static LTDescr TweenInnerRadius(this RippleDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.InnerRadius = v);
        }
        public static LTDescr TweenInnerRadius(this RippleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.InnerRadius, to).setOnUpdate((float v) => deformer.InnerRadius = v);
        }

        public static LTDescr TweenOuterRadius(this RippleDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.OuterRadius = v);
        }
        public static LTDescr TweenOuterRadius(this RippleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.OuterRadius, to).setOnUpdate((float v) => deformer.OuterRadius = v);
        }

        /// <summary>
        /// Speed on RippleDeformer follows the same range form.
        /// </summary>
        public static LTDescr TweenSpeed(this RippleDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Speed = v);
        }
        public static LTDescr TweenSpeed(this RippleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Speed, to).setOnUpdate((float v) => deformer.Speed = v);
        }

        public static LTDescr TweenOffset(this RippleDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Offset = v);
        }
        public static LTDescr TweenOffset(this RippleDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Offset, to).setOnUpdate((float v) => deformer.Offset = v);
        }

        // radial skew deformer
        public static LTDescr TweenTop(this RadialSkewDeformer deformer, Vector2 range) {
            // Top and Bottom on RadialSkewDeformer follow the same pattern as the other Top/Bottom
            // pairs.
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Top = v);
        }
        public static LTDescr TweenTop(this RadialSkewDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Top, to).setOnUpdate((float v) => deformer.Top = v);
        }

        public static LTDescr TweenBottom(this RadialSkewDeformer deformer, Vector2 range) {
            return LeanTweenExt.Tween(deformer, range.x, range.y).setOnUpdate((float v) => deformer.Bottom = v);
        }
        public static LTDescr TweenBottom(this RadialSkewDeformer deformer, float to) {
            return LeanTweenExt.Tween(deformer, deformer.Bottom, to).setOnUpdate((float v) => deformer.Bottom = v);
        }

        // deformable
        public static void ForceUpdate(this Deformable deformable)
        {
            // The four calls run in this fixed order on the same Deformable. Each one starts only
            // after the previous returns, and if one throws, the rest are skipped. None of the
            // tween callbacks above call this method.
            deformable.Complete();
            deformable.ForceImmediateUpdate();
            // PreSchedule runs before Schedule and after ForceImmediateUpdate, matching the order
            // above.
            deformable.PreSchedule();
            deformable.Schedule();
        }
    }
}
