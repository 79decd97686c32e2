/*
 * Opens the platform leaderboard or the achievements screen when the device reports network
 * access, and otherwise shows the NoInternet panel. A click uses the Me code and logs "Home";
 * ShowBoard takes the same codes from a UI call and logs "GameOver".
 */
using UnityEngine;

public class gAMECENTERbUTTON : MonoBehaviour {
	
	public GameObject NoInternet;
	/// <summary>
	/// "L" means leaderboard and "A" means achievements; any other value makes a click only check
	/// the network.
	/// </summary>
	public string Me=string.Empty;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown() {
		if(Application.internetReachability!= NetworkReachability.NotReachable)
		{
			Debug.Log("OnMouseDown");
			if(Me=="L")
			{
				GAHelper.LogEvent("GPS","Leaderbord","Home");
				GPS.ShowLeaderBoard();
			}
			else if(Me=="A")
			{
				GAHelper.LogEvent("GPS","Achivement","Home");
				GPS.ShowAchiveMentBoard();
			}
		}
		else
		{
			NoInternet.SetActive(true);
		}
	}	
	
	/// <summary>
	/// Reached from UI events with the board code as the argument, unlike the click handler, which
	/// reads Me.
	/// </summary>
	public void ShowBoard(string board)
	{
		if(Application.internetReachability!= NetworkReachability.NotReachable)
		{
			if(board=="L")
			{
				GAHelper.LogEvent("GPS","Leaderbord","GameOver");
				GPS.ShowLeaderBoard();
			}
			else if(board=="A")
			{
				GAHelper.LogEvent("GPS","Achivement","GameOver");
				GPS.ShowAchiveMentBoard();
			}
		}
		else
		{
			NoInternet.SetActive(true);
		}
	}
}
