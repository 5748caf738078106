/*
 * Holds plain data containers and option enums: transform position, rotation and scale snapshots,
 * rigidbody constraints, flicker types and easing curves.
 */
using UnityEngine;

public struct RigidbodyData {
	public RigidbodyConstraints constraints;
}

[System.Serializable]
public struct TransformData {
	public Vector3 position, localPosition, localScale;
	public Quaternion rotation, localRotation;
}
public enum ColorFlickerType { Color, Alpha, Emission }

public enum Ease { Sine, Quad, Cubic, Quart, Quint, Expo, Circ, Bounce, Back, Elastic }
