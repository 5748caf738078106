/*
 * Every frame copies the world positions of pointA and pointB into the Shapes line's endpoints.
 */
using UnityEngine;
using Shapes;

public class ShapeLine:MonoBehaviour {
    public Line line;
    public Transform pointA, pointB;

    void Start() {

    }

    void Update() {
        line.Start = pointA.position;
        line.End = pointB.position;
    }
}
