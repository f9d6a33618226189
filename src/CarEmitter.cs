/*
 * One tenth of a second after start, spawns a single vehicle prefab chosen at random and moves it
 * to this emitter's x and z, keeping the prefab's own y.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CarEmitter : MonoBehaviour
{
	public GameObject[] vehicles;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		// Integer Random.Range excludes its upper bound, so the index runs from 0 to 5 and
		// vehicles needs at least six entries.
		var clone = (GameObject) UnityEngine.Object.Instantiate(vehicles[UnityEngine.Random.Range(0, 6)]);
		float x = base.transform.position.x;
		Vector3 position = clone.transform.position;
		position.x = x;
		clone.transform.position = position;
		float z = base.transform.position.z;
		Vector3 position2 = clone.transform.position;
		position2.z = z;
		clone.transform.position = position2;
	}
}
