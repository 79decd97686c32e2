// Stand-in for the Unity Ads service (UnityEngine.Advertisements): every zone is ready once the
// service is initialised; showing an ad prints its zone and reports it watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string appId, bool testMode)
		{
			initialized = true;
			Debug.Log($"[Ads] initialised {appId}, test mode {testMode}");
		}
		public static bool isReady(string zoneId = null) => initialized;
		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			Debug.Log($"[Ads] showing {zoneId ?? "defaultZone"}");
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
