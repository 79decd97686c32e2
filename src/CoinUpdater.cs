/*
 * Shows the saved coin balance every physics step. The first time the balance reaches 100, 500,
 * 750 or 1000 it reports achievement 0, 1, 2 or 3 and stores a matching Ach key so each is
 * reported once. A jump from 80 to 800 reports 0, 1 and 2 in one step.
 */
using UnityEngine;
using UnityEngine.UI;
public class CoinUpdater : MonoBehaviour {
	
	public Text CoinsGo;
	void Start () {
	
	}
	
	void FixedUpdate ()
	{
		CoinsGo.text = string.Empty+ PlayerPrefs.GetInt("MyCoins");
		if ( PlayerPrefs.GetInt("MyCoins")>=100 && !PlayerPrefs.HasKey("Ach100"))
		{
			GPS.ReportAchivement(0);
			PlayerPrefs.SetInt("Ach100",1);
			
		}
		if ( PlayerPrefs.GetInt("MyCoins")>=500 && !PlayerPrefs.HasKey("Ach500"))
		{
			GPS.ReportAchivement(1);
			PlayerPrefs.SetInt("Ach500",1);
		}
		if ( PlayerPrefs.GetInt("MyCoins")>=750  && !PlayerPrefs.HasKey("Ach750"))
		{
			GPS.ReportAchivement(2);
			PlayerPrefs.SetInt("Ach750",1);
		}
		if ( PlayerPrefs.GetInt("MyCoins")>=1000 && !PlayerPrefs.HasKey("Ach1000"))
		{
			GPS.ReportAchivement(3);
			PlayerPrefs.SetInt("Ach1000",1);
		}
		
	}
}
