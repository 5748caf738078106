// Stand-in for the Shapes package's Disc and Line: the geometry the scripts set, nothing drawn.
using UnityEngine;

namespace Shapes
{
    public class Disc : MonoBehaviour
    {
        public float Radius { get; set; }
        public float Thickness { get; set; }
    }

    public class Line : MonoBehaviour
    {
        public Vector3 Start { get; set; }
        public Vector3 End { get; set; }
    }
}
