/*
 * Initializes Unity Ads in test mode on start, then polls once per frame until an ad is ready and
 * shows it once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class SimpleAds : MonoBehaviour {

	void Start()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);												
		StartCoroutine(ShowAdWhenReady());
	}
	
	private IEnumerator ShowAdWhenReady()
	{
		while(!Advertisement.isReady())
		{
		yield return null;
		}
		Advertisement.Show();
	}
}
