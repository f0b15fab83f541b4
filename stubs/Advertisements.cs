// A plain stand-in for the Unity Ads service, which is not rebuilt here. There is no ad network:
// its ad is ready, and showing it ends at once with Finished (watched), unless a test's own call
// sets ready or result.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady (string placementId) { return ready; }

		public static void Show (string placementId, ShowOptions options) {
			options.resultCallback (result);
		}
	}
}
