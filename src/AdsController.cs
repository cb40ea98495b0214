using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Singleton assigned in Awake. Keeps one AdMob interstitial loaded and shows it on request.
/// </summary>
public class AdsController : MonoBehaviour {

	public static AdsController instance;

	public string _InterstitialID = "ADMOB_INTERSTITIAL_ID";

	private InterstitialAd _Interstitial;

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		RequestInterstitial ();
	}

	void RequestInterstitial ()
	{
		_Interstitial = new InterstitialAd (_InterstitialID);
		_Interstitial.LoadAd (new AdRequest ());
	}

	public void showAdMobIntertitial ()
	{
		// The next one is requested only after a show, so one still loading is kept.
		if (_Interstitial.IsLoaded ()) {
			_Interstitial.Show ();
			RequestInterstitial ();
		}
	}
}
