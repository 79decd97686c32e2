/*
 * Destroys its object 0.05 s after any collision, overwriting the Inspector lifetime.
 */
using UnityEngine;

public class DestroyByContacts : MonoBehaviour {
	public float lifetime;
	void OnCollisionEnter2D(Collision2D coll)
	{
		lifetime=0.05f;
		Destroy (gameObject,lifetime);
	}
	
}
