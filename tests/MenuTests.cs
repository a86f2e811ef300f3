/*
 * Feeds scripted input lines to the menu and showAd scripts through PlayerLoop, one frame a line,
 * and checks the console text and PlayerPrefs they leave. Frame lines list what OnGUI drew, with
 * each button's rectangle, so taps are chosen to fall inside or outside those rectangles.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests that share the engine's static state run one after another.
public class MenuTests
{
	/// <summary>
	/// menu.isQuit is static and would carry over from an earlier test, so it is cleared before
	/// each menu is built.
	/// </summary>
	static menu NewMenu ()
	{
		menu.isQuit = false;
		return new menu { MenuAudio = new GameObject { name = "MenuAudio" } };
	}

	static string Run (MonoBehaviour script, string input)
	{
		var output = new StringWriter ();
		Console.SetOut (output);
		PlayerLoop.Run (script, new StringReader (input));
		return output.ToString ();
	}

	[Fact]
	public void StartSetsUpAdsNormalisesSettingsAndDrawsTheMenu ()
	{
		PlayerPrefs.SetString ("MusicOn", "");
		PlayerPrefs.SetString ("SoundOn", "False");
		var output = Run (NewMenu (), "\n");
		Assert.Contains ("ads initialised: AdMob banner ADMOB_BANNER_ID, interstitial ADMOB_INTERSTITIAL_ID; Chartboost CHARTBOOST_APP_ID CHARTBOOST_APP_SIGNATURE", output);
		Assert.Contains ("ad shown: banner ADMOB_BANNER_ID at the bottom", output);
		Assert.Contains ("ad shown: interstitial ADMOB_INTERSTITIAL_ID", output);
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.Contains ("frame: texture texBG | button missionBtn (483,216 269x99) | button texShare (483,353 269x99) | button texApp (483,490 269x99) | button musicOn (1062,434 154x65) | button texSoundOff", output);
	}

	[Fact]
	public void PlayStartsTheIndicatorAndLoadsLevelOne ()
	{
		menu.isPlay = false;
		// The tap at 550,250 lies in the play button's rectangle, x 483 to 752 and y 216 to 315.
		var output = Run (NewMenu (), "tap 550 250\n");
		Assert.Contains ("activity indicator style Large\nactivity indicator started\nlevel 1 loaded", output);
		Assert.True (menu.isPlay);
	}

	[Fact]
	public void ShareAndMoreAppsOpenTheirPages ()
	{
		var output = Run (NewMenu (), "tap 550 400\ntap 550 530\n");
		Assert.Contains ("URL opened: http://play.google.com/store/apps/details?id=com.example.game", output);
		Assert.Contains ("URL opened: https://play.google.com/store/apps/developer?id=ExampleDeveloper", output);
	}

	[Fact]
	public void MusicToggleTurnsTheMenuMusicOffAndOn ()
	{
		PlayerPrefs.SetString ("MusicOn", "True");
		// 1100,460 is inside the music button, x 1062 to 1216 and y 434 to 499; the blank frames
		// between the taps redraw it, so musicOff shows.
		var output = Run (NewMenu (), "tap 1100 460\n\ntap 1100 460\n\n");
		Assert.Matches ("(?s)MenuAudio switched off.*button musicOff.*MenuAudio switched on", output);
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
	}

	[Fact]
	public void SoundToggleFlipsTheSetting ()
	{
		PlayerPrefs.SetString ("SoundOn", "True");
		var output = Run (NewMenu (), "tap 1100 310\ntap 1100 310\n");
		Assert.Contains ("button texSoundOff", output);
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
	}

	[Fact]
	public void QuitDialogOpensClosesAndQuits ()
	{
		var output = Run (NewMenu (), "esc\nesc\nesc\ntap 880 480\n\nesc\ntap 400 480\n\n");
		// The third word of a frame line is the first thing drawn, which tells the quit dialog
		// from the menu; eight lines give seven frames because the loop stops once the application
		// quits.
		var screens = output.Split ('\n').Where (l => l.StartsWith ("frame: ")).Select (l => l.Split (' ')[2]);
		Assert.Equal ("texQuit texBG texQuit texQuit texBG texQuit texQuit", string.Join (" ", screens));
		Assert.Contains ("application quit", output);
	}

	[Fact]
	public void ShowAdsShowsClickOnlyInTheFrameItIsTapped ()
	{
		// 100,100 lies inside the button, 50 to 250 on each axis, and 300,300 outside, so only the
		// first frame adds the label.
		var output = Run (new showAd (), "tap 100 100\ntap 300 300\n");
		Assert.Equal ("frame: button Show Ads (50,50 200x200) | label click\nframe: button Show Ads (50,50 200x200)\n", output);
	}
}
