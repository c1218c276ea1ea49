// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): an interstitial loads when asked and, when
// shown, opens and is closed at once. No network and no real ads.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd {
		bool loaded;
		public event EventHandler OnAdLoaded, OnAdOpening, OnAdClosed;

		public InterstitialAd (string adUnitId) {
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Destroy () {
			loaded = false;
		}

		public void Show () {
			loaded = false;
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}
}
