/*
 * Grows a fire beam to scale (2, 1) with iTween and plays its sound when Sound is "True". It then
 * pauses the sound, shrinks the beam and loops. One interval between 1 and 2.5 s (Random 10–25
 * divided by 10) is drawn in Start and used for both phases.
 */
using UnityEngine;
using System.Collections;

public class FireGun : MonoBehaviour {
		
	public float friquancy;
	public float fireouttime;
	public float fireintime;
	void Start () {
	
		friquancy = Random.Range (10f, 25f);
		friquancy = friquancy /10;
		StartCoroutine ("ThrowBeam");
	}
	

	IEnumerator ThrowBeam ()
	{
		iTween.ScaleTo (gameObject, new Vector2 (2f , 1 ) ,fireouttime);
		if(PlayerPrefs.GetString ("Sound")=="True")
		{
		audio.Play();
		}
		yield return new WaitForSeconds (friquancy);
		audio.Pause();
		iTween.ScaleTo (gameObject, new Vector2 (0.1f , 0.1f ) ,fireintime);
		yield return new WaitForSeconds (friquancy);
		StartCoroutine("ThrowBeam");
	}
}
