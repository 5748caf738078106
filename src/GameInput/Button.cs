/*
 * Reads named Unity input buttons: Confirm and Esc report the frame a button is released, while
 * Jump and Fire report the frame it is pressed.
 */
using UnityEngine;

namespace GameInput {
public static class Button {
	const string ConfirmStr = "Confirm";
	const string FireStr    = "Fire1";
	const string JumpStr    = "Jump";
	const string EscStr     = "Esc";
	public static bool Confirm() { return Input.GetButtonUp(ConfirmStr); }
	public static bool Jump   () { return Input.GetButtonDown(JumpStr);  }
	public static bool Fire   () { return Input.GetButtonDown(FireStr);  }
	public static bool Esc    () { return Input.GetButtonUp(EscStr);     }
}
}
