/*
 * Gives the object a random x position and a random x mirroring on start from two separate draws,
 * then destroys it once five units behind the Player.
 */
using UnityEngine;

[System.Serializable]
public class Container03 : MonoBehaviour
{
public Transform main;
public int xRange = 1;

public void Start ()
{
	main = GameObject.Find("Player").transform;
	// From 1 to 9, values up to 5 place it at -0.15 and the rest at 0.53.
	xRange = Random.Range(1, 10);
	
		if(xRange <= 5) 
	    {
		float posBack = -0.15f;
		Vector3 pos = transform.position;
		pos.x = posBack;
		transform.position = pos;
	    }
		
		if(xRange >= 6) 
		{
	    float posBack02 = 0.53f;
		Vector3 pos02 = transform.position;
		pos02.x = posBack02;
		transform.position = pos02;
		}
		
		// This second draw makes the mirroring independent of the lane: x scale becomes -1 for 1
		// to 5 and 1 for 6 to 9.
		xRange = Random.Range(1, 10);
		
	  	if(xRange <= 5) 
  	    {
        int x = -1;
        Vector3 scaleX = transform.localScale;
        scaleX.x = x;
        transform.localScale = scaleX;
        }
    
	    if(xRange >= 6) 
	     {
        int y = 1;
        Vector3 scaleY = transform.localScale;
        scaleY.x = y;
        transform.localScale = scaleY;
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
