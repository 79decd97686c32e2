/*
 * Moves three antenna segments, A1 to A3, out and back in an endless iTween loop. With SIDE "LEFT"
 * they go left by OutTime and return right by Intime. With any other value they go right first and
 * then return left. Each cycle waits WaitTime after the first move and half that after the second.
 */
using UnityEngine;
using System.Collections;

public class Antena : MonoBehaviour {
	
	public GameObject A1;
	public GameObject A2;
	public GameObject A3;
	public float Intime;
	public float OutTime;
	public float WaitTime;
	public string SIDE;
	void Start () {
		StartCoroutine ("Comress");
	}
	IEnumerator Comress()
	{
		
		if (SIDE == "LEFT") {
			iTween.MoveBy (A3, new Vector2 (-2.62f, 0 ), OutTime);
			iTween.MoveBy (A2, new Vector2 (-2.03f, 0 ), OutTime);
			iTween.MoveBy (A1, new Vector2 (-1.29f, 0 ), OutTime);
			yield return new WaitForSeconds (WaitTime);
			iTween.MoveBy (A1, new Vector2 (1.29f, 0 ), Intime);
			iTween.MoveBy (A2, new Vector2 (2.03f, 0 ), Intime);
			iTween.MoveBy (A3, new Vector2 (2.62f, 0 ), Intime);
			yield return new WaitForSeconds (WaitTime/2);
		} else {
			iTween.MoveBy (A1, new Vector2 (1.29f, 0 ), Intime);
			iTween.MoveBy (A2, new Vector2 (2.03f, 0 ), Intime);
			iTween.MoveBy (A3, new Vector2 (2.62f, 0 ), Intime);
			yield return new WaitForSeconds (WaitTime);
			iTween.MoveBy (A3, new Vector2 (-2.62f, 0 ), OutTime);
			iTween.MoveBy (A2, new Vector2 (-2.03f, 0 ), OutTime);
			iTween.MoveBy (A1, new Vector2 (-1.29f, 0 ), OutTime);
			yield return new WaitForSeconds (WaitTime/2);
		}

		// Each pair of moves cancels out (A3 goes −2.62 then +2.62), so the segments end a cycle
		// where they began before the coroutine restarts itself by name.
		StartCoroutine ("Comress");
	}
}
