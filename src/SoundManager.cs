/*
 * Keeps one persistent sound player across scenes and plays one-shot effects only when the Sound
 * preference is the string True. Awake writes True defaults for Sound and Music when they are
 * missing. Start keeps the first instance and destroys later copies. Entering scene 1 plays or
 * pauses this object's AudioSource according to the Music preference, while Muteeee and Playme
 * pause or resume the Me source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioClip 	BG_Sound;
	public AudioClip	AcidDrop;
	public AudioClip	BallBounce;
	public AudioClip	BonusEntry ;
	public AudioClip	BonusExit;
	public AudioClip	Chain;
	public AudioClip	CheckPoint;
	public AudioClip	CoinCollection;
	public AudioClip	FireGun;
	public AudioClip	LaserGun;
	public AudioClip	Lift;
	public AudioClip	Piston1;
	public AudioClip	Piston2;
	
	public AudioSource Me;
	
	static SoundManager instance=null;
	void Start () 
	{
		if (instance != null && instance != this) {
	        Destroy (this.gameObject);
	        return;
	    } else {	       
	        DontDestroyOnLoad (this.gameObject);

	    }
		instance=this;

	}
	
	void OnLevelWasLoaded(int level)
	{
		// Only scene index 1 switches the background music on or off; other scenes leave it as it
		// is.
		if(level==1)
		{
			if(PlayerPrefs.GetString ("Music")=="True")
			{
			gameObject.audio.Play ();}
			else
			{gameObject.audio.Pause();}
		}
	}
	
	public void Muteeee()
	{
		Debug.Log("muting,a,a,a,a,a,a,a,");
		Me.Pause();
	}
	
	public void Playme()
	{
		Debug.Log("muting,a,a,a,a,a,a,a,");
		Me.Play();
	}
	
	void Awake()
	{
		// Defaults are written in Awake, before the Start and level callbacks that read these
		// keys, so sound and music are on for a first run.
		if(!PlayerPrefs.HasKey("Sound"))
			PlayerPrefs.SetString("Sound","True");
		
		
		if(!PlayerPrefs.HasKey("Music"))
			PlayerPrefs.SetString("Music","True");
		
	}

	/// <summary>
	/// BonusEntryFun, BonusExitFun and CoinFun play at this manager's position, while the other
	/// effects play at the given transform's position.
	/// </summary>
	public void BonusEntryFun(Transform Ts){
		if(PlayerPrefs.GetString ("Sound")=="True")	
		AudioSource.PlayClipAtPoint(BonusEntry, transform.position, 1);
	}
	public void BonusExitFun(Transform Ts){
		if(PlayerPrefs.GetString ("Sound")=="True")
		AudioSource.PlayClipAtPoint(BonusExit, transform.position);
	}
	public void CoinFun(Transform Ts){
		if(PlayerPrefs.GetString ("Sound")=="True"	    )							
		AudioSource.PlayClipAtPoint(CoinCollection, transform.position, 1);
		
	}
	public void Commpressor(Transform Ts){
		if(PlayerPrefs.GetString ("Sound")=="True")
		AudioSource.PlayClipAtPoint(Piston1, Ts.position );
	}
	public void Laser(Transform Ts){
		if(PlayerPrefs.GetString ("Sound")=="True")
		AudioSource.PlayClipAtPoint(LaserGun, Ts.position);
	}
	public void FireSound(Transform Ts){
		if(PlayerPrefs.GetString ("Sound")=="True")
		AudioSource.PlayClipAtPoint(FireGun, Ts.position);
	}
}
