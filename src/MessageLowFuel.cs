/*
 * Moves the low-fuel message to x 0.5 while Controller.lowFuel is set and back to x -0.32
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class MessageLowFuel : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (Controller.lowFuel) {
			Vector3 position = transform.position;
			position.x = 0.5f;
			transform.position = position;
		}
		if (!Controller.lowFuel) {
			Vector3 position = transform.position;
			position.x = -0.32f;
			transform.position = position;
		}
	}
}
