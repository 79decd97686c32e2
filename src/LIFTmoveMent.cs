using UnityEngine;

public class LIFTmoveMent : MonoBehaviour {

	// True while the ball rides the lift.
	public static bool Lifted;

	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			Lifted = true;
		}
	}

	void OnCollisionExit2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			Lifted = false;
		}
	}
}
