// The example host: plays Unity's part for the two menus. It loads a scene's script, calls Awake
// and Start, then runs frames at 30 a second on the scene's clock, handing them taps and the back key.
using System;
using System.Globalization;
using UnityEngine;

public class Host {
	const string Commands = "commands: screen W H | pref KEY VALUE | load NAME | wait S | click X Y | key Escape";

	MonoBehaviour script;
	string scene;
	int frame;

	public void Screen(int width, int height) { UnityEngine.Screen.SetResolution(width, height, true); }

	/* An int where the value is a whole number, else a string, as the fight scene leaves them. */
	public void Pref(string key, string value) {
		if (int.TryParse(value, out int number)) PlayerPrefs.SetInt(key, number);
		else PlayerPrefs.SetString(key, value);
	}

	/// <summary>
	/// "intro" holds the main menu and "end" the results screen, each with blank placeholder art.
	/// </summary>
	public void Load(string name) {
		scene = Application.loadedLevelName = name;
		frame = 0;
		Time.time = 0;
		EngineLoop.labels.Clear();
		if (name == "intro") {
			script = new MainMenu { m_tBackground = new Texture(), m_tShare = new Texture { width = 128, height = 128 },
				morebtnSkin = new GUISkin(), topbtnSkin = new GUISkin(), playbtnSkin = new GUISkin(), customNullBgSkin = new GUISkin() };
		} else if (name == "end") {
			script = new EndMenu { m_tBackground = new Texture(), customSkin = new GUISkin(), customNullBgSkin = new GUISkin(),
				customBackSkin = new GUISkin(), customMoreSkin = new GUISkin() };
		} else {
			script = null;
			Console.WriteLine("scene \"" + name + "\" is not part of this project");
			return;
		}
		script.SendMessage("Awake");
		script.SendMessage("Start");
	}

	public void Wait(float seconds) {
		for (int i = (int)Math.Round(seconds * 30); i > 0; i--) Frame(null, null);
		foreach (string label in EngineLoop.labels) Console.WriteLine(label);
	}

	public void Click(float x, float y) { Frame(new Vector3(x, y, 0), null); }

	public void Key(KeyCode key) { Frame(null, key); }

	/* One frame, then the scene that the script asked for, as Unity loads it after the frame. */
	void Frame(Vector3? tap, KeyCode? key) {
		if (script == null) return;
		Time.time = ++frame / 30f;
		EngineLoop.Frame(script, tap, key);
		if (Application.loadedLevelName != scene) Load(Application.loadedLevelName);
	}

	public static void Main() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Host host = new Host();
		for (string line; (line = Console.ReadLine()) != null; ) {
			string[] w = line.Trim().Split(' ', 3);
			try {
				switch (w[0]) {
					case "screen" when w.Length == 3: host.Screen(int.Parse(w[1]), int.Parse(w[2])); break;
					case "pref" when w.Length == 3: host.Pref(w[1], w[2]); break;
					case "load" when w.Length == 2: host.Load(w[1]); break;
					case "wait" when w.Length == 2: host.Wait(float.Parse(w[1])); break;
					case "click" when w.Length == 3: host.Click(float.Parse(w[1]), float.Parse(w[2])); break;
					case "key" when w.Length == 2: host.Key(Enum.Parse<KeyCode>(w[1])); break;
					default: Console.WriteLine(Commands); break;
				}
			} catch (Exception e) when (e is FormatException || e is ArgumentException) {
				Console.WriteLine(Commands);
			}
		}
	}
}
