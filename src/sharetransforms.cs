using UnityEngine;

public class sharetransforms : MonoBehaviour {

	public  RectTransform mMYRect;

	// Use this for initialization
	void Start () {
		
		
		// Sets the scale to 1 after 2.5 seconds, revealing the object if it starts scaled to zero.
		Invoke("open",2.5f);
		
		
	}
	void open()
	{

		gameObject.transform.localScale=new Vector3(1,1,1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
