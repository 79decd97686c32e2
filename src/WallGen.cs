/*
 * Each time any 2D collider leaves this trigger, whatever its tag, a new copy of Wall is placed at
 * the prefab's own stored position.
 */
using UnityEngine;

public class WallGen : MonoBehaviour {
	public GameObject Wall;
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag.Contains("wall"))
		{
			
		}
		Instantiate(Wall,Wall.transform.position,Quaternion.identity);
	}
}
