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
		// Looks up CameraPoint every frame, replacing any target set in the inspector.
		target = GameObject.Find("CameraPoint").transform;
		if (!target)
		{
			return;
		}

		float num = target.eulerAngles.y;
		float num2 = target.position.y + height;
		float num3 = base.transform.eulerAngles.y;
		float num4 = base.transform.position.y;
		// Eases yaw and height by damping × deltaTime. With heightDamping 2 at 60 fps, each frame
		// closes 1/30 of the height gap.
		num3 = Mathf.LerpAngle(num3, num, rotationDamping * Time.deltaTime);
		num4 = Mathf.Lerp(num4, num2, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, num3, 0f);
		base.transform.position = target.position;
		// Places the camera distance units behind the target along the eased yaw only, with no
		// pitch.
		base.transform.position -= quaternion * Vector3.forward * distance;
		num2 = num4;
		Vector3 position = base.transform.position;
		position.y = num2;
		base.transform.position = position;
		// Aims only after the final position is set.
		base.transform.LookAt(target);
	}
}
