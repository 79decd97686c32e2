using UnityEngine;

public class DropSound : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "BASE" || coll.gameObject.tag == "ELEMENT")
		{
			if(PlayerPrefs.GetString ("Sound")=="True")
			{
			audio.Play();
			}
		}	
	}
}
