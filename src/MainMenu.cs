/*
 * Saves the chosen control mode and opens scene 1, whether triggered by a mouse click or by
 * OnClick. Tilt 0 sets the static Cont true and any other value sets it false; Tilt is stored
 * under Control.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public int Tilt;
	public static bool	Cont;
	// Use this for initialization
	void Start () {
		Object.DontDestroyOnLoad(this);
		
	}
	public void OnMouseDown()
	{
		if( Tilt == 0)
		{
		Cont = true;
		}
		else
		{
		Cont = false;
		}
		PlayerPrefs.SetInt("Control",Tilt);
			Application.LoadLevel(1);
		
		
	}
	public void OnClick()
	{
		if(Tilt == 0)
		{
		Cont = true;
		}
		else
		{
		Cont = false;
		}
		PlayerPrefs.SetInt("Control",Tilt);
		Application.LoadLevel(1);
		
		
	}
}
