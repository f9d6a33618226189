/*
 * Moves a spawn point for traffic. Each frame, Update holds it 30 units ahead of the Player object
 * along z. Restart places it in one of three fixed x lanes, chosen at random.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class CarsEmitterHolderBBA : MonoBehaviour
{
    public Transform main;
    public virtual void Start()
    {
        main = GameObject.Find("Player").transform;
        StartCoroutine_Auto(Restart());
    }
    public virtual void Update()
    {
        float num = main.transform.position.z + 30;
        Vector3 vector = transform.position;
        vector.z = num;
        transform.position = vector;
    }
    public virtual IEnumerator Restart()
    {
        // The integer form of Random.Range leaves out its upper bound, so xRange is 1, 2 or 3 and
        // every branch below can be taken.
        int xRange = UnityEngine.Random.Range(1, 4);
        if (xRange == 1)
        {
            Vector3 vector = transform.position;
            vector.x = -0.56f;
            transform.position = vector;
        }
        if (xRange == 2)
        {
            Vector3 vector = transform.position;
            vector.x = 0.1f;
            transform.position = vector;
        }
        if (xRange == 3)
        {
            Vector3 vector = transform.position;
            vector.x = 0.92f;
            transform.position = vector;
        }
        yield return new WaitForSeconds(0.1f);
        // Calling Start again finds Player again and starts a new Restart, so a lane is picked
        // again about every 0.1 seconds.
        Start();
    }
}
