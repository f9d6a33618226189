/*
 * Each frame, moves this car toward negative z at 2 units per second. It is destroyed once it
 * falls 5 or more units behind the object named "Player". On trigger contact with a Player-tagged
 * collider, it destroys PlayerShadow and sends Fall to PlayerObject.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSlowCollisionDown : MonoBehaviour
{
	private int speed;
	public Transform main;

	public CarSlowCollisionDown()
	{
		speed = 2;
	}

	public virtual void Start()
	{
		// The Player transform is looked up by name once here. Update reads it every frame
		// afterwards.
		main = GameObject.Find("Player").transform;
	}

	public virtual void Update()
	{
		float num = base.transform.position.z - speed * Time.deltaTime;
		Vector3 position = base.transform.position;
		position.z = num;
		base.transform.position = position;
		// Example: with Player at z = 100, the car is removed as soon as its z is 95 or less.
		if (!(base.transform.position.z > main.transform.position.z - 5))
		{
			UnityEngine.Object.Destroy(base.transform.gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			if (!Controller.playerCrashed)
			{
				// Jumping skips the fall, so a jumping player passes this car unharmed.
				if (!Controller.isJumping)
				{
					if (Controller.canPlay)
					{
						UnityEngine.Object.Destroy(GameObject.Find("PlayerShadow"));
						GameObject.Find("PlayerObject").SendMessage("Fall", SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
	}
}
