using UnityEngine;

public class PistonComressor : MonoBehaviour {

	// True while the ball is inside the zone between the pistons.
	public static bool IsTriggered;

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Player")
		{
			IsTriggered = true;
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if(other.tag == "Player")
		{
			IsTriggered = false;
		}
	}
}
