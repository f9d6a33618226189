/*
 * Destroys its object once it is 20 or more units behind the object named "Player" along z, found
 * once in Start.
 */
using UnityEngine;

[System.Serializable]
public class DestroyHolder : MonoBehaviour {

	public Transform main;
	
	void Start () {
		main = GameObject.Find("Player").transform;
	}
	
	void Update () {
		if (transform.position.z > main.transform.position.z - 20) {
		} else {
			Destroy(gameObject);
		}
	}
}
