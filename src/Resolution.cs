/*
 * Letterboxes or pillarboxes this object's camera so the visible area keeps a 320:568 portrait
 * aspect.
 */
using UnityEngine;

public class Resolution : MonoBehaviour {
	public 	float targetaspect;
	public 	float windowaspect;
	public  float scaleheight;
	public bool entered;
	


	// Use this for initialization
	void Start () 
	{
	targetaspect=320f/568f;
	
	changeres();
	}
	public  void changeres()
	{
    
	windowaspect = (float)Screen.width / Screen.height;

	// For example, 1080x1920 gives 0.5625/0.5634 ≈ 0.998, which is under 1, so the viewport keeps
	// full width at 99.8% height and is centred vertically. Wider screens narrow the width
	// instead, and exactly 1 leaves the rect unchanged.
	float scalewidth = windowaspect / targetaspect;

	Camera camera = GetComponent<Camera>();

	if (scalewidth < 1.0f)
	{
	Rect rect = camera.rect;

	rect.width = 1.0f;
	rect.height = scalewidth;
	rect.x = 0;
	rect.y = (1.0f - scalewidth) / 2.0f;

	camera.rect = rect;
	}
	else if (scalewidth > 1.0f)
	{
	 scaleheight = 1.0f / scalewidth;

	Rect rect = camera.rect;

	rect.width = scaleheight;
	rect.height = 1.0f;
	rect.x = (1.0f - scaleheight) / 2.0f;
	rect.y = 0;

	camera.rect = rect;
	}
	}
	

}
