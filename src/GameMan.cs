/*
 * Holds a fade-plate reference and a static SaveTimeOver flag; its lifecycle methods do nothing.
 */
using UnityEngine;

public class GameMan : MonoBehaviour {

	public GameObject fadePlate;
	public static bool  SaveTimeOver = false;


	// Use this for initialization
	void Start () 
	{
	}
	void Awake () 
	{
	}
	void FixedUpdate () 
	{


	}


}
