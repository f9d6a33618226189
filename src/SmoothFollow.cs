/*
 * Places this object behind the "CameraPoint" object and aims it there. Each LateUpdate eases its
 * yaw and height toward the target's, and it sits distance units back along the eased yaw. Running
 * in LateUpdate means it follows positions already moved in Update.
 */
using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[Serializable]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}

	public virtual void LateUpdate()
	{
		target = GameObject.Find("CameraPoint").transform;
		if (!target)
		{
			return;
		}

		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = base.transform.eulerAngles.y;
		float currentHeight = base.transform.position.y;
		// damping*deltaTime is the lerp fraction. Example: rotationDamping 3 at 60 fps covers 5%
		// of the remaining angle each frame. LerpAngle takes the short way across the 0/360 wrap.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// Only yaw is used, so the target's pitch and roll never tilt the camera offset.
		Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		base.transform.position = target.position;
		// Example: with yaw 0 and distance 10, the camera goes to the target position minus (0, 0,
		// 10). Its y is then replaced by the eased height.
		base.transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = base.transform.position;
		position.y = currentHeight;
		base.transform.position = position;
		base.transform.LookAt(target);
	}
}
