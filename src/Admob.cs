using UnityEngine;
 using GoogleMobileAds.Api;

public class Admob : MonoBehaviour {
	public string admobId = "";
	public static InterstitialAd interstitial;
	public static  string admobIdS="";
	// Use this for initialization
	void Start () {
		
		interstitial = new InterstitialAd(admobId);		
		admobIdS = admobId;
		AdRequest request = new AdRequest.Builder().Build();
		
		interstitial.LoadAd(request);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
