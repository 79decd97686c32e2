using UnityEngine;

public class donotdestroy : MonoBehaviour {
	private static donotdestroy instance;
	// Use this for initialization
	void Start () {
	}
	/// <summary>
	/// Keeps one copy across scenes. In scene 0 a new copy is always kept, and loading scene 0
	/// destroys any copy carried over.
	/// </summary>
	void Awake() {
		if (instance != null && instance != this && Application.loadedLevel!=0)
		{
			Destroy(gameObject);
			return;
		}
		else 
		{
			instance = this;
		}
		DontDestroyOnLoad(gameObject); 
	}
	void OnLevelWasLoaded(int level) {
		if(level==0)
		{
			Destroy(gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
