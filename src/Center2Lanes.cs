/*
 * Moves the object to one of two x positions when it starts, and destroys it once it is five units
 * behind the Player.
 */
using UnityEngine;

[System.Serializable]
public class Center2Lanes : MonoBehaviour
{
public int xRange = 1;
public Transform main;

	public void Start () 
	{
	main = GameObject.Find("Player").transform;
	// The upper bound is exclusive, so this gives 1 to 9, and five of the nine values pick -0.42.
	xRange = Random.Range(1, 10);
	
		if(xRange <= 5) 
	    {
		float posBack = -0.42f;
		Vector3 pos = transform.position;
		pos.x = posBack;
		transform.position = pos;
	    }
		
		if(xRange >= 6) 
		{
	    float posBack02 = 0.19f;
		Vector3 pos02 = transform.position;
		pos02.x = posBack02;
		transform.position = pos02;
		}
	}
	
public void Update ()
{
	if(transform.position.z <= main.transform.position.z - 5)
	{
	Destroy(gameObject);
	}
}
}
