using UnityEngine;

public class GamePlayButtons : MonoBehaviour {

	// -1 while the left arrow is held, 1 while the right one is, 0 otherwise.
	public static float Hvale;
	public string Side;

	void OnMouseDown()
	{
		if(Side == "LEFT")
		{
			Hvale = -1;
		}
		else if(Side == "RIGHT")
		{
			Hvale = 1;
		}
	}

	void OnMouseUp()
	{
		Hvale = 0;
	}
}
