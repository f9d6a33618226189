/*
 * Moves the car along its own forward axis at 2 units per second and destroys it once it is 5 or
 * more units behind "Player" on z. Contact with a Player-tagged collider, while not crashed and
 * play is allowed, triggers the fall.
 */
using System;
using UnityEngine;

[Serializable]
public class Cars : MonoBehaviour
{
	private int speed;
	public AudioClip crashSound;

	public Cars()
	{
		speed = 2;
	}

	public virtual void Update()
	{
		// Translate works in local space by default, so the car's rotation sets its direction of
		// travel.
		base.transform.Translate(0f, 0f, speed * Time.deltaTime);
		// "Player" is found by name on every frame here, not cached.
		if (!(base.transform.position.z > GameObject.Find("Player").transform.position.z - 5))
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
				if (Controller.canPlay)
				{
					UnityEngine.Object.Destroy(GameObject.Find("PlayerShadow"));
					GameObject.Find("PlayerObject").SendMessage("Fall", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
