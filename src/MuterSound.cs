using UnityEngine;

public class MuterSound : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		if (PlayerPrefs.GetString("Sound") != "True")
			audio.Pause();
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetString("Sound") != "True")
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
	}
}
