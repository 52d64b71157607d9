// Stand-in for the engine's ad service (UnityEngine.Advertisements), which is not rebuilt: ready
// once initialized; Show hands the result (Finished unless a test set another) to the options'
// callback, where there is one.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool initialized;
		public static ShowResult Result = ShowResult.Finished;
		public static int Shown;

		public static void Initialize(string appId, bool testMode) {
			initialized = true;
		}

		public static bool isReady(string placementId) {
			return initialized;
		}

		public static void Show(string placementId, ShowOptions options) {
			Shown++;
			if (options != null && options.resultCallback != null) {
				options.resultCallback(Result);
			}
		}
	}
}
