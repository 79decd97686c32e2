/*
 * Blinks this object by toggling its renderer every half second, starting half a second after
 * Start.
 */
using UnityEngine;

public class PipeLight : MonoBehaviour {

	// Use this for initialization
	void Start () {
		InvokeRepeating("LightBlink", 0.5f, 0.5f);
	}
	void LightBlink()
	{
		if(gameObject.renderer.enabled)
		{
			gameObject.renderer.enabled = false;
		}
		else
		{
			gameObject.renderer.enabled = true;
		}
	}
}
