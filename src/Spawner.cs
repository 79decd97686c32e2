/*
 * Spawns the next piece of level ahead of the player whenever a collider with the same name as
 * this object leaves its trigger. Each exit places either a random object group or, right after a
 * special group, a checkpoint, at this transform's position and rotation. GroupCounter counts
 * placed pieces, and SpawnCheckPoint carries the "checkpoint next" decision from one exit to the
 * next.
 */
using UnityEngine;


public class Spawner : MonoBehaviour {

    public GameObject GS;
	public GameObject[] Groups;
	public GameObject[] CheckPoint;
	
	int GroupIndex;
	bool SpawnCheckPoint;
	
	/// <summary>
	/// Counts ordinary groups and checkpoints placed so far; every eighth count picks a special
	/// group instead.
	/// </summary>
	int GroupCounter;
	
    void Start()
    {
        // The screen stays lit while playing.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

	void  OnTriggerExit(Collider other) {		
		if(other.name==gameObject.name)
		{
			
			Debug.Log("TriggerExit "+other.name+" "+GroupCounter);
			if(!SpawnCheckPoint)
			{
				
				SpawnObjectGroup();
			}
			else if(SpawnCheckPoint)
			{
				SpawnCheckPointfun();
			}
			
		}
	}
	
	/// <summary>
	/// Random.Range with ints excludes its maximum, so rand is 1, 2 or 3 and picks CheckPoint[0] to
	/// CheckPoint[2]; CheckPoint needs at least three entries.
	/// </summary>
	void SpawnCheckPointfun(){
		int rand=Random.Range(1,4);
		switch(rand)
		{
		case 1:
			Instantiate(CheckPoint[rand-1],transform.position,transform.rotation);
			break;
		case 2:
			Instantiate(CheckPoint[rand-1],transform.position,transform.rotation);
			break;
		case 3:
			Instantiate(CheckPoint[rand-1],transform.position,transform.rotation);
			break;
		case 4:
			Instantiate(CheckPoint[rand-1],transform.position,transform.rotation);
			break;
		}
		GroupCounter++;
		SpawnCheckPoint=false;
	}
	/// <summary>
	/// Rolls an index from 0 to 34, so Groups needs at least 35 entries; indices 1, 12, 18 and 29
	/// are kept for the special turn and are rerolled by recursion, as are null entries.
	/// </summary>
	void SpawnObjectGroup(){
			GroupIndex=Random.Range(0,35);
			
			if(GroupIndex != 1 && GroupIndex != 12 && GroupIndex != 18 && GroupIndex !=29 )
			{
				
				// Example: after eight placements GroupCounter is 8, so one of the four special
				// groups is placed and the flag is set; the next exit places a checkpoint, which
				// brings the counter to 9. This branch does not increment the counter itself.
				if(GroupCounter%8==0 && GroupCounter!=0)
				{
					int t=Random.Range(1,5);
					switch(t)
					{
					case 1:
						Instantiate(Groups[1],transform.position,transform.rotation);
						break;
					case 2:
						Instantiate(Groups[12],transform.position,transform.rotation);
						break;
					case 3:
						Instantiate(Groups[18],transform.position,transform.rotation);
						break;
					case 4:
						Instantiate(Groups[29],transform.position,transform.rotation);
						break;
					}
					SpawnCheckPoint=true;
				}
				else if(Groups[GroupIndex]!=null)
				{
					if(GroupIndex != 5 || GroupIndex !=9 || GroupIndex !=14 || GroupIndex !=17 || GroupIndex !=26)
					{
					Instantiate(Groups[GroupIndex],transform.position,transform.rotation);
					}
					else
					{
					}
					
					GroupCounter++;
				}
				else{
					SpawnObjectGroup();
				}
				
			}
			else{
				SpawnObjectGroup();
			}
	}
	
	void  OnCollisionExit(Collision collisionInfo) {
	}
}
