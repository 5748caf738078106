// Stand-in for the Deform package: the deformers whose settings src/Deform/LeanTweenExtDeform.cs
// tweens, as plain properties (no mesh is deformed), IFactor on those that have a Factor, and a
// Deformable that tracks its pending update and counts the updates applied.
using UnityEngine;

namespace Deform
{
    public abstract class Deformer : MonoBehaviour
    {
    }

    public interface IFactor
    {
        float Factor { get; set; }
    }

    public class Deformable : MonoBehaviour
    {
        /// <summary>True between Schedule and the Complete that applies the update.</summary>
        public bool updatePending { get; private set; }
        public int updatesApplied { get; private set; }
        bool prepared;

        /// <summary>Prepares the data the next scheduled update reads.</summary>
        public void PreSchedule() => prepared = true;

        public void Schedule()
        {
            if (prepared) updatePending = true;
            prepared = false;
        }

        public void Complete()
        {
            if (!updatePending) return;
            updatePending = false;
            updatesApplied++;
        }

        public void ForceImmediateUpdate() => updatesApplied++;
    }

    public class BendDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Angle { get; set; }
        public float Bottom { get; set; }
        public float Top { get; set; }
    }

    public class BoundedBendDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Angle { get; set; }
    }

    public class BulgeDeformer : Deformer
    {
        public float Bottom { get; set; }
        public float Top { get; set; }
    }

    public class CubifyDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Height { get; set; }
        public float Length { get; set; }
        public float Width { get; set; }
    }

    public class CurveDisplaceDeformer : Deformer
    {
        public float Offset { get; set; }
    }

    public class CurveScaleDeformer : Deformer
    {
        public float Bias { get; set; }
        public float Offset { get; set; }
    }

    public class CylindrifyDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Radius { get; set; }
    }

    public class LatheDisplaceDeformer : Deformer
    {
        public float Bias { get; set; }
        public float Offset { get; set; }
    }

    public class MagnetDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Falloff { get; set; }
    }

    public class MeltDeformer : Deformer
    {
        public float Bottom { get; set; }
        public float Falloff { get; set; }
        public float RadialFrequency { get; set; }
        public float RadialMagnitude { get; set; }
        public float Radius { get; set; }
        public float Top { get; set; }
        public float VerticalFrequency { get; set; }
        public float VerticalMagnitude { get; set; }
    }

    public class RadialCurveDeformer : Deformer
    {
        public float Falloff { get; set; }
        public float Offset { get; set; }
    }

    public class RadialSkewDeformer : Deformer
    {
        public float Bottom { get; set; }
        public float Top { get; set; }
    }

    public class RippleDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Amplitude { get; set; }
        public float Falloff { get; set; }
        public float Frequency { get; set; }
        public float InnerRadius { get; set; }
        public float Offset { get; set; }
        public float OuterRadius { get; set; }
        public float Speed { get; set; }
    }

    public class SineDeformer : Deformer
    {
        public float Amplitude { get; set; }
        public float Falloff { get; set; }
        public float Frequency { get; set; }
        public float Offset { get; set; }
        public float Speed { get; set; }
    }

    public class SkewDeformer : Deformer
    {
        public float Bottom { get; set; }
        public float Top { get; set; }
    }

    public class SpherifyDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Radius { get; set; }
    }

    public class SquashAndStretchDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Bottom { get; set; }
        public float Curvature { get; set; }
        public float Top { get; set; }
    }

    public class StarDeformer : Deformer
    {
        public float Frequency { get; set; }
        public float Magnitude { get; set; }
        public float Offset { get; set; }
        public float Speed { get; set; }
    }

    public class TaperDeformer : Deformer
    {
        public float Bottom { get; set; }
        public float Curvature { get; set; }
        public float Top { get; set; }
    }

    public class TwirlDeformer : Deformer
    {
        public float Angle { get; set; }
        public float Inner { get; set; }
        public float Outer { get; set; }
    }

    public class TwistDeformer : Deformer, IFactor
    {
        public float Factor { get; set; }
        public float Bottom { get; set; }
        public float EndAngle { get; set; }
        public float Offset { get; set; }
        public float StartAngle { get; set; }
        public float Top { get; set; }
    }

    public class WaveDeformer : Deformer
    {
        public float Offset { get; set; }
        public float Speed { get; set; }
        public float Steepness { get; set; }
        public float WaveLength { get; set; }
    }
}
