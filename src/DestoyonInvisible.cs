using UnityEngine;

public class DestoyonInvisible : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

	public void OnBecameInvisible ()
	{
		Debug.Log ("Invisible............");
		
	}
}
