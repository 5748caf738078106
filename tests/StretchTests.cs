/*
 * Checks the volume-keeping stretch helpers on vectors and transforms. The chosen axes are set to
 * the target, and the other axes change so the product of the components stays the same.
 */
using UnityEngine;
using Xunit;

public class StretchTests : EngineTest
{
    [Fact]
    public void StretchKeepsTheVolume()
    {
        Near(new Vector3(4, 0.5f, 0.5f), Vector3.one.StretchToX(4));
        // The volume of (1, 2, 4) is 8. Setting x to 2 leaves 4, which is split evenly as y = z =
        // 2.
        Near(new Vector3(2, 2, 2), new Vector3(1, 2, 4).StretchToX(2));
        Near(new Vector3(2, 1, 0.5f), Vector3.one.StretchToXZ(2));
        Near(new Vector3(0.5f, 4, 0.5f), Vector3.one.StretchToY(4));
        // A zero or negative target leaves the vector unchanged.
        Near(new Vector3(1, 2, 3), new Vector3(1, 2, 3).StretchToX(0));
        Near(new Vector3(1, 2, 3), new Vector3(1, 2, 3).StretchToYZ(-1));
    }

    [Fact]
    public void TransformStretchByCompoundsOnTheCurrentScale()
    {
        var t = new GameObject().transform;
        t.StretchByX(2);
        // Doubling x at volume 1 gives y and z of sqrt(0.5) each. Doubling again compounds this to
        // (4, 0.5, 0.5).
        Near(new Vector3(2, Mathf.Sqrt(0.5f), Mathf.Sqrt(0.5f)), t.localScale);
        t.StretchByX(2);
        Near(new Vector3(4, 0.5f, 0.5f), t.localScale);
        t.StretchByZY(0.5f);
        Near(new Vector3(4, 1, 0.25f), t.localScale);
    }
}
