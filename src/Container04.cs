/*
 * Fixes x at 0.19, then on a 1 to 9 draw mirrors the object (x scale -1) for 1 to 5 or keeps scale
 * 1 for 6 to 9, and removes it once five units behind the Player.
 */
using UnityEngine;
[System.Serializable]
public class Container04 : MonoBehaviour
{
public Transform main;
public int xRange = 1;

public void Start ()
{
main = GameObject.Find("Player").transform;

	float posBack = 0.19f;
	Vector3 pos = transform.position;
	pos.x = posBack;
	transform.position = pos;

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
