using UnityEngine;

public class LaserDead : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

}
