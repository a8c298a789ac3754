// Stand-in for the game's Android activity (Java), which the scripts call by name through
// com.unity3d.player.UnityPlayer.currentActivity. Its ads, rating prompt, share sheet and other
// apps page are not rebuilt: each method records its name and argument, and prints them.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class GameActivity {
	/// <summary>
	/// The calls in order, as "name(argument)".
	/// </summary>
	public readonly List<string> calls = new List<string>();

	public void showAdmob(string arg) { Record(arg); }
	public void hideAdmob(string arg) { Record(arg); }
	public void showFeatureView(string arg) { Record(arg); }
	public void hideFeatureView(string arg) { Record(arg); }
	public void showRate(string arg) { Record(arg); }
	public void showMyFullScreen(string arg) { Record(arg); }
	public void showAdInterstitial(string arg) { Record(arg); }
	public void showAdBackToMain(string arg) { Record(arg); }
	public void showMoreMyApp(string arg) { Record(arg); }
	public void showOnMainBackClick(string arg) { Record(arg); }
	public void share(string arg) { Record(arg); }

	void Record(string arg, [CallerMemberName] string name = "") {
		string call = name + "(" + arg + ")";
		calls.Add(call);
		Console.WriteLine("activity: " + call);
	}
}
