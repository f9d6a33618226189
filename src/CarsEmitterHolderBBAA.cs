/*
 * Moves a spawn point for traffic across four lanes. Update keeps it 30 units ahead of the Player
 * object along z. Restart picks one of four fixed x positions at random and then repeats.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class CarsEmitterHolderBBAA : MonoBehaviour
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
        // Range(1, 5) with integers gives 1 to 4, one value for each lane branch below.
        int xRange = UnityEngine.Random.Range(1, 5);
        if (xRange == 1)
        {
            Vector3 vector = transform.position;
            vector.x = -0.9920501f;
            transform.position = vector;
        }
        if (xRange == 2)
        {
            Vector3 vector = transform.position;
            vector.x = -0.2295544f;
            transform.position = vector;
        }
        if (xRange == 3)
        {
            Vector3 vector = transform.position;
            vector.x = 0.6151857f;
            transform.position = vector;
        }
        if (xRange == 4)
        {
            Vector3 vector = transform.position;
            vector.x = 1.424365f;
            transform.position = vector;
        }
        yield return new WaitForSeconds(0.1f);
        // Start finds Player again and starts a new Restart, so every 0.1 seconds the spawn point
        // may jump to a different lane.
        Start();
    }
}
