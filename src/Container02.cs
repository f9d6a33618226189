/*
 * Sets the object's x to 0.1979978 on start, and destroys it once it is five or more units behind
 * the Player along z.
 */
using UnityEngine;

[System.Serializable]
public class Container02 : MonoBehaviour
{
public Transform main;

public void Start ()
{
main = GameObject.Find("Player").transform;

	float posBack = 0.1979978f;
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
