/*
 * Picks and spawns the next level piece for one side of the play area. It alternates random hazard
 * prefabs with short runs of random support prefabs. Start fills fixed prefab tables from the
 * inspector fields and sets the starting phase from MySide. Each time a collider leaves this
 * object's trigger, NextElement picks a prefab and advances the phase, and the handler
 * instantiates that prefab 8 units below this object. The phase lives in DistructiveSpwn and
 * SupportiveCount, so NextElement must run only after Start.
 */
using UnityEngine;

public class GameController2 : MonoBehaviour {

	public static string LastElem;
	
	public GameObject StaticPlatform;
	public GameObject MovingPlatformBig;
	public GameObject MovingPlatformSmall;
	public GameObject Compressor;
	public GameObject Wheel;
	public GameObject seesaw1;
	public GameObject seesaw2;
	public GameObject seesaw3;
	public GameObject Acid;
	public GameObject Blade;
	public GameObject Chain;
	public GameObject BladeChain;
	public GameObject FireGun;
	public GameObject Lesargun;
	public GameObject Lift; 
	public GameObject BonusLevel1 , BonusLevel2 , BonusLevel3;
	public GameObject Group1 , Group2 , Group3 , Group4;
	GameObject[] Bonus = new GameObject[3];

	public string  MySide;
	
	/// <summary>
	/// Chain appears in this table and also in the hazard table, so it can be drawn in either
	/// phase.
	/// </summary>
	GameObject[] SupportiveElement = new GameObject[8];
	GameObject[] DistructiveElement = new GameObject[10];
	
	public bool DistructiveSpwn;
	
	GameObject Spawning ;
	
	int SupportiveCount;
	
	void Start()
	{
		if(MySide == "RIGHT")
		{
			// The right side starts on supports with SupportiveCount at 0. Its first run is three
			// supports (the count goes 0, 1, 2, then resets) before the first hazard, and later
			// runs are two.
			DistructiveSpwn = false;
		}
		else
		{
			DistructiveSpwn = true;
			// The left side opens with a hazard. Starting SupportiveCount at 1 matches the value
			// left after each reset, so the sequence is hazard, support, support, hazard, and so
			// on.
			SupportiveCount = 1;
		}
	
		Spawning = StaticPlatform;
		
		SupportiveElement[0] = StaticPlatform;
		SupportiveElement[1] = MovingPlatformBig;
		SupportiveElement[2] = MovingPlatformSmall;
		SupportiveElement[3] = seesaw1;
		SupportiveElement[4] = seesaw2;
		SupportiveElement[5] = seesaw3;
		SupportiveElement[6] = Wheel;
		SupportiveElement[7] = Chain;

		DistructiveElement[0] = FireGun;
		DistructiveElement[1] = Compressor;
		DistructiveElement[2] = BladeChain;
		DistructiveElement[3] = Blade;
		DistructiveElement[4] = Acid;
		DistructiveElement[5] = Chain;
		DistructiveElement[6] = Group1;
		DistructiveElement[7] = Group2;
		DistructiveElement[8] = Group3;
		DistructiveElement[9] = Group4;
		
		Bonus[0] = BonusLevel1;
		Bonus[1] = BonusLevel2;
		Bonus[2] = BonusLevel3;
	}

	public GameObject NextElement()
	{
		//Logic for generation of next element
		Spawning = StaticPlatform;
		if(DistructiveSpwn)
		{
			// The int overload of Random.Range excludes the upper bound, so 0..9 reaches all ten
			// hazard slots.
			Spawning = DistructiveElement[Random.Range(0,10)];
			DistructiveSpwn = false;
			return Spawning;
		}
		else if(!DistructiveSpwn )
		{
			// Index 0..7 covers all eight support entries.
			Spawning = SupportiveElement[Random.Range(0,8)];
			// When this support ends a run (the count is already 2), a hazard is armed for the
			// next call. The increment below then leaves the count at 1, not 0.
			if(SupportiveCount >=2)
			{
				SupportiveCount = 0;
				DistructiveSpwn = true;
			}
			SupportiveCount++;
			return Spawning;
		}		
		return Spawning;
	}
	
	//spawn element on trigger exit
	void OnTriggerExit2D(Collider2D other) {
		// NextElement runs first as an argument and sets Spawning, so x comes from the chosen
		// prefab's own stored position while y is 8 units below this trigger.
		Instantiate(NextElement(),new Vector2(Spawning.transform.position.x ,gameObject.transform.position.y - 8),Quaternion.identity);
	}
}
