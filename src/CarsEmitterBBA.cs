/*
 * Every interval seconds, spawns a random vehicle at this emitter's x and z, but only when the
 * player has not crashed, Controller.fuel is set and Controller.canPlay is true. Start waits, then
 * calls Emitter, and Emitter always restarts Start as a new coroutine, so the cycle never ends
 * while the object lives. Mouse or touch presses switch between a short and a longer random
 * interval.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CarsEmitterBBA : MonoBehaviour
{
	public GameObject[] vehicles;
	public float interval;

	public CarsEmitterBBA()
	{
		interval = 3f;
	}

	public virtual IEnumerator Start()
	{
		// Waits for the interval current at this moment. Later changes only affect the next wait.
		yield return new WaitForSeconds(interval);
		Emitter();
	}

	public virtual void Emitter()
	{
		if (!Controller.playerCrashed && Controller.fuel && Controller.canPlay)
		{
			// The index comes from an integer range of 0 to 7, so the array must hold eight
			// vehicles.
			var clone = (GameObject) UnityEngine.Object.Instantiate(vehicles[UnityEngine.Random.Range(0, 8)]);
			float x = base.transform.position.x;
			Vector3 position = clone.transform.position;
			position.x = x;
			clone.transform.position = position;
			float z = base.transform.position.z;
			Vector3 position2 = clone.transform.position;
			position2.z = z;
			clone.transform.position = position2;
		}
		StartCoroutine(Start());
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			interval = UnityEngine.Random.Range(0.4f, 0.8f);
		}
		if (Input.GetMouseButtonUp(0))
		{
			// On release, a new interval of 0.7 to 1.2 seconds, both ends included, applies from
			// the next cycle.
			interval = UnityEngine.Random.Range(0.7f, 1.2f);
		}
	}
}
