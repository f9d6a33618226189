/*
 * Keeps this holder 20 units ahead of the Player on z and, every 0.1 s, moves it to one of three
 * lanes picked at random.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoneyEmitterHolder : MonoBehaviour {
	
	public Transform main;
	
	void Start (){
		main = GameObject.Find("Player").transform;
		StartCoroutine(Restart());
	}
	
	void Update() {
		float z = main.transform.position.z + 20;
		Vector3 vect3 = transform.position;
		vect3.z = z;
		transform.position = vect3;
	}
	
	public IEnumerator Restart() {
		// Integer Random.Range(1,4) gives 1, 2 or 3, mapped to x -0.21, 0.52 and 1.18.
		int xRange = Random.Range(1,4);
		if (xRange == 1) {
			float x = -0.21f;
			Vector3 vect3 = transform.position;
			vect3.x = x;
			transform.position = vect3;
		}
		if (xRange == 2) {
			float x = 0.52f;
			Vector3 vect3 = transform.position;
			vect3.x = x;
			transform.position = vect3;
		}
		if (xRange == 3) {
			float x = 1.18f;
			Vector3 vect3 = transform.position;
			vect3.x = x;
			transform.position = vect3;
		}
		yield return new WaitForSeconds(0.1f);
		// Calling Start again starts a new Restart coroutine, which is what makes the lane pick
		// repeat.
		Start();
	}
}
