// Stand-in for the ads plug-in: it reaches no ad network and prints what it would show.
using System;

public class AdsManager
{
	static AdsManager sharedObject = new AdsManager ();
	public string admobBannerID, admobIntertitialID, ChartboostAppID, ChartboostAppSignature, HeyzapPublisherID;
	public bool showBannerAtTop;
	bool initialized;

	public static AdsManager SharedObject ()
	{
		return sharedObject;
	}

	public void Initialize ()
	{
		initialized = true;
		Console.WriteLine ($"ads initialised: AdMob banner {admobBannerID}, interstitial {admobIntertitialID}; Chartboost {ChartboostAppID} {ChartboostAppSignature}; Heyzap '{HeyzapPublisherID}'");
	}

	public void ShowBanner ()
	{
		Show ("banner " + admobBannerID + (showBannerAtTop ? " at the top" : " at the bottom"));
	}

	public void ShowAdmobInterstitial ()
	{
		Show ("interstitial " + admobIntertitialID);
	}

	void Show (string ad)
	{
		Console.WriteLine (initialized ? "ad shown: " + ad : "ads not initialised: " + ad + " not shown");
	}
}
