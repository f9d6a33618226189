/*
 * Drives the Player root each frame: it advances along z at the shared speed, moves sideways from
 * arrow keys and device tilt, and clamps x to the road.
 */
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour
{
 public bool turbo;
 public bool gameEnd;
public void Start ()
{
 gameEnd = false;
 Controller.speed = 8;
}
public void Update ()
{
	if(Input.GetKey("left")) 
	{
		// Arrow keys move the Player 2 units per second and are not gated by canPlay or
		// playerCrashed.
		float posBack = transform.position.x - 2 * Time.deltaTime;
		Vector3 posMove = transform.position;
		posMove.x = posBack;
		transform.position = posMove; 
	}
	
	if(Input.GetKey("right")) 
	{
		float posForw = transform.position.x + 2 * Time.deltaTime;
		Vector3 posMove2 = transform.position;
		posMove2.x = posForw;
		transform.position = posMove2; 
	}
	
	// Speed rises by 0.04 each second, so going from 8 to 20 takes about 300 seconds, and the last
	// frame can push it slightly past 20.
	if(Controller.speed <= 20)
	{
	Controller.speed += 0.04f * Time.deltaTime;
	}
	
	if(!Controller.playerCrashed)
	{
	float posMove01 = transform.position.z + Controller.speed * Time.deltaTime;
	Vector3 pos01 = transform.position;
	pos01.z = posMove01;
	transform.position = pos01;
	}
	
	if(!Controller.playerCrashed && Controller.canPlay == true)
	{
	// An acceleration.y of -0.5 moves x by +4 units per second (0.5 × 8).
	float posBack02 = transform.position.x + -Input.acceleration.y * Time.deltaTime * 8;
	Vector3 pos02 = transform.position;
	pos02.x = posBack02;
	transform.position = pos02;
	}
	
		// The clamp also catches this frame's arrow-key moves, whether or not the run is playable.
		// Either way x ends up between -0.79 and 1.07.
		if(transform.position.x >= 1.08f)
		{
		float back02 = 1.07f;
		Vector3 backPos02 = transform.position;
		backPos02.x = back02;
		transform.position = backPos02;
		}
		
		if(transform.position.x <= -0.8f)
		{
		float back03 = -0.79f;
		Vector3 backPos03 = transform.position;
		backPos03.x = back03;
		transform.position = backPos03;
		}
	
}
}
