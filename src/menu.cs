/*
 * Draws the main menu with Unity's immediate-mode GUI and stores music and sound on/off flags as
 * the strings "True"/"False" in PlayerPrefs. Start sets up ads, normalizes both flags and loads
 * the button textures; Update and OnGUI then read and write those flags every frame. The static
 * isQuit flag switches OnGUI between the menu and a quit-confirmation screen, and Escape in Update
 * toggles it.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]

public class menu : MonoBehaviour
{
	private bool isPause;
	public GUIStyle missionBtn;
	public GUIStyle musicOnText;
	public GUIStyle musicOffText;
	public GUIStyle texShare;
	public GUIStyle texApp;
	public GUIStyle texSoundOn;
	public GUIStyle texSoundOff;
	public Texture texBG;
	public Texture texBGQuit;

	public GUIStyle texQuit;
	public GUIStyle texNo;
	[NonSerialized] public static bool isQuit;
	public GUISkin mySkin;
	public Share shareClass;
	public int playerHealth;
	[NonSerialized] public static bool isPlay;
	/// <summary>
	/// Screen size cached once in Awake; every GUI rect below is a fraction of these, so a later
	/// resolution change is not picked up.
	/// </summary>
	float SW;
	float SH;
	Rect rectTryMe;
	bool istexTryMe;
	public GameObject MenuAudio;
	[NonSerialized] public static AndroidJavaClass pluginClass;
	[NonSerialized] public static AndroidJavaObject jObject;
	
	public void Awake ()
	{
		SW = Screen.width;
		SH = Screen.height;
		// Square with side 0.256 of screen height in the bottom-left corner, e.g. height 1080
		// gives side 276.48 at y 803.52.
		rectTryMe=new Rect (0, Screen.height - Screen.height * 0.256f, Screen.height*0.256f, Screen.height*0.256f);
		istexTryMe = true;
	}

	public void  Start ()
	{
		AdsManager admgr = AdsManager.SharedObject ();
		admgr.admobBannerID = "ADMOB_BANNER_ID";
		admgr.showBannerAtTop = false;
		admgr.admobIntertitialID = "ADMOB_INTERSTITIAL_ID";
		admgr.ChartboostAppID = "CHARTBOOST_APP_ID";
		admgr.ChartboostAppSignature = "CHARTBOOST_APP_SIGNATURE";
		admgr.HeyzapPublisherID = string.Empty;
		admgr.Initialize ();
	
		
		
		// Any stored value other than "False", including the empty string returned for a missing
		// key, becomes "True", so music defaults to on.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();}
		else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}
		
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();}
		else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}

		// Must run before OnGUI draws, because the button styles get their textures here.
		LoadMyResources ();

		AdsManager.SharedObject ().ShowBanner ();
		AdsManager.SharedObject ().ShowAdmobInterstitial ();
	}
	
	public void OnEnable ()
	{
	}
	
	public void  Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape)) {
			// Static, so every menu instance and any other reader sees the same quit state.
			isQuit = !isQuit;}
		

		// Mirrors the saved flag onto the music object each frame, so a toggle in OnGUI takes
		// effect on the next Update.
		if (PlayerPrefs.GetString ("MusicOn") == "True") MenuAudio.gameObject.SetActive(true);
		if (PlayerPrefs.GetString ("MusicOn") == "False") MenuAudio.gameObject.SetActive(false);

	}
	public void  OnGUI ()
	{
		GUI.skin = mySkin;

		if (!isQuit)
		{
			GUI.DrawTexture (new Rect (0, 0, SW, SH), texBG);

			// Buttons carry no text; each one's look comes entirely from its GUIStyle backgrounds.
			if (GUI.Button (new Rect (SW * 0.377f, SH * 0.3F, SW * 0.21f, SH * 0.137f), string.Empty, missionBtn)){
				// The indicator coroutine starts just before the level load is requested.
				StartCoroutine(Load());
				Application.LoadLevel(1);
				isPlay = true;}


			if(GUI.Button(new Rect(SW * 0.377f, SH * 0.49f, SW * 0.21f, SH * 0.137f),string.Empty,texShare))
				Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.game");

			if(GUI.Button(new Rect(SW * 0.377f, SH * 0.68f, SW * 0.21f, SH * 0.137f),string.Empty,texApp))
				Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper");

			
	// Both branches use the same rect, so one spot shows the on or off image and clicking writes
	// the opposite value, e.g. at width 1920 the button sits at x 1593.6.
	if (PlayerPrefs.GetString ("MusicOn") == "True") {
	if (GUI.Button (new Rect (SW * 0.83f, SH * 0.603f, SW * 0.12f, SH * 0.09f), string.Empty,musicOnText)){
		PlayerPrefs.SetString ("MusicOn", "False");
		PlayerPrefs.Save ();}
		} else {
			if (GUI.Button (new Rect (SW * 0.83f, SH * 0.603f, SW * 0.12f, SH * 0.09f), string.Empty,musicOffText)){
				PlayerPrefs.SetString ("MusicOn", "True");
				PlayerPrefs.Save ();}
		}
	
	if (PlayerPrefs.GetString ("SoundOn") == "True") {
	if (GUI.Button (new Rect (SW * 0.83f, SH * 0.398f, SW * 0.12f, SH * 0.09f), string.Empty,texSoundOn)){
		PlayerPrefs.SetString ("SoundOn", "False");
		PlayerPrefs.Save ();}
			} else {
				if (GUI.Button (new Rect (SW * 0.83f, SH * 0.398f, SW * 0.12f, SH * 0.09f), string.Empty,texSoundOff)){
					PlayerPrefs.SetString ("SoundOn", "True");
					PlayerPrefs.Save ();}
			}
			} else  {	
			GUI.DrawTexture (new Rect (0, 0, SW, SH), texBGQuit);
		
			if (GUI.Button (new Rect (SW * 0.25f, SH * 0.6f, SW * 0.125f, SH * 0.165f), string.Empty,texQuit))
				Application.Quit();
		
			// Clearing the static flag returns to the menu on the next GUI pass.
			if (GUI.Button (new Rect (SW * 0.63f, SH * 0.6f, SW * 0.125f, SH * 0.165f), string.Empty,texNo))
				isQuit = false;}

	}
	public void LoadMyResources(){

		// Resources.Load gives null for a missing asset, and the as-cast keeps it null, leaving
		// that state without a background.
		missionBtn.normal.background=Resources.Load("missionBtn") as Texture2D;
		missionBtn.hover.background=Resources.Load("missionBtn1") as Texture2D;
		missionBtn.active.background=Resources.Load("missionBtn1") as Texture2D;

		musicOnText.normal.background=Resources.Load("musicOn") as Texture2D;

		musicOffText.normal.background=Resources.Load("musicOff") as Texture2D;

		texShare.normal.background=Resources.Load("texShare") as Texture2D;
		texShare.hover.background=Resources.Load("texShare1") as Texture2D;
		texShare.active.background=Resources.Load("texShare1") as Texture2D;

		texApp.normal.background=Resources.Load("texApp") as Texture2D;
		texApp.hover.background=Resources.Load("texApp1") as Texture2D;
		texApp.active.background=Resources.Load("texApp1") as Texture2D;

		texSoundOn.normal.background=Resources.Load("texSoundOn") as Texture2D;
		texSoundOff.normal.background=Resources.Load("texSoundOff") as Texture2D;
		
		// Replaces any background assigned in the inspector.
		texBG=Resources.Load("texBG",typeof(Texture))as Texture;
		texBGQuit=Resources.Load("texQuit",typeof(Texture))as Texture;
		
		texQuit.normal.background=Resources.Load("exit") as Texture2D;
		texQuit.hover.background=Resources.Load("exit-selector") as Texture2D;
		texQuit.active.background=Resources.Load("exit-selector") as Texture2D;
		
		texNo.normal.background=Resources.Load("no") as Texture2D;
		texNo.hover.background=Resources.Load("no-selector") as Texture2D;
		texNo.active.background=Resources.Load("no-selector") as Texture2D;
	}

	public IEnumerator Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		// A zero-second wait just ends the coroutine after one yield; the indicator is not stopped
		// here.
		yield return new WaitForSeconds (0f);
	}
	
	public void  Main ()
	{}
}
