/*
 * Moves the platform up and then back down forever, one leg every 1.5 seconds, using
 * iTween.MoveBy. Platform number 1 travels 0.8 units and any other travels 2 units. UP records
 * which leg comes next.
 */
using UnityEngine;
using System.Collections;

public class TiltingPF : MonoBehaviour {

	public int PFNO;
	bool UP;
	// Use this for initialization
	void Start () {
		StartCoroutine("MovePF");
	}
	
	void OnCollisionExit2D(Collision2D coll) {
		if(coll.gameObject.tag =="Player"){
		}
	}
	
	 IEnumerator MovePF()
	{
		if(!UP)
		{
			if(PFNO == 1)
			{
				iTween.MoveBy(gameObject, new Vector2(0,0.8f), 1.5f);
			}
			else
			{
				iTween.MoveBy(gameObject, new Vector2(0,2), 1.5f);
			}
			yield return new WaitForSeconds(1.5f);
			UP=true;
		}
		else if(UP)
		{
			if(PFNO == 1)
			{
				iTween.MoveBy(gameObject, new Vector2(0,-0.8f), 1.5f);
			}
			else
			{
				iTween.MoveBy(gameObject, new Vector2(0,-2), 1.5f);
			}
			yield return new WaitForSeconds(1.5f);
			UP=false;
		}
		// Each cycle starts a fresh copy of itself by name, so the motion keeps repeating while
		// the object is active.
		StartCoroutine("MovePF");
		yield return null;
	}
}
