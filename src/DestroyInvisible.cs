using UnityEngine;

public class DestroyInvisible : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnBecameInvisible ()
	{
		Debug.Log ("Invisible............");
			Destroy(gameObject);
	}
}
