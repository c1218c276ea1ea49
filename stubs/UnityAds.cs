// Stand-in for Unity Ads (UnityEngine.Advertisements): ready once initialized, and every video shown
// is watched to the end. No network and no real ads.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isSupported = true, isInitialized;

		public static void Initialize (string gameId, bool testMode) {
			isInitialized = true;
		}

		public static bool IsReady (string placementId) {
			return isInitialized;
		}

		public static void Show (string placementId, ShowOptions showOptions) {
			showOptions.resultCallback (ShowResult.Finished);
		}
	}
}
