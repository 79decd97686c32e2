/*
 * Keeps the run's score and coin display alive across scene loads and drives the game-over flow.
 * While the ball is alive, FixedUpdate adds elapsed time to the static ScoreSeconds and mirrors
 * it, the coin count and the best score into the UI texts. When BallMovement.GameOverBool turns
 * true, it stores a new best score, reports it to the leaderboard, fades the screen and shows the
 * save-me offer; if nothing is chosen within 3.25 seconds, SaveMeOff shows the game-over screen
 * with an interstitial and a score-band analytics event. Saving by coins or by rewarded video
 * reloads scene 3 without clearing ScoreSeconds, so the score carries on. It also stores the tilt
 * or tap control choice in PlayerPrefs "Control".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class UpdateCoinScore : MonoBehaviour {
	public static int LastScore;
	public Text Score;
	public Text Coins;
	public Text ScoreGo;
	public Text CoinsGo;
	public Text BestScore;
	public int RequiredCoins;
    public GameObject ControllSelected;
		public GameObject SaveMeScene,GameOverScene,NotEnoughCoinsScene;
		public Image FadePlate;	
	float BestScoreF;
	public BallMovement MetalBall;
	
	public GameObject BallselectScreen;
	public GameObject BallInappSceen;
	
	public CanvasManager CM;
	public AdManager adMan; 
	/// <summary>
	/// Static, so it survives scene reloads; only Start sets it back to zero, which lets a save-me
	/// reload continue counting from the old score.
	/// </summary>
	public static float ScoreSeconds;
	/// <summary>
	/// True means tilt control and false means tap, matching CanvasManager.Cont.
	/// </summary>
	public static bool Cont;
	public GameObject BTNS;
	public GameObject Tap,Tilt;
	

	/// <summary>
	/// Lets the game-over sequence start only once per death; it is reset on every scene load and
	/// on both save-me paths.
	/// </summary>
	bool Once = true;

	/// <summary>
	/// When true the score stops counting but the texts still refresh; scene 2 sets it and any
	/// scene other than 0, 1 or 2 clears it.
	/// </summary>
	public static bool DoNotUpdateScore;
	
	
	public void FbShare()
	{
		GAHelper.LogEvent("Miscellaneous","Share","Facebook");
	}
	public void TweetShare()
	{
		GAHelper.LogEvent("Miscellaneous","Share","Twitter");
	}
	
	
		public void SelectBall()
	{
		CM.UpdateButton();
		BallselectScreen.SetActive(true);
		GAHelper.LogEvent("Miscellaneous","Super Balls Button","Game Over");
	}
	
	public void InappScene()
	{
		GAHelper.LogEvent("Miscellaneous","Get Coins","Game Over");
		AdManager.AdFrom="GetCoins";
		BallInappSceen.SetActive(true);
	}
	
	public void BallDeadth()
	{

	}

    public void ClosCont()
    {
        ControllSelected.SetActive(false);        
    }
    public void OpenCont()
    {
        ControllSelected.SetActive(true );
    }
	/// <summary>
	/// Stores Control 0 for tilt. Setting "TUT" makes later choices log as made from the pause
	/// screen rather than from the first popup.
	/// </summary>
	public void TiltSelect()
	{
		Cont=true;
		if(!PlayerPrefs.HasKey("TUT"))
		{
			GAHelper.LogEvent("Control","Tilt Control","PopUp");
		}
		else
		{
			GAHelper.LogEvent("Control","Tilt Control","Pause");
		}
		
		
		CanvasManager.Cont=true;
		PlayerPrefs.SetInt("Control" , 0);
		PlayerPrefs.SetString("TUT","True");
		Tap.SetActive(false);
		Tilt.SetActive(true);
		
	}
	/// <summary>
	/// Stores Control 1 for tap, mirroring TiltSelect.
	/// </summary>
	public void TapSelect()
	{
		
		if(!PlayerPrefs.HasKey("TUT"))
		{
			GAHelper.LogEvent("Control","Tap Control","PopUp");
		}
		else
		{
			GAHelper.LogEvent("Control","Tap Control","Pause");
		}
		Debug.Log("infun Tap");
		Cont=false;
		CanvasManager.Cont=false;
		PlayerPrefs.SetString("TUT","True");
		PlayerPrefs.SetInt("Control" , 1);
		Tap.SetActive(true);
		Tilt.SetActive(false);
		
	}
	// Use this for initialization
	void Start () {
		adMan=FindObjectOfType(typeof(AdManager))as AdManager;
		if(BTNS==null)
		{
		}
        // A missing "Control" key is treated as tilt and saved as 0.
        if (!PlayerPrefs.HasKey("Control"))
        {            
            PlayerPrefs.SetInt("Control" , 0);
			CanvasManager.Cont=true;
			Tilt.SetActive(true);
			Tap.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Control") == 0)
        {
			Tilt.SetActive(true);
			Tap.SetActive(false);
            CanvasManager.Cont = true;
        }
        else
        {
			Tilt.SetActive(false);
			Tap.SetActive(true);
            CanvasManager.Cont = false;            
        }
		DoNotUpdateScore=false;
		if(!PlayerPrefs.HasKey("BestScore"))
		{
			PlayerPrefs.SetFloat("BestScore",0);
		}
		ScoreSeconds=0;
	}
	
	/// <summary>
	/// Clears the game-over flags on every load. Returning to scene 0 destroys this persistent
	/// object; scene 1 leaves DoNotUpdateScore unchanged.
	/// </summary>
	void OnLevelWasLoaded(int level) 
	{
		Once=true;
		Debug.Log("Level "+level);
		BallMovement.GameOverBool=false;
		GameMan.SaveTimeOver=false;
		if(level==2)
		{
			adMan=FindObjectOfType(typeof(AdManager))as AdManager;
			DoNotUpdateScore=true;
			if(BTNS==null)
			{
			}
		}
		else if(level==0)
		{
			Destroy(this.gameObject);
		}
		else if(level==1)
		{
			adMan=FindObjectOfType(typeof(AdManager))as AdManager;
		}
		else
		{
			DoNotUpdateScore=false;
		}
	}
	
	/// <summary>
	/// Keeps the first instance across scene loads and destroys any later copy, so scenes that also
	/// contain this object do not get two score keepers.
	/// </summary>
	void Awake () {
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		else
		{
			instance = this;
		}
		DontDestroyOnLoad(gameObject); 
	}
	private static UpdateCoinScore instance = null;
	public void RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.renvenor.mysteryfactory");
		GAHelper.LogEvent("Miscellaneous","Rate Us","Game Over");
	}
	/// <summary>
	/// Costs 5 coins, for example 12 becomes 7, and cancels the pending SaveMeOff before reloading
	/// scene 3 so the game-over screen does not appear. With too few coins it shows the notice and
	/// schedules SaveMeOff after 1.5 seconds.
	/// </summary>
	public void SaveMeCoins()
	{
		if(PlayerPrefs.GetInt("MyCoins")>= 5)
		{
			
			PlayerPrefs.SetInt("MyCoins",PlayerPrefs.GetInt("MyCoins")-5);
			CancelInvoke("SaveMeOff");
			GAHelper.LogEvent("Miscellaneous","Use Coins","SaveMe");
			SaveMeScene.SetActive(false);
			BallMovement.GameOverBool=false;
			FadePlate.gameObject.SetActive(false);
			Once=true;
			Application.LoadLevel(3);
		}
		else
		{
			NotEnoughCoinsScene.SetActive(true);
			SaveMeScene.SetActive(false);
			Invoke("SaveMeOff",1.5f);
		}
	}
	/// <summary>
	/// StopAllCoroutines halts the screen fade; scene 3 is loaded right after the rewarded ad is
	/// requested, without waiting for it to finish.
	/// </summary>
	public void SaveMeVidio()
	{
		StopAllCoroutines();
		AdManager.AdFrom="SaveMe";
		adMan.ShowAd("rewardedVideo");
		CancelInvoke("SaveMeOff");
		GAHelper.LogEvent("Rewarded Vidio","Watch Ad","SaveMe");
		SaveMeScene.SetActive(false);
		BallMovement.GameOverBool=false;
		FadePlate.gameObject.SetActive(false);
		GameMan.SaveTimeOver=false;
		Once=true;
		Application.LoadLevel(3);
	}
	
	/// <summary>
	/// Buckets the rounded score for analytics; for example 137.6 rounds to 138 and is logged as
	/// "131-150". Rounded values are whole numbers, so the bands cover every score.
	/// </summary>
	void SaveMeOff()
	{
		if(NotEnoughCoinsScene.activeSelf){NotEnoughCoinsScene.SetActive(false);}
		AdManager.ShowInterAd();
		SaveMeScene.SetActive(false);
		FadePlate.gameObject.SetActive(false);
		BallMovement.GameOverBool=false;
		if(Mathf.Round(ScoreSeconds)<=30)
		{
			GAHelper.LogEvent("Final Score","Score","0-30");
		}
		else if(Mathf.Round(ScoreSeconds)>30 && Mathf.Round(ScoreSeconds)<=50)
		{
			GAHelper.LogEvent("Final Score","Score","31-50");
		}
		else if(Mathf.Round(ScoreSeconds)>50 && Mathf.Round(ScoreSeconds)<=80)
		{
			GAHelper.LogEvent("Final Score","Score","51-80");
		}
		else if(Mathf.Round(ScoreSeconds)>80 && Mathf.Round(ScoreSeconds)<=100)
		{
			GAHelper.LogEvent("Final Score","Score","81-100");
		}
		else if(Mathf.Round(ScoreSeconds)>100 && Mathf.Round(ScoreSeconds)<=130)
		{
			GAHelper.LogEvent("Final Score","Score","101-130");
		}
		else if(Mathf.Round(ScoreSeconds)>130 && Mathf.Round(ScoreSeconds)<=150)
		{
			GAHelper.LogEvent("Final Score","Score","131-150");
		}
		else if(Mathf.Round(ScoreSeconds)>150 && Mathf.Round(ScoreSeconds)<=180)
		{
			GAHelper.LogEvent("Final Score","Score","151-180");
		}
		else if(Mathf.Round(ScoreSeconds)>180 && Mathf.Round(ScoreSeconds)<=200)
		{
			GAHelper.LogEvent("Final Score","Score","181-200");
		}
		else if(Mathf.Round(ScoreSeconds)>200 && Mathf.Round(ScoreSeconds)<=230)
		{
			GAHelper.LogEvent("Final Score","Score","201-230");
		}
		else if(Mathf.Round(ScoreSeconds)>230 && Mathf.Round(ScoreSeconds)<=250)
		{
			GAHelper.LogEvent("Final Score","Score","231-250");
		}
		else if(Mathf.Round(ScoreSeconds)>=251)
		{
			GAHelper.LogEvent("Final Score","Score","251 <");
		}
		
		
		GameOverScene.SetActive(true);
	}
	
	
	
	
	/// <summary>
	/// Each frame moves alpha part of the way toward 1 by the growing t, so the fade speeds up and
	/// reaches full opacity when t hits 1, after about aTime seconds. new Color() starts black, so
	/// the plate fades in as black.
	/// </summary>
	public IEnumerator fadeInScreen(float aTime)
	{
		FadePlate.gameObject.SetActive(true);
		Color alpha;
		alpha = new Color();
		alpha.a = this.FadePlate.color.a;
		float t = 0.0f;
		while(t < 1.0f)
		{
			alpha.a = Mathf.Lerp(alpha.a, 1f, t);
			FadePlate.color = alpha;
			yield return null;
			t += Time.deltaTime / aTime;
		}
		yield return null;
	}
	
	
	/// <summary>
	/// Time.deltaTime inside FixedUpdate gives the fixed step, so the score grows by real seconds.
	/// After a game over the best-score check repeats every step, but once the best is saved the
	/// comparison fails; for example, best 40 and score 41.6 report and save 42 once.
	/// </summary>
	void FixedUpdate () {
		
		if(!BallMovement.GameOverBool)
		{
			if(!DoNotUpdateScore)
			{
				ScoreSeconds+=Time.deltaTime;
			}
			Score.text=""+Mathf.Round(ScoreSeconds);
			Coins.text=""+PlayerPrefs.GetInt("MyCoins");
		
			ScoreGo.text=""+Mathf.Round(ScoreSeconds);
			CoinsGo.text=""+PlayerPrefs.GetInt("MyCoins");
			
			BestScore.text=""+Mathf.Round(PlayerPrefs.GetFloat("BestScore"));
		}
		else
		{
			DoNotUpdateScore=true;
			BestScoreF=PlayerPrefs.GetFloat("BestScore");
			if(BestScoreF<Mathf.Round(ScoreSeconds))
			{
				GPS.ReportLeaderBoard((int)Mathf.Round(ScoreSeconds));
				PlayerPrefs.SetFloat("BestScore",Mathf.Round(ScoreSeconds));
			}
			BestScore.text=""+Mathf.Round(PlayerPrefs.GetFloat("BestScore"));
		}
		
		// Once makes the fade, the save-me panel and the 3.25 second timeout start a single time
		// per death.
		if(BallMovement.GameOverBool)
		{
			DoNotUpdateScore=true;
			if(Once)
			{
				StartCoroutine(fadeInScreen(2));
				SaveMeScene.SetActive(true);
				Once=false;
				Invoke("SaveMeOff",3.25f);
			}
		}
	}
	
	
}
