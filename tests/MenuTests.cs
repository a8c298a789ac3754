// Drives the menus through the example host, as a player would, on a 1920x1080 screen (a scale of
// 1.6 x 1.5), and reads what the stand-in activity recorded and the labels drawn.
using System;
using System.Collections.Generic;
using com.unity3d.player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Prefs, the activity's call list and the screen size are static and outlive a test, so each
/// test's constructor resets them here; the assembly attribute above keeps tests from running at
/// once for the same reason.
/// </summary>
public abstract class HostTest {
	protected readonly Host host = new Host();
	protected List<string> Calls { get { return UnityPlayer.currentActivity.calls; } }

	protected HostTest() {
		PlayerPrefs.DeleteAll();
		Calls.Clear();
		// NativerTests changes the screen, so every test sets 1920x1080 again.
		host.Screen(1920, 1080);
	}
}

public class MainMenuTests : HostTest {
	/// <summary>
	/// Loading runs Awake and Start, which record showAdmob(), so every expected list in this class
	/// begins with it.
	/// </summary>
	public MainMenuTests() { host.Load("intro"); }

	[Fact]
	public void LoadShowsBanner() { Assert.Equal(new[] { "showAdmob()" }, Calls); }

	[Fact]
	public void PlayLoadsFight() {
		// The host then tries to load "scene", prints that it is not part of this project and
		// stops running frames, but loadedLevelName stays "scene".
		host.Click(1500, 445);
		Assert.Equal("scene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1500, 550, "showMoreMyApp()")]
	[InlineData(1500, 655, "showAdInterstitial(admob)")]
	[InlineData(1704, 878, "share()")]
	public void ButtonCallsActivity(float x, float y, string call) {
		host.Click(x, y);
		Assert.Equal(new[] { "showAdmob()", call }, Calls);
	}

	[Fact]
	public void TapOnNoButtonCallsNothing() {
		// Neither point is inside a button, so GUI.Tapped returns false and the tap is dropped.
		host.Click(1000, 445);
		host.Click(1700, 870);
		Assert.Equal(new[] { "showAdmob()" }, Calls);
	}

	[Fact]
	public void BackKeyGoesToActivity() {
		// Input.GetKeyUp reports Escape only during this one frame.
		host.Key(KeyCode.Escape);
		Assert.Equal(new[] { "showAdmob()", "showOnMainBackClick()" }, Calls);
	}
}

public class EndMenuTests : HostTest {
	/// <summary>
	/// Screen pixels, which GUI.Tapped maps back through the menu's matrix.
	/// </summary>
	const float BackX = 640, MoreX = 1280, ButtonY = 945;

	[Fact]
	public void StartHidesBannerAndShowsFeatureView() {
		host.Load("end");
		Assert.Equal(new[] { "hideAdmob()", "showFeatureView()" }, Calls);
	}

	[Fact]
	public void StatsAppearSecondBySecond() {
		host.Pref("playerTotalHits", "20");
		host.Pref("playerSuccessfulHits", "15");
		host.Pref("playerEffectivity", "75");
		host.Pref("enemyTotalHits", "18");
		host.Pref("enemyEffectivity", "50");
		// Not a whole number, so Pref stores it as a string; the others are stored as ints.
		host.Pref("winner", "Player wins!");
		host.Load("end");
		int[] shown = { 0, 1, 2, 3, 3, 4, 5, 6, 6, 7 };
		for (int second = 1; second <= 10; second++) {
			host.Wait(1);
			// Labels are cleared every frame, so this counts what the last of the second's 30
			// frames drew.
			Assert.Equal(shown[second - 1], EngineLoop.labels.Count);
		}
		Assert.Equal(new[] { "Player Total Hits: 20", "Player Successful Hits: 15", "Player Effectivity: 75%",
			"PC AI Total Hits: 18", "PC AI Successful Hits: 0", "PC AI Effectivity: 50%", "Player wins!" }, EngineLoop.labels);
	}

	[Fact]
	public void InterstitialOnceDuringSecondNine() {
		host.Load("end");
		// 8.9 s is 267 frames; the next 0.2 s runs frames 268 to 273, so the clock passes 9.0 and
		// reaches 9.1.
		host.Wait(8.9f);
		Assert.DoesNotContain("showAdInterstitial(admob)", Calls);
		host.Wait(0.2f);
		Assert.Contains("showAdInterstitial(admob)", Calls);
		host.Wait(0.9f);
		Assert.Single(Calls, "showAdInterstitial(admob)");
		Calls.Clear();
		host.Wait(5);
		Assert.Empty(Calls);
	}

	[Fact]
	public void ButtonsWaitUntilCounterPassesTen() {
		host.Load("end");
		// The clock reaches 10.9, and each click adds one frame, about 0.033 s.
		host.Wait(10.9f);
		Calls.Clear();
		host.Click(BackX, ButtonY);
		host.Click(MoreX, ButtonY);
		Assert.Empty(Calls);
		Assert.Equal("end", Application.loadedLevelName);

		// Three more frames bring the clock to about 11.07.
		host.Wait(0.1f);
		host.Click(MoreX, ButtonY);
		host.Click(BackX, ButtonY);
		// The last showAdmob() comes from the intro scene's Start after the host loads it.
		Assert.Equal(new[] { "showMoreMyApp()", "hideFeatureView()", "showAdmob()", "showAdBackToMain()", "showAdmob()" }, Calls);
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void VisitCounterAsksRatingThenShowsFullScreenAd() {
		string[][] asked = { new string[0], new[] { "showRate()" }, new[] { "showMyFullScreen()" }, new[] { "showMyFullScreen()" } };
		foreach (string[] calls in asked) {
			Calls.Clear();
			host.Load("end");
			// The last two calls are the hideAdmob() and showFeatureView() that every load makes.
			Assert.Equal(calls, Calls.GetRange(0, Calls.Count - 2));
		}
		// Prefs persist across loads within a test, so four loads leave 4.
		Assert.Equal(4, PlayerPrefs.GetInt("rated"));
	}
}

public class NativerTests : HostTest {
	[Fact]
	public void UnknownNameIsSwallowedOnlyWithoutParameter() {
		Nativer.fun("noSuchMethod");
		Assert.ThrowsAny<Exception>(() => Nativer.fun("noSuchMethod", "admob"));
	}

	[Fact]
	public void CenterRectCentersOnScreen() {
		// (1280 - 200) / 2 = 540 and (720 - 100) / 2 = 310.
		host.Screen(1280, 720);
		Rect rect = Nativer.getCenterRect(200, 100);
		Assert.Equal(new[] { 540f, 310f, 200f, 100f }, new[] { rect.x, rect.y, rect.width, rect.height });
	}
}

public class PrefsHelperTests : HostTest {
	[Fact]
	public void VolumesReadOneUntilSet() {
		Assert.Equal(1f, PrefsHelper.BackgroundVolum);
		Assert.Equal(1f, PrefsHelper.EffectVolume);
		PrefsHelper.BackgroundVolum = 0.25f;
		PrefsHelper.EffectVolume = 0.5f;
		Assert.Equal(0.25f, PrefsHelper.BackgroundVolum);
		Assert.Equal(0.5f, PrefsHelper.EffectVolume);
		// The stored key is spelled differently from the property.
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("BackgroundVolume"));
	}
}
