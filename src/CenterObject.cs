/*
 * Pins the object's x to 0.19 at start, keeping y and z, and destroys it once the Player is at
 * least five units ahead on z.
 */
using UnityEngine;

[System.Serializable]
public class CenterObject : MonoBehaviour
{
public Transform main;

public void Start ()
{
main = GameObject.Find("Player").transform;
	float posBack = 0.19f;
	Vector3 pos = transform.position;
	pos.x = posBack;
	transform.position = pos;
}

public void Update ()
{
	if(transform.position.z <= main.transform.position.z - 5)
	{
	Destroy(gameObject);
	}
}
}
