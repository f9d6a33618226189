/*
 * Each frame, moves this object forward along world z at speed units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera : MonoBehaviour
{
	public float speed;

	public Camera()
	{
		speed = 10f;
	}

	public virtual void Update()
	{
		Vector3 pos = base.transform.position;
		pos.z = pos.z + speed * Time.deltaTime;
		base.transform.position = pos;
	}
}
