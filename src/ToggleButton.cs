/*
 * Drives one settings switch, chosen by the Button string ("Sound", "Music" or "NoAds"), whose
 * state is kept in PlayerPrefs as the strings "True" or "False". G1 is shown when the switch is on
 * and G2 when it is off. A click flips the stored value, mutes or plays music through the
 * SoundManager for the Music switch, logs the change, and then refreshes the visuals from
 * PlayerPrefs. Clicks are ignored unless all five gate objects are assigned and inactive.
 */
using UnityEngine;

public class ToggleButton : MonoBehaviour {

	
	
	public string Button;
	
	public GameObject G1,G2;
	public GameObject Gate1,Gate2,Gate3,Gate4,Gate5;
	
	string Place;
	
	SoundManager Sm;
	bool IsOn;
	// Use this for initialization
	
	void Start () {
		
		// Sm is used only by the Music switch.
		Sm=FindObjectOfType(typeof(SoundManager)) as SoundManager; 
		// Missing keys are seeded here so the refresh below reads a defined value: sound and music
		// default to on, NoAds defaults to off.
		if(!PlayerPrefs.HasKey("Sound")){
			PlayerPrefs.SetString("Sound" , "True");
		}
		if(!PlayerPrefs.HasKey("Music"))
		{
			PlayerPrefs.SetString("Music" , "True");
		}
		if(!PlayerPrefs.HasKey("NoAds"))
		{
			PlayerPrefs.SetString("NoAds" , "False");
		}
		gatTogleState(Button);
	}
	
	/// <summary>
	/// Sets Place from the scene (index 0 counts as "Home", any other as "Pause") and then copies
	/// the stored value into IsOn, G1 and G2. With music off, each call also logs a "Music Off"
	/// event.
	/// </summary>
	public void gatTogleState(string buttonName)
	{
		if(Application.loadedLevel==0)
		{
			Place="Home";
		}
		else
		{
			Place="Pause";
		}
		
		if(buttonName == "Sound")
		{
			if(PlayerPrefs.GetString("Sound")=="True")
			{
				IsOn=true;
				G1.SetActive(true);
				G2.SetActive(false);
			}
			else
			{
				IsOn=false;
				G1.SetActive(false);
				G2.SetActive(true);
			}
		}
		
		if(buttonName == "Music")
		{
			if(PlayerPrefs.GetString("Music")=="True")
			{
				IsOn=true;
				G1.SetActive(true);
				G2.SetActive(false);
			}
			else
			{
				IsOn=false;
				G1.SetActive(false);
				G2.SetActive(true);
				GAHelper.LogEvent("Music","Music Off",Place);
				
			}
		}
		if(buttonName == "NoAds")
		{
			if(PlayerPrefs.GetString("NoAds")=="True")
			{
				IsOn=true;
				G1.SetActive(true);
				G2.SetActive(false);
			}
			else
			{
				IsOn=false;
				G1.SetActive(false);
				G2.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Same refresh as above but reads the Button field; it neither updates Place nor logs.
	/// </summary>
	public void gatTogleState()
	{
		if(Button == "Sound")
		{
			if(PlayerPrefs.GetString("Sound")=="True")
			{
				IsOn=true;
				G1.SetActive(true);
				G2.SetActive(false);
			}
			else
			{
				IsOn=false;
				G1.SetActive(false);
				G2.SetActive(true);
			}
		}
		
		if(Button == "Music")
		{
			if(PlayerPrefs.GetString("Music")=="True")
			{
				IsOn=true;
				G1.SetActive(true);
				G2.SetActive(false);
			}
			else
			{
				IsOn=false;
				G1.SetActive(false);
				G2.SetActive(true);
			}
		}
		
		if(Button == "NoAds")
		{
			if(PlayerPrefs.GetString("NoAds")=="True")
			{
				IsOn=true;
				G1.SetActive(true);
				G2.SetActive(false);
			}
			else
			{
				IsOn=false;
				G1.SetActive(false);
				G2.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Flips whatever IsOn held after the last refresh, so IsOn must match PlayerPrefs before a
	/// click; the closing refresh re-reads the new value so visuals and IsOn stay in step.
	/// </summary>
	public void TogleState()
	{
		if(Button == "Sound")
		{
			if(IsOn)
			{
				PlayerPrefs.SetString("Sound" , "False");
				GAHelper.LogEvent("Sound","Sound Off",Place);
			}
			else
			{
				PlayerPrefs.SetString("Sound" , "True");
				GAHelper.LogEvent("Sound","Sound On",Place);
			}
		}
		if(Button == "Music")
		{
			if(IsOn)
			{
				Sm.Muteeee();
				PlayerPrefs.SetString("Music" , "False");
				GAHelper.LogEvent("Music","Music Off",Place);
			}
			else
			{
				Sm.Playme();
				PlayerPrefs.SetString("Music" , "True");
				GAHelper.LogEvent("Music","Music On",Place);
			}
		}
		
		if(Button == "NoAds")
		{
			if(IsOn)
			{
				PlayerPrefs.SetString("NoAds" , "False");
			}
			else
			{
				PlayerPrefs.SetString("NoAds" , "True");
			}
		}
		
		
		
		gatTogleState();
	}
	
	/// <summary>
	/// If any gate is unassigned, or any gate is active, the click does nothing.
	/// </summary>
	void OnMouseDown() {
		if(Gate1!=null && Gate2!=null && Gate3!=null && Gate4!=null && Gate5!=null)
		{
		if(!Gate1.activeSelf && !Gate2.activeSelf && !Gate3.activeSelf && !Gate4.activeSelf && !Gate5.activeSelf)
		{
			TogleState();
		}
		}
	}
}
