/*
 * Manages a single shared interstitial ad and keeps the loading manager's black screen in step
 * with it. Awake stores the Loading_Manager from the same GameObject, and Start requests the first
 * ad unless the no-ads purchase is saved. Loading_Manager.Show_Ad_Now turns Black_Screen on and
 * then calls ShowInterstitial. Each path that shows no ad hides the screen at once; a shown ad
 * hides it from the closed handler, which also loads the next ad.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;


public class Ad : MonoBehaviour {
	/// <summary>
	/// Static, so the static handlers and callers from other scripts share one ad; null means none
	/// has been built yet.
	/// </summary>
	public static InterstitialAd interstitial;
	/// <summary>
	/// Assigned in Awake, so Ad must sit on the same GameObject as a Loading_Manager or every hide
	/// call here fails.
	/// </summary>
	public static Loading_Manager LM;
	//CHANGE THIS : GOOGLE AD UNIT ID
	private static string adUnitId = "YOUR_AD_UNIT_ID";

	static void Interstitial_OnAdLoaded(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// The closed ad is destroyed and a new one requested, since RequestInterstitial only builds an
	/// ad while interstitial is null.
	/// </summary>
	static void Interstitial_OnAdClosed(object sender, EventArgs e)
	{
		LM.hideBlackScreen ();
		interstitial.Destroy ();
		interstitial = null;
		RequestInterstitial ();
	}

	static void Interstitial_OnAdOpening(object sender, EventArgs e)
	{
	

	}

	/// <summary>
	/// Only detaches the handlers; the ad is left in place, so a later RequestInterstitial call
	/// sees it as non-null and builds nothing.
	/// </summary>
	void OnDisable()
	{
		if(interstitial!=null)
		{
			interstitial.OnAdOpening -= Interstitial_OnAdOpening;
			interstitial.OnAdClosed -= Interstitial_OnAdClosed;
			interstitial.OnAdLoaded -= Interstitial_OnAdLoaded;
		}
	}

	void Awake(){
		LM = GetComponent<Loading_Manager> ();
	}
	void Start () {
		if (PlayerPrefs.GetInt ("Purchase_No_Ads", 0) == 0) {
			RequestInterstitial ();
		
		}
	}

	static AdRequest createAdRequest(){
		return new AdRequest.Builder().Build ();
	}

	public static void RequestInterstitial()
	{
		print ("Requesting Interestial");
		// Guards against building a second ad while one exists, whether it is still loading or
		// already loaded.
		if (interstitial == null) {
			// Create an interstitial.
			interstitial = new InterstitialAd(adUnitId);
			// Register for ad events.
			interstitial.OnAdOpening += Interstitial_OnAdOpening;
			interstitial.OnAdClosed += Interstitial_OnAdClosed;
			interstitial.OnAdLoaded += Interstitial_OnAdLoaded;
			// Load an interstitial ad.
			interstitial.LoadAd(createAdRequest());
		}

}

	public static void HideBlackScreen(){
		LM.hideBlackScreen ();
	}
	public static void ShowInterstitial(){
		if (Application.platform == RuntimePlatform.WindowsEditor)
			LM.hideBlackScreen ();

		if (PlayerPrefs.GetInt ("Purchase_No_Ads", 0) == 0) {
			print ("ShowInterestial() Called");
			if (interstitial != null) {
				// An ad that has not finished loading is skipped rather than awaited, so the
				// screen is cleared straight away.
				if (interstitial.IsLoaded ()) {
					interstitial.Show ();
				} else {
					LM.hideBlackScreen ();
				}
			} else {
				LM.hideBlackScreen ();
			}
		} else {
			LM.hideBlackScreen ();
			print ("Interstitial ad will not be shown. Remove Ads is purchased");
		}

	}


}
