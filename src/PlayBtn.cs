/*
 * Runs the home screen's play transition. A click starts it only while the splash renderer is off
 * and all six gate objects are inactive. After a quarter second the play ring rotates and the
 * title and rings slide 10 units back along z, then scene 1 loads.
 */
using UnityEngine;
using System.Collections;

public class PlayBtn : MonoBehaviour {
	
	public GameObject PlayRing ;
	public GameObject TitleScreen;
	public GameObject Ring1;
	public GameObject Ring2;
	public GameObject Ring3;
	public GameObject Ring4;
	public GameObject Gate1;
	public GameObject Gate2;
	public GameObject Gate3;
	public GameObject Gate4;
	public GameObject Gate5;
	public GameObject Gate6;
	public GameObject Splesh;
	
	public int OpenTime;
	SoundManager soundMan;
	
	IEnumerator OpenGate()
	{
		yield return new WaitForSeconds(0.25f);
		
		iTween.RotateAdd(PlayRing , new Vector3(0 , 0,-90) , 9 );
		iTween.MoveAdd(TitleScreen , new Vector3(0 , 0,-10) , 4.5f);
		iTween.MoveAdd(Ring1 , new Vector3(0 , 0,-10) , 4.5f);
		iTween.MoveAdd(Ring2 , new Vector3(0 , 0,-10) , 4.5f);
		iTween.MoveAdd(Ring3 , new Vector3(0 , 0,-10) , 4.5f);
		iTween.MoveAdd(Ring4 , new Vector3(0 , 0,-10) , 4.5f);
		
		// Scene 1 loads one second after the tweens start, while the 4.5 s slides and 9 s rotation
		// are still running.
		yield return new WaitForSeconds(1);
		GAHelper.LogEvent("Miscellaneous", "Play Button", "Home");
		Application.LoadLevel(1);
	}
	
	// Use this for initialization
	void Start () {
		soundMan = FindObjectOfType(typeof(SoundManager)) as SoundManager;
	}
	
	
	void OnMouseDown()
	{
		if(Splesh.renderer.enabled == false && Gate6.activeSelf == false && Gate1.activeSelf == false && Gate2.activeSelf == false && Gate3.activeSelf == false 
		   && Gate4.activeSelf == false && Gate5.activeSelf == false)
		{
			StartCoroutine(OpenGate());}
	}
}
