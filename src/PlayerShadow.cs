/*
 * Resets the shadow's x, y and z Euler angles to zero every frame, so it keeps a fixed world
 * rotation whatever else has turned it.
 */
using UnityEngine;

[System.Serializable]
public class PlayerShadow : MonoBehaviour
{
	public void Start ()
	{
	}
	
	public void Update ()
	{
	 int x = 0; 
     Vector3 anglesX = transform.eulerAngles;
     anglesX.x = x;
     transform.eulerAngles = anglesX;
     int y = 0; 
     Vector3 anglesY = transform.eulerAngles;
     anglesY.y = y;
     transform.eulerAngles = anglesY;
     int z = 0; 
     Vector3 anglesZ = transform.eulerAngles;
     anglesZ.z = z;
     transform.eulerAngles = anglesZ;
	}
}
