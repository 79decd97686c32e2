/*
 * Moves this object upward each physics step while Indication.StartScrolling is set, or always in
 * scene 0. Start picks the base step from the object's tag and the scene. MoveSpeed stores that
 * step, so while LIFTmoveMent.Lifted is true the step is multiplied by 8 once and then restored
 * when the lift ends.
 */
using UnityEngine;

public class FrontScroler : MonoBehaviour 
{
	public float MoveSpeed;
	public float Speed;
	private bool once = true;
	// Use this for initialization
	void Awake () 
	{
		Speed = .02f;
		once = true;
		MoveSpeed = Speed;
	}
	void Start () 
	{
		if(gameObject.tag == "FirBG")
		{
			if(Application.loadedLevel!=0)
			{
				Speed = .004f;
				MoveSpeed = .004f;
			}
			else
			{
				Speed = .022f;
				MoveSpeed = .022f;
			}
		}
		else if(gameObject.tag == "SecBG")
		{
			// In scene 0, SecBG keeps the 0.02 set in Awake.
			if(Application.loadedLevel!=0)
			{
				Speed = .01f;
				MoveSpeed = .01f;
			}
		}
		else
		{
			Speed = 0.03f;
			MoveSpeed = 0.03f;
		}

		once = true;
		MoveSpeed = Speed;
	}
	
	void FixedUpdate ()
	{
		if(LIFTmoveMent.Lifted == true && once == true)
		{
			once = false;
			Speed = Speed*8;
		}
		else if(LIFTmoveMent.Lifted == false )
		{
			once = true;
			Speed = MoveSpeed;
		}
		if(Indication.StartScrolling ==true)
		{
			transform.position +=new Vector3(0,Speed,0);
		}
		else if(Application.loadedLevel == 0)
		{
			transform.position +=new Vector3(0,Speed,0);
		}
	}


}
