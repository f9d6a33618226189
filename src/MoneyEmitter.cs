/*
 * Spawns a random one of the first four money prefabs at this emitter's x and z, then waits
 * interval seconds and repeats; once the player crashes or fuel is out, the chain ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoneyEmitter : MonoBehaviour {

	public GameObject[] money;
	
	public float interval = 1;
	
	IEnumerator Start () {
		yield return new WaitForSeconds(interval);
		Emitter();
	}
	
	public void Emitter() {
		if (!Controller.playerCrashed) {
			if (Controller.fuel) {
			GameObject go = (GameObject)Instantiate(money[Random.Range(0,4)]);
			Vector3 vect3 = go.transform.position;
			vect3.x = transform.position.x;
			go.transform.position = vect3;
			float z = transform.position.z;
			Vector3 vect33 = go.transform.position;
			vect33.z = z;
			go.transform.position = vect33;
			StartCoroutine(Start());
			}
		}
	}
	
	void Update () {
			if (Input.GetMouseButtonDown(0)) {
				// Integer Random.Range excludes its top, so pressing gives interval 1 and
				// releasing gives 2 or 3.
				interval = Random.Range(1,2);
				
			}
			if (Input.GetMouseButtonUp(0)) {
				interval = Random.Range(2,4);
			}
	}
}
