/*
 * Keeps this object 30 units ahead of "Player" on z. About every 0.1 seconds, it jumps to one of
 * three fixed x lanes chosen at random. Start and Restart re-enter each other: Restart waits, then
 * calls Start, which looks up Player again and starts a new Restart coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CarsEmitterHolderBAA : MonoBehaviour
{
	public Transform main;

	public virtual void Start()
	{
		main = GameObject.Find("Player").transform;
		StartCoroutine(Restart());
	}

	public virtual void Update()
	{
		// Example: with Player at z = 12, this object sits at z = 42.
		float num = main.transform.position.z + 30;
		Vector3 position = base.transform.position;
		position.z = num;
		base.transform.position = position;
	}

	public virtual IEnumerator Restart()
	{
		// Integer Random.Range(1, 4) yields 1, 2 or 3 with equal chance. Each value maps to one
		// fixed x position below.
		int xRange = UnityEngine.Random.Range(1, 4);
		if (xRange == 1)
		{
			Vector3 position = base.transform.position;
			position.x = -0.56f;
			base.transform.position = position;
		}
		if (xRange == 2)
		{
			Vector3 position2 = base.transform.position;
			position2.x = 0.25f;
			base.transform.position = position2;
		}
		if (xRange == 3)
		{
			Vector3 position3 = base.transform.position;
			position3.x = 0.92f;
			base.transform.position = position3;
		}
		yield return new WaitForSeconds(0.1f);
		Start();
	}
}
