/*
 * Puts the object in one of three x lanes chosen at random on start, and destroys it once it
 * trails the Player by five units or more.
 */
using UnityEngine;

[System.Serializable]
public class CenterObjectLane010203 : MonoBehaviour
{
public Transform main;
public int xRange = 1;

public void Start ()
{
main = GameObject.Find("Player").transform;
	// Gives 1, 2 or 3 with equal odds, so exactly one of the branches below runs.
	xRange = Random.Range(1, 4);
	
 	if(xRange == 1) 
	{
	float posBack = -0.69f;
	Vector3 pos = transform.position;
	pos.x = posBack;
	transform.position = pos;
	}
	
   	if(xRange == 2) 
	{
	float posBack02 = 0;
	Vector3 pos02 = transform.position;
	pos02.x = posBack02;
	transform.position = pos02;
	}
	
   	if(xRange == 3) 
	{
	float posBack03 = 0.68f;
	Vector3 pos03 = transform.position;
	pos03.x = posBack03;
	transform.position = pos03;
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
