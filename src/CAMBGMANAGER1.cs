/*
 * When an object tagged SecBG, FirBG, Lwall or Rwall leaves this 3D trigger, it is destroyed and a
 * new copy of the matching assigned object is spawned, so scenery keeps being replaced.
 */
using UnityEngine;

public class CAMBGMANAGER1 : MonoBehaviour {
	public GameObject Bg1;
	public GameObject Bg2;
	public GameObject Lwall;
	public GameObject Rwall;
	void OnTriggerExit(Collider other) 
	{
		if(other.gameObject.tag == "SecBG")
		{
			
			Destroy (other.gameObject);
			GenBGSec();
		}
		else if(other.gameObject.tag == "FirBG")
		{
			
			Destroy (other.gameObject);
			GenBGFir();
		}
		else if(other.gameObject.tag == "Lwall")
		{
			
			Destroy (other.gameObject);
			GenLwall();
		}
		else if(other.gameObject.tag == "Rwall")
		{
			
			Destroy (other.gameObject);
			GenRwall();
		}
	}
	
	public void GenBGSec()
	{
		
		// The copy uses the source object's own position, not the destroyed object's, so every
		// replacement appears at one fixed spot.
		Instantiate (Bg2,Bg2.transform.position, Quaternion.identity);
	}
	
	public void GenBGFir()
	{
		
		Instantiate (Bg1, Bg1.transform.position, Quaternion.identity);
	}
	
	public void GenLwall()
	{
		Debug.Log ("spawnLwall");
		Instantiate (Lwall, Lwall.transform.position, Quaternion.identity);
	}
	public void GenRwall()
	{
		Debug.Log ("Rwall");
		Instantiate (Rwall, Rwall.transform.position, Quaternion.identity);
	}
}
