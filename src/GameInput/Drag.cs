/*
 * Keeps a two-axis slide ratio that starts at (0.5, 0.5), and other code reads it through static
 * properties. Each Update takes only one input source per frame, checking mouse or touch first,
 * then the horizontal and vertical axes, then the shoulder axis. A drag adds screen-relative mouse
 * displacement to the ratio captured at press. Axis input sends each component toward 0 or 1
 * through LeanSmooth.linear at keyboardMoveSpeed. If no instance exists, the first static access
 * creates one and updates it at once.
 */
using UnityEngine;

namespace GameInput {
public class Drag : MonoBehaviour {
	public float moveFactor = 1.8f;
	public float keyboardMoveSpeed = 2.0f;
	/// <summary>
	/// Drags clamp each component to 0..1.
	/// </summary>
	Vector2 slideRatio = Vector2.one / 2; // Single slide movement data

	Vector2 mouseStartPos;
	Vector2 startRatio; // Original value before slide
	Vector2 deltaRatio; // Change value

	// Option to control with Input

	static string HorizontalStr = "Horizontal";
	static string VerticalStr   = "Vertical";
	static string ShoulderStr   = "Shoulder";

	public static Vector2 ratio { get { return instance.slideRatio; } }
	public static float x { get { return instance.slideRatio.x; } }
	public static float y { get { return instance.slideRatio.y; } }
	public Vector2 mousePos { get { return Input.mousePosition; } }
	static Drag _instance;
	public static Drag instance {
		get {
			CheckInstance();
			return _instance;
		}
	}
	public static void SetMoveFactor(float value) { instance.moveFactor = value; }

	static void CheckInstance() {
		if (_instance == null) {
			// create Drag Class instance, create if Not created
			var go = new GameObject();
			var sc = go.AddComponent<Drag>();
			go.transform.position = Vector3.zero;
			go.name = "~Drag";
			_instance = sc;
			// Updates at once so the first value returned already reflects this frame's input.
			_instance.Update();
		}
	}

	void Awake() { _instance = this; }

	void Start() {
	}

	void Update() {
		// only one of these get to pass through without breaking
		if (CheckMouseTouchInput()) { TouchUpdate(); return; }					// input via sliding
		if (CheckJoystickAndKeyboardInput()) { AxisInputUpdate(); return; }		// input via axis
		if (CheckJoystickShoulderInput()) { ShoulderUpdate(); }					// input via shoulder
	}
	bool CheckMouseTouchInput() {
		if (Input.GetMouseButtonDown(0)) {
			mouseStartPos = mousePos;
			InputBegin();
			return true;
		}
		// After the press frame this stays true while the button is held, so startRatio is
		// captured only once per drag and a held button keeps axis input out.
		return Input.GetMouseButton(0);
	}
	bool holdingAxisH { get { return axisH != 0; } }
	bool holdingAxisV { get { return axisV != 0; } }
	bool holdingShoulder { get { return axisShoulder != 0; } }

	void TouchUpdate() { // when slide to another position, update smooth position 
		// Both components are divided by screen width: on a 960 px wide screen, a 480 px drag
		// right with moveFactor 1.8 gives delta x 0.9.
		deltaRatio = (mousePos - mouseStartPos) / Screen.width * moveFactor;
		slideRatio = startRatio + deltaRatio;
		slideRatio.x = Mathf.Clamp01(slideRatio.x);
		slideRatio.y = Mathf.Clamp01(slideRatio.y);
		// Rebases the start by the clamped amount so reversing leaves the edge at once: start 0.5
		// plus delta 0.9 clamps to 1, so startRatio becomes 0.1.
		startRatio = slideRatio - deltaRatio;
	}
	void InputBegin() {
		startRatio = slideRatio;
	}

	void AxisInputUpdate() {
		if (holdingAxisH) {
			// Maps the axis to a target of 0 or 1: 0.3 gives round(0.65) = 1, while -0.3 gives
			// round(0.35) = 0.
			var factor = Mathf.Round((axisH + 1) / 2);
			slideRatio.x = LeanSmooth.linear(slideRatio.x, factor, keyboardMoveSpeed, Time.deltaTime);
		}
		if (holdingAxisV) {
			var factor = Mathf.Round((axisV + 1) / 2);
			slideRatio.y = LeanSmooth.linear(slideRatio.y, factor, keyboardMoveSpeed, Time.deltaTime);
		}
	}

	float axisH;
	float axisV;
	float axisShoulder;
	bool CheckJoystickAndKeyboardInput() {
		axisH = Input.GetAxis(HorizontalStr);
		axisV = Input.GetAxis(VerticalStr);
		if (holdingAxisH || holdingAxisV) { InputBegin(); return true; }
		return false;
	}
	bool CheckJoystickShoulderInput() {
		axisShoulder = Input.GetAxis(ShoulderStr);
		if (holdingShoulder) { InputBegin(); return true;}
		return false;
	}
	void ShoulderUpdate() {
			// The shoulder axis drives only x, with the same 0-or-1 target as the horizontal axis.
			var factor = Mathf.Round((axisShoulder + 1)/2);
			slideRatio.x = LeanSmooth.linear(slideRatio.x, factor, keyboardMoveSpeed, Time.deltaTime);
	}

	public static float GetX(Vector2 range) { return GameUtil.ClampLerp(range, x); }
	public static float GetY(Vector2 range) { return GameUtil.ClampLerp(range, y); }
	public static void ResetRatio() {
		var half = Vector2.one / 2;
		// startRatio is reset too, because during a drag TouchUpdate rebuilds slideRatio from
		// startRatio and would undo a reset of slideRatio alone.
		instance.slideRatio = half;
		instance.startRatio = half;
	}
}
}
