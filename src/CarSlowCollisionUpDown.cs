/*
 * Same motion and cleanup as the slow car that checks jumping: it moves toward negative z at 2
 * units per second and is destroyed 5 units behind "Player". Touching a Player-tagged collider,
 * while not crashed and play is allowed, destroys PlayerShadow and sends Fall to PlayerObject.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSlowCollisionUpDown : MonoBehaviour
{
	private int speed;
	public Transform main;

	public CarSlowCollisionUpDown()
	{
		speed = 2;
	}

	public virtual void Start()
	{
		main = GameObject.Find("Player").transform;
	}

	public virtual void Update()
	{
		float num = base.transform.position.z - speed * Time.deltaTime;
		Vector3 position = base.transform.position;
		position.z = num;
		base.transform.position = position;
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
				// There is no Controller.isJumping test here, so a jump does not avoid the fall.
				if (Controller.canPlay)
				{
					UnityEngine.Object.Destroy(GameObject.Find("PlayerShadow"));
					GameObject.Find("PlayerObject").SendMessage("Fall", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
