/*
 * A click alternates the settings panel between opened (scale 1, 0.92) and collapsed to zero
 * height over 0.75 seconds. An opened panel closes itself after 10 seconds through closePan, and
 * that timer is cancelled when the panel is closed by hand.
 */
using UnityEngine;

public class settingbutton : MonoBehaviour {

	public GameObject BTPanel;
	bool IsOpen;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown() {
		GAHelper.LogEvent("Miscellaneous","SettingsButton","Settings");
		if(!IsOpen)
		{
			iTween.ScaleTo(BTPanel, new Vector2(1f,0.92f), 0.75f);
			Invoke("closePan",10);
			IsOpen=true;
		}
		else
		{
			iTween.ScaleTo(BTPanel, new Vector2(1,0), 0.75f);
			CancelInvoke("closePan");
			IsOpen=false;
		}
	}
	void closePan()
	{
		iTween.ScaleTo(BTPanel, new Vector2(1,0), 0.75f);
		IsOpen=false;
	}
}
