/*
 * Keeps one instance across scene loads and destroys it when scene 0 loads; in scene 0 a new copy
 * always becomes the instance.
 */
using UnityEngine;

public class DND : MonoBehaviour {
	static DND instance;
	// Use this for initialization
	void Start () {
	
	}
	void Awake(){
		if (instance != null && Application.loadedLevel != 0) {
						Destroy (gameObject);
						return;
				} else {
						instance = this;
						DontDestroyOnLoad (gameObject);
				}
		}
	void OnLevelWasLoaded(int level){
		if (level == 0) {//0 is main menu
			Destroy(gameObject);
			
		}

	}
}
