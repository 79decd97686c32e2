/*
 * Shows a tutorial indicator 0.75 seconds after start unless the TUT preference exists. Until the
 * first collision sets StartScrolling, it keeps UpdateCoinScore.DoNotUpdateScore true every frame.
 */
using UnityEngine;

public class Indication : MonoBehaviour {
	public GameObject Indicator;
	public static bool StartScrolling;

	// Use this for initialization
	void Start () 
	{
		StartScrolling = false;
		if(Indicator != null)
		{
		if(PlayerPrefs.HasKey("TUT"))
		{
			if(Indicator.activeSelf == true)
			Indicator.SetActive(false);
		}
		else if(!PlayerPrefs.HasKey("TUT"))
		{
			Invoke("tut",0.75f);
		}
		}
	}

	void tut()
	{
		Indicator.SetActive(true);
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		StartScrolling = true;
		UpdateCoinScore.DoNotUpdateScore = false;
	}
	void Update () 
	{
		if(!StartScrolling)
		{UpdateCoinScore.DoNotUpdateScore = true;}
	}
}
