// Stand-in for the Unity engine (UnityEngine): only the members that the scripts and the example host use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Texture {
	public int width, height;
}

public class GUISkin { }

public class GUIStyleState {
	public Texture background;
	public Color textColor;
}

public class GUIStyle {
	public GUIStyleState normal = new GUIStyleState();
	public int fontSize;
}

public static class Screen {
	public static int width { get; private set; } = 1200;
	public static int height { get; private set; } = 720;

	public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
}

public enum KeyCode { Escape = 27 }

public static class Input {
	/// <summary>
	/// True only in the frame in which the key was released.
	/// </summary>
	public static bool GetKeyUp(KeyCode key) { return EngineLoop.keyUp == key; }
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
}

/// <summary>
/// Kept in memory for the life of the process. A key stored as another type reads as the default.
/// </summary>
public static class PlayerPrefs {
	static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

	public static bool HasKey(string key) { return prefs.ContainsKey(key); }
	public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
	public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
	public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
	public static void SetInt(string key, int value) { prefs[key] = value; }
	public static void SetFloat(string key, float value) { prefs[key] = value; }
	public static void SetString(string key, string value) { prefs[key] = value; }
	public static void DeleteAll() { prefs.Clear(); }

	static T Get<T>(string key, T defaultValue) {
		return prefs.TryGetValue(key, out object value) && value is T t ? t : defaultValue;
	}
}

public static class Application {
	/// <summary>
	/// The scene that is loaded, or the one that LoadLevel asked the host to load after this frame.
	/// </summary>
	public static string loadedLevelName { get; set; }

	public static void LoadLevel(string name) { loadedLevelName = name; }
}

public static class Time {
	/// <summary>
	/// Seconds on the scene's clock, which the host sets before each frame.
	/// </summary>
	public static float time { get; set; }
}

public class MonoBehaviour {
	/* What InvokeRepeating asked for: the method, when it is next due, and how often. */
	private sealed class Repeating { public string method; public float next, rate; }
	private readonly List<Repeating> repeating = new List<Repeating>();

	/// <summary>
	/// Calls the script's method of that name, private ones too, if the script has one.
	/// </summary>
	public void SendMessage(string methodName) {
		GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		repeating.Add(new Repeating { method = methodName, next = Time.time + time, rate = repeatRate });
	}

	internal void RunDueInvokes() {
		foreach (Repeating r in repeating) {
			if (Time.time >= r.next) {
				r.next += r.rate;
				SendMessage(r.method);
			}
		}
	}
}
}
