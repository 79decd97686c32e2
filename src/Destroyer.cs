/*
 * When a collider whose name contains GS leaves this trigger, its parent is destroyed. Before
 * that, parents named 33PD to 36PD report achievements 4 to 7 unless
 * UpdateCoinScore.DoNotUpdateScore is set. The GS collider must have a parent.
 */
using UnityEngine;



public class Destroyer : MonoBehaviour {

	public static bool GameOn = false;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerExit(Collider other) 
	{
		if(other.name.Contains("GS"))
		{
			if(other.gameObject.transform.parent.gameObject.name.Contains ("33PD") && !UpdateCoinScore.DoNotUpdateScore)
			{
				GPS.ReportAchivement(4);

			}
			if(other.gameObject.transform.parent.gameObject.name.Contains ("34PD")&& !UpdateCoinScore.DoNotUpdateScore)
			{
				GPS.ReportAchivement(5);
				
			}
			if(other.gameObject.transform.parent.gameObject.name.Contains ("35PD")&& !UpdateCoinScore.DoNotUpdateScore)
			{
				GPS.ReportAchivement(6);
				
			}
			if(other.gameObject.transform.parent.gameObject.name.Contains ("36PD")&& !UpdateCoinScore.DoNotUpdateScore)
			{
				GPS.ReportAchivement(7);
				
			}
			Destroy (other.gameObject.transform.parent.gameObject);
		}
	}
}
