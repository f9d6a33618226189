/*
 * Each frame, copies the x position of the player object chosen by Controller.player into this
 * object's x, plus 0.4, and leaves y and z as they are. The six tests are separate, but only one
 * can match a given value. Any value outside 1 to 6 leaves the position unchanged for that frame.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraTarget : MonoBehaviour
{
	public GameObject player01;
	public GameObject player02;
	public GameObject player03;
	public GameObject player04;
	public GameObject player05;
	public GameObject player06;

	public virtual void Update()
	{
		if (Controller.player == 1)
		{
			// Example: if player01 is at x = -1.2, this object's x becomes -0.8.
			float num = player01.transform.position.x + 0.4f;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}
		if (Controller.player == 2)
		{
			float num = player02.transform.position.x + 0.4f;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}
		if (Controller.player == 3)
		{
			float num = player03.transform.position.x + 0.4f;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}
		if (Controller.player == 4)
		{
			float num = player04.transform.position.x + 0.4f;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}
		if (Controller.player == 5)
		{
			float num = player05.transform.position.x + 0.4f;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}
		if (Controller.player == 6)
		{
			float num = player06.transform.position.x + 0.4f;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
		}
	}
}
