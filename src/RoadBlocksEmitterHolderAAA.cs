/*
 * Keeps the object 20 units ahead of the Player on z each frame, and moves it to one of three
 * random x lanes about every 0.1 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RoadBlocksEmitterHolderAAA : MonoBehaviour
{
public Transform main;

public void Start ()
{
 main = GameObject.Find("Player").transform;
 StartCoroutine(Restart());
}

public void Update () 
{
	float forwardPos = main.transform.position.z + 20;
    Vector3 newPos = transform.position;
    newPos.z = forwardPos;
    transform.position = newPos;
}

public IEnumerator Restart()
{
int xRange = Random.Range(1, 4);
    
 	if(xRange == 1) 
	{
	float posBack = -0.21f;
	Vector3 pos = transform.position;
	pos.x = posBack;
	transform.position = pos;
	}
	
   	if(xRange == 2) 
	{
	float posBack02 = 0.52f;
	Vector3 pos02 = transform.position;
	pos02.x = posBack02;
	transform.position = pos02;
	}

   	if(xRange == 3) 
	{
	float posBack03 = 1.18f;
	Vector3 pos03 = transform.position;
	pos03.x = posBack03;
	transform.position = pos03;
	}
	
 yield return new WaitForSeconds(0.1f);	
 // Calling Start again re-finds the Player and launches a fresh Restart, which forms the 0.1 s
 // lane-switch loop, and the current coroutine then ends.
 Start();
}
}
