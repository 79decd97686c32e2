/*
 * Tilts SEESAW while a Player-tagged object is inside this 2D trigger, then turns it back toward
 * level after the player leaves. Each physics step turns it by rot degrees, one way when me is
 * "LB" and the other way otherwise.
 */
using UnityEngine;
using System.Collections;

public class BalnceSeesaw : MonoBehaviour {
	public string me;
	public float rot;
	public GameObject SEESAW;
	public bool myBool;
	private bool rotaed;
	// Use this for initialization
	void Awake () {
		myBool = false;
		rotaed = false;
	}
	
	void Start () {

		myBool = false;
		rotaed = false;
		
	}
	
	void FixedUpdate () {
		if(myBool == true)
		{
			if(me == "LB")
			{
				SEESAW.transform.Rotate(Vector3.back*-rot);
			}
			else
			{
				SEESAW.transform.Rotate(Vector3.back*rot);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			myBool = true;
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			myBool = false;
			StartCoroutine ("NormalizePositions");
		}
	}
	IEnumerator NormalizePositions()
	{
		// rotation.z is a quaternion component, not an angle. The seesaw is only returned when it
		// lies between -0.7 and 0.7. Each 0.025-second step stops once z crosses zero, so it can
		// overshoot by one step.
		if(SEESAW.transform.rotation.z<0)
		{
			if(SEESAW.transform.rotation.z>-.7f)
			{
				while(SEESAW.transform.rotation.z<0)
				{
					yield return new WaitForSeconds (0.025f);
					SEESAW.transform.Rotate(Vector3.back*-rot);
				}
			}
		}
		
		if(SEESAW.transform.rotation.z>0)
		{
			if(SEESAW.transform.rotation.z<.7f)
			{
				while(SEESAW.transform.rotation.z>0)
				{
					yield return new WaitForSeconds (0.025f);
					SEESAW.transform.Rotate(Vector3.back*rot);
				}
			}
		}


	}
}
