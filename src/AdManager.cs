/*
 * Shows Unity Ads. ShowAd plays a zone's video when it is ready and, when it finishes with AdFrom
 * set to GetCoins, calls CanvasManager.SetCoins(10). ShowInterAd plays the default ad unless the
 * NoAds pref is True.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {

	// Where the rewarded video was asked for: "GetCoins" pays coins, "SaveMe" revives.
	public static string AdFrom;

	public void ShowAd(string zone)
	{
		if(Advertisement.isReady(zone))
		{
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show(zone, options);
		}
	}

	void HandleShowResult(ShowResult result)
	{
		if(result == ShowResult.Finished && AdFrom == "GetCoins")
		{
			CanvasManager.SetCoins(10);
		}
	}

	public static void ShowInterAd()
	{
		if(PlayerPrefs.GetString("NoAds") != "True" && Advertisement.isReady())
		{
			Advertisement.Show();
		}
	}
}
