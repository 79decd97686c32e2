/*
 * Acts as a conveyor. While a Player-tagged object touches it, each physics step moves that object
 * 0.025 units right for "R" or left for "L" by setting its position directly. At a 0.02 s fixed
 * step that is 1.25 units per second.
 */
using UnityEngine;

public class Chain : MonoBehaviour {
	public bool Onchain;
	public GameObject MyBall;
	public string Direction;
	void Start () {
	
	}
	
	void FixedUpdate ()
	{
		if(Onchain == true)
		{
			if(Direction =="R")
			{
				MyBall.transform.position = new Vector2(MyBall.transform.position.x +.025f,MyBall.transform.position.y);
			}
			if (Direction =="L")
			{
				MyBall.transform.position = new Vector2(MyBall.transform.position.x -.025f,MyBall.transform.position.y);
			}
		}
	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			MyBall = coll.gameObject;
			Onchain = true;
		}
	}
	void OnCollisionExit2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			
			Onchain = false;
		}
	}
}
