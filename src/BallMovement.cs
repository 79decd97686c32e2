/*
 * Controls the player ball, keeping one instance alive across scenes. It reads the saved ball
 * index to choose its sprite, its speed and which hazards it survives. It steers by tilt or tap
 * input only while it is touching something. Hitting a blade, acid, an active compressor, a laser
 * or fire, or leaving camera view, logs a death event, sets the static GameOverBool and destroys
 * the ball. ELEMENT objects and moving platforms parent the ball so it rides them.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Screen_Boundary	
{
	public float xMin;
	public float xMax;
	public float zMin;
	public float zMax;

}


public class BallMovement : MonoBehaviour 
{
	public Screen_Boundary boundary;
	/// <summary>
	/// Holds the first ball to wake; any later copy destroys itself in Awake.
	/// </summary>
	private static BallMovement instance = null;
	public Sprite[] BallTextures;
	public SpriteRenderer BallSprite;
	public GameObject BTNS;
	public GameObject LesarDeath;
	public GameObject AcidDeath;
	public GameObject explosionFire;
	private GameObject ParentM;
	private int BallIs;
	public float speed;
	public float tilt;
	private float moveHorizontal;
	private float moveVertical;
	/// <summary>
	/// Static and shared; true while in contact with something, and it gates velocity writes so the
	/// ball cannot steer in midair.
	/// </summary>
	public static bool ground;
	public static bool GameOverBool;
	public Image FadePlate;
	private Vector2 movement;
	/// <summary>
	/// Runs on the surviving ball at every scene load. Level 0 destroys it, levels 1 to 3 place it
	/// at (0, 5.5) and any other level at (1.338, 4.62). Level 1 also clears GameOverBool.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		ground = false;
		AcidOnce = false;
		Resources.UnloadUnusedAssets ();
		if(level == 2 || level == 3 || level == 1 )
		{

			transform.position = new Vector2 (0f, 5.5f);
		}
		else if (level==0)
		{
			Destroy(gameObject); 
			
		}
		else
		{
			transform.position = new Vector2 (1.338f, 4.62f);
		}
		if(level == 1 )
		{
			GameOverBool = false;
			ground = false;
		}
	}
		
	void Awake()
	{
		
		BallIs =PlayerPrefs.GetInt("Selected Ball");
		// A duplicate brought in by a reloaded scene destroys itself here, before Start can change
		// any shared state.
		if (instance!=null && instance!=this)
		{
			Destroy(gameObject);
			return;
		}
		else
		{
			instance=this;
			DontDestroyOnLoad(gameObject);
		}
		
	}
	private bool AcidOnce;
	// Use this for initialization
	void Start ()
	{
		// BallIs indexes BallTextures directly, so the array needs an entry for every selectable
		// index. Balls 2 and 6 get 1.5× speed and ball 4 gets 1.3×, so a speed of 4 becomes 6 or
		// 5.2. On a first run with no saved key, 0 is stored and the scene's sprite and speed are
		// kept.
		BallIs =PlayerPrefs.GetInt("Selected Ball");
		Application.targetFrameRate = 60;
		Resources.UnloadUnusedAssets ();
		if(!PlayerPrefs.HasKey("Selected Ball"))
		{
			PlayerPrefs.SetInt("Selected Ball",0);
		}
		else
		{
			if(BallIs==2||BallIs==6)
			{
				speed = speed*1.5f;
			}
			if(BallIs==4)
			{
				speed = speed*1.3f;
			}
			BallSprite.sprite = BallTextures[PlayerPrefs.GetInt("Selected Ball")];

	
			

		}

		GameOverBool = false;
	}
	
	void FixedUpdate ()
	{


			if(CanvasManager.Cont)
			{
				// Tilt uses accelerometer x times 4 when CanvasManager.Cont is set; otherwise the
				// tap buttons' Hvale times 3.5 is used.
				moveHorizontal = Input.acceleration.x*4;
			}
			else
			{
				moveHorizontal = GamePlayButtons.Hvale*3.5f;
			}
			if(ground == true )
			{
				movement = new Vector2 (moveHorizontal, moveVertical);
				// moveVertical keeps its default 0, so each grounded step sets vertical velocity
				// to 0 and horizontal velocity to input times speed.
				rigidbody2D.velocity = movement * speed;
			}
		
			// Clamped every step, grounded or not: x to −3..2.7 and y to −10..10.
			rigidbody2D.position = new Vector2 (Mathf.Clamp (rigidbody2D.position.x, -3f, 2.7f),  Mathf.Clamp(rigidbody2D.position.y, -10, 10f));

	}
	
	/// <summary>
	/// Cleared by acid or laser contact; the laser branch kills only while it is still true.
	/// </summary>
	bool DoOnce = true;
	
	void OnCollisionEnter2D(Collision2D coll)
	{


		// Small moving platforms carry the ball even without the ELEMENT tag; ELEMENT objects
		// whose names contain Moving or moving are parented below.
		if(coll.gameObject.name=="moving platformSMALL L" || coll.gameObject.name=="moving platformSMALL R")
			{   
				Parent(coll .gameObject, gameObject);
			 
				
			} 
		if(coll . gameObject. tag == "ELEMENT") 
			
		{
			
			ground = true;
			ParentM = coll.gameObject;
			if(ParentM.name.Contains ("Moving")|| ParentM.name.Contains ("moving"))
				
			{
				Parent(ParentM, gameObject);		
			} 
			
		} 

		if(coll.gameObject.name.Contains ("Blade") || coll.gameObject.name.Contains ("blade"))
		{
			Debug.Log ("Blade Touched ....."+BallIs);
			// Balls 8, 11, 12 and 13 survive blades.
			if(BallIs!=8 && BallIs != 11 && BallIs != 12 && BallIs != 13)
			{
				GAHelper.LogEvent("Death", "Death By", "Blade");
				Instantiate(explosionFire, transform.position, transform.rotation);
				Debug.Log ("Blade Touched .....inside"+BallIs);
				GameOverBool = true;
				Destroy(gameObject);
			}
		}
		// Ball 7 survives acid. AcidOnce spawns the death effect only once, even if several acid
		// contacts arrive before the destroy takes effect.
		if(coll.gameObject.tag == "ACID" && BallIs != 7)
		{

			if(!AcidOnce )
			{
				GAHelper.LogEvent("Death", "Death By", "Acid");
				Instantiate (AcidDeath,transform.position, transform.rotation);
				AcidOnce = true;
				GameOverBool= true;
				Destroy (gameObject);

			}
			DoOnce = false;
		}
		if(coll.gameObject.tag == "LCP" || coll.gameObject.tag == "RCP")
		{
			// Kills only while PistonComressor.IsTriggered is true; balls 1, 11 and 13 survive.
			if(PistonComressor.IsTriggered && BallIs != 1 && BallIs != 11 && BallIs != 13)
			{
				GAHelper.LogEvent("Death", "Death By", "Compressor");
				Instantiate(explosionFire, transform.position, transform.rotation);
				GameOverBool = true;
				Destroy(gameObject);
			}
		}
		if(coll.gameObject.tag == "LAZER" && BallIs != 5 && BallIs != 10 && BallIs != 12 && BallIs != 13 && DoOnce)
		{
			GAHelper.LogEvent("Death", "Death By", "Laser");
			Instantiate (LesarDeath,transform.position, transform.rotation);
			GameOverBool = true;
			Destroy( gameObject);
			DoOnce = false;
		}
	}
	void OnCollisionStay2D(Collision2D collisionInfo)
	{

		// Any ongoing contact counts as ground, including walls or hazards.
		ground = true;


	}
	

	

	void OnCollisionExit2D (Collision2D coll)
	{
		// Leaving any collider clears ground, even while another contact remains, until the next
		// Stay call sets it again. The ball is unparented only when it leaves an ELEMENT object.
		ground = false;
		if (coll.gameObject.tag == "ELEMENT") {
			
			gameObject.transform.parent =null; 
		}
	}



	void OnTriggerEnter2D(Collider2D other)
	{
		// Balls 3 and 10 survive fire triggers.
		if(other.tag == "FIRE"&& BallIs != 3 && BallIs != 10)
		{
			GAHelper.LogEvent("Death", "Death By", "Fire");
			Instantiate(explosionFire, transform.position, transform.rotation);
			GameOverBool = true;
			Destroy(gameObject);
		}
	}


	/// <summary>
	/// Leaving the view of every camera counts as a death.
	/// </summary>
	public void OnBecameInvisible ()
	{
	
		GameOverBool = true;
		GAHelper.LogEvent("Death", "Death By", "Camera");
		Destroy(gameObject);
		Debug.Log ("Invisible............");
		
	}
	void Parent (GameObject parentOb,GameObject childOb)
		{ 
			childOb.transform.parent = parentOb.transform;
		}
}
