// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI), and the engine's side of a frame that
// a host playing Unity's part runs (EngineLoop, not part of Unity).
using System.Collections.Generic;

namespace UnityEngine {

public static class GUI {
	public static Matrix4x4 matrix;
	public static int depth;
	public static bool enabled = true;
	public static GUISkin skin;

	public static void DrawTexture(Rect position, Texture image) { }

	public static void Label(Rect position, string text, GUIStyle style) { EngineLoop.labels.Add(text); }

	public static bool Button(Rect position, string text) { return Tapped(position); }

	public static bool Button(Rect position, Texture image) { return Tapped(position); }

	/// <summary>
	/// True when this frame's tap, mapped from screen pixels through the matrix, falls inside the
	/// rect. The tap is then used up, so it takes one button at most.
	/// </summary>
	static bool Tapped(Rect position) {
		if (!enabled || EngineLoop.tap == null) return false;
		Vector3 tap = EngineLoop.tap.Value;
		if (!position.Contains(new Vector3((tap.x - matrix.m03) / matrix.m00, (tap.y - matrix.m13) / matrix.m11, 0))) return false;
		EngineLoop.tap = null;
		return true;
	}
}

public static class EngineLoop {
	/// <summary>
	/// The texts that GUI.Label drew in the last frame.
	/// </summary>
	public static readonly List<string> labels = new List<string>();
	internal static Vector3? tap;
	internal static KeyCode? keyUp;

	/// <summary>
	/// One frame at Time.time: what InvokeRepeating has due, then Update, then OnGUI, with a tap in
	/// screen pixels or a released key, or neither.
	/// </summary>
	public static void Frame(MonoBehaviour script, Vector3? tap, KeyCode? keyUp) {
		EngineLoop.tap = tap;
		EngineLoop.keyUp = keyUp;
		labels.Clear();
		GUI.enabled = true;
		script.RunDueInvokes();
		script.SendMessage("Update");
		script.SendMessage("OnGUI");
	}
}
}
