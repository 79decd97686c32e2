/*
 * Reacts to drops tagged ACID hitting this object. It plays the drop's splash animation and
 * destroys that drop a quarter second later. Half a second after the hit it spawns a new drop at
 * the pipe, so the drip repeats.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcidBehave : MonoBehaviour {

	public GameObject Pipe;
	public GameObject TobeBorn;
	public bool SplashDrop;
	private AudioSource Droped;
	// Use this for initialization
	void Start () {
	
	}
	void spwnDrops()
	{
		Instantiate (TobeBorn, Pipe.transform.position, Quaternion.identity);
	
		SplashDrop = true;

    }
	IEnumerator wait(GameObject Drop)
	{
		yield return new WaitForSeconds(0.25f);
		Destroy(Drop);
	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "ACID")
		{
			Invoke ("spwnDrops",0.5f);
			coll.gameObject.GetComponent<Animator>().SetBool("SplashMe",true);
			StartCoroutine(wait (coll.gameObject));
		}
	}

}
