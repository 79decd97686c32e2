/*
 * Measures the screen aspect ratio and scales named scene objects to fit it, once per loaded
 * scene. Start stores width over height in the static Aspect. While isAspectSet is false,
 * FixedUpdate scales objects found by name according to the loaded scene and then sets the flag;
 * OnLevelWasLoaded clears it so the next scene is scaled too. The Running methods compare Aspect
 * with reference ratios and record a label in RunningRes.
 */
using UnityEngine;

public class ResolutionCheck : MonoBehaviour {
	
	public static 	float Aspect;
	/// <summary>
	/// Reference ratios are landscape width over height.
	/// </summary>
	public static 	float AspectTab	=1.7066667f;	//768/450 
	public static  float Aspect16x10	=1.6f;			//1280/800
	public static  float Aspect16x9	=1.7777778f;	//1280/720
	public static  float Aspect15x9	=1.6666666f;	//1200/720
	public static  float Aspect4x3		=1.3333334f;	//800/600
	public static  float Aspect3x2		=1.5f;			//480/320
	public static  float Aspect5x3		=1.6666666f;	//800/480 
	
	float Width;
	float Height;
	public string RunningRes;
	public static bool isAspectSet;
	
	float MyAspect;//my aspect ratio
	
	 
	
	
	GameObject PauseBg;
	
	GameObject datass;
	GameObject panelPause;
	GameObject TimePan;
	GameObject Pause;
	GameObject cam;
	GameObject stearing;
	GameObject stearingAr;
	GameObject padleMark; 
	GameObject BreakMark;
	GameObject damageBar;
	
	
	GameObject padletut ; 
	GameObject Breaktut;
	GameObject Steartut;
	GameObject Damagetut;
	
	GameObject pedal;
	GameObject HB;
	GameObject brake;
	
	
	GameObject time;
	public static bool doGui;
	
	void Start()
	{
		
		MyAspect = Aspect4x3;
		
		Debug.Log("my Aspect "+MyAspect);
		Width = Screen.width;
		Debug.Log("Width"+Width);
		Height = Screen.height;
		Debug.Log("height"+Height);
		
		Aspect = Width / Height;
		Debug.Log ("Screen Aspect "+Aspect);
		if(Width == 800 || Height <= 4){
			QualitySettings.masterTextureLimit = 0;
		}
	}
	
	
	void FixedUpdate()
	{
		if (isAspectSet == false)
		{
		// LevelSelection and MainMenu are matched by exact name, while the last two cases match by
		// substring and are checked in this order.
		if(Application.loadedLevelName=="LevelSelection")
		{
	
			// The scale factor is Aspect relative to 5:3. For example, 1280x720 gives
			// 1.7778/1.6667 ≈ 1.067, so the background's x scale becomes about 2.74.
			GameObject.Find("BACKGROUND").transform.localScale = new Vector3 (( Aspect/Aspect5x3)*2.57f,2.09f,1);
			GameObject.Find("SETTINGS_CAM").transform.localScale = new Vector3 (((Aspect/Aspect5x3)),((Aspect/Aspect5x3)),1);
			GameObject.Find("Levels").transform.localScale = new Vector3( ((Aspect/Aspect5x3)) , ((Aspect/Aspect5x3))  , 1 );
	
		}
		else if(Application.loadedLevelName=="MainMenu")
		{
			//Main_Resolution_Object
			GameObject.Find("MainResolutionObject").transform.localScale = new Vector3( (Aspect/Aspect5x3)   , 1  , 1 );
		}
		else if(Application.loadedLevelName.Contains("lvl"))
		{
		
			
			// Both values are rounded to two places, so a 1024x768 screen (1.33 against 1.33)
			// keeps its level layout unscaled.
			if((System.Math.Round(Aspect,	2))  ==  (System.Math.Round(Aspect4x3,2)))
			{
			}
			else
			{
				GameObject.Find("MainResolutionObject").transform.localScale = new Vector3( (Aspect/Aspect5x3)   , 1  , 1 );
			}
			
		}
		else if(Application.loadedLevelName.Contains("MYsceneRes"))
		{
			GameObject.Find("MainResolutionObject").transform.localScale = new Vector3( (Aspect/Aspect5x3)   , 1  , 1 );
		}
				
		
		// If a named object is missing, the access above throws before this line, so scaling is
		// tried again on the next fixed step.
		isAspectSet = true;
	}
	}
	
	void OnGUI()
	{
	
	}
	
	void OnLevelWasLoaded()
	{
		// isAspectSet is static, so clearing it here makes the next FixedUpdate of any
		// ResolutionCheck rescale the new scene.
		isAspectSet = false;
	}
	public bool RunningTab()
	{
		// The tablet tolerance of 0.16 accepts aspects from about 1.547 to 1.867, which also
		// covers the 16:10, 15:9 and 16:9 ratios.
		if (IsApproximately(Aspect , AspectTab ,  0.16f))
		{
			RunningRes="Tab";
			
			return true;
		}
		return false;
	}
	public bool Running16x10()
	{
		// The other checks allow ±0.02, and RunningRes keeps its previous value when a check
		// fails.
		if(Approximately(Aspect , Aspect16x10)){
			
			RunningRes = "16x10";
			return true;
		}
		return false;
	}
	
	public bool Running16x9()
	{
		if(Approximately(Aspect , Aspect16x9)){
			
			RunningRes = "16x9";
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Aspect15x9 equals Aspect5x3, so this check also matches 5:3 screens.
	/// </summary>
	public bool Running15x9()
	{
		if(Approximately(Aspect , Aspect15x9)){
			
			RunningRes = "15x9";return true;
		}
		return false;
		
	}
	
	public bool Running4x3(){
		
		if(Approximately(Aspect , Aspect4x3)){
			
			RunningRes = "4x3";
			return true;
		}
		return false;
		
	}
	public bool Running3x2()
	{		
		if(Approximately(Aspect , Aspect3x2)){
			
			RunningRes = "3x2";
			return true;
		}
		else{
			return false;
		}
	}
	private bool Approximately( float a, float b)
	{
		return IsApproximately(a, b, 0.02f);
	}
	bool IsApproximately( float a, float b, float tolerance )
	{	return  Mathf.Abs(a - b) <= tolerance;
	}
}
