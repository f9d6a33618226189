/*
 * Keeps this object 20 units ahead of the Player on z. Every 0.1 seconds it moves it to one of
 * three x lanes chosen at random.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TimesEmitterHolderCity01 : MonoBehaviour
{
    public Transform main;

    public virtual IEnumerator Restart()
    {
        // The integer overload of Random.Range gives 1, 2 or 3, which map to x = -0.21, 0.52 or
        // 1.18.
        int xRange = UnityEngine.Random.Range(1, 4);
        if (xRange == 1)
        {
            Vector3 position1 = base.transform.position;
            position1.x = -0.21f;
            base.transform.position = position1;
        }
        if (xRange == 2)
        {
            Vector3 position2 = base.transform.position;
            position2.x = 0.52f;
            base.transform.position = position2;
        }
        if (xRange == 3)
        {
            Vector3 position3 = base.transform.position;
            position3.x = 1.18f;
            base.transform.position = position3;
        }
        yield return new WaitForSeconds(0.1f);
        // Calling Start again finds the Player again and launches a fresh Restart coroutine. The
        // lane pick therefore repeats every 0.1 seconds for as long as the object lives.
        this.Start();
    }

    public virtual void Start()
    {
        this.main = GameObject.Find("Player").transform;
        base.StartCoroutine(this.Restart());
    }

    public virtual void Update()
    {
        // Update sets z every frame, so Restart only ever decides x. With the Player at z = 100,
        // this object sits at z = 120.
        float z = this.main.transform.position.z + 20f;
        Vector3 position = base.transform.position;
        position.z = z;
        base.transform.position = position;
    }
}
