using UnityEngine;

namespace GameInput {
public class Direction : MonoBehaviour {
	public static Direction instance;
	/// <summary>
	/// These hold the last value read and change only when x or y is read.
	/// </summary>
	public static float _vertical, _horizontal;
	static string HorizontalStr = "Horizontal";
	static string VerticalStr   = "Vertical";
	void Awake() {
		// This destroys only the earlier component, not its GameObject.
		if (instance != null) { Destroy(instance); }
		instance = this;
	}
	/// <summary> Return horizontal axis in value between -1 to +1 </summary>
	public static float x { get { _horizontal = Input.GetAxis(HorizontalStr); return _horizontal; } }
	/// <summary> Return vertical axis in value between -1 to +1 </summary>
	public static  float y     { get { _vertical = Input.GetAxis(VerticalStr); return _vertical; } }
}
}
