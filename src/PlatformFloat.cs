/*
 * Moves a platform back and forth horizontally forever. Awake snaps it to a size-dependent x,
 * keeps its y and picks the travel distance. Start picks a random time per leg and starts a
 * coroutine that moves right, waits, moves back, waits and then restarts itself.
 */
using UnityEngine;
using System.Collections;
using System;

public class PlatformFloat : MonoBehaviour {
	
	public float MoveTime;
	public float WaitTime;
	public string  Size ;
	float MyX;
	float MyY;
	float MoveDim;
	public string Placed;
	
	void Awake()
	{
		if(Size == "BIG")
		{
			MyX = 3.6f;
			MyY = -7.5f;
			MoveDim = 4.7f;
			MyY = gameObject.transform.localPosition.y;
			gameObject.transform.localPosition = new Vector2(MyX , MyY);
		}
		else if(Size == "SMALL")
		{
			MyX = 3.1f;
			MyY = -7.5f;
			MoveDim = 5.6f;
			MyY = gameObject.transform.localPosition.y;
			gameObject.transform.localPosition = new Vector2(MyX , MyY);
		}
	}
	
	// Use this for initialization
	void Start () {
		if(Size == "BIG")
		{
			// The int overload of Range excludes the upper bound, so big platforms take 3 to 6
			// whole seconds per leg.
			MoveTime = UnityEngine.Random.Range ( 3 , 7);
		}
		if(Size == "SMALL" )
		{
			if(!string.IsNullOrEmpty(Placed))
			{
				MoveTime = UnityEngine.Random.Range ( 4 , 8);
			}
			else
			{
				MoveTime = UnityEngine.Random.Range ( 2 , 6);
			}
		}
		
			StartCoroutine("MovePlatForm");
	}
	
	
	IEnumerator MovePlatForm(){
		
		iTween.MoveBy(gameObject,new Vector2(MoveDim ,0),MoveTime);
		yield return new WaitForSeconds(MoveTime);
		iTween.MoveBy(gameObject,new Vector2(-MoveDim ,0),MoveTime);
		yield return new WaitForSeconds(MoveTime);
		StartCoroutine("MovePlatForm");
	}
	
}
