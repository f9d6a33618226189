/*
 * Moves the magnet spawn point. Each frame, Update keeps it 30 units ahead of the Player object
 * along z. Restart keeps picking one of three x lanes at random.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class MagnetEmitterHolder : MonoBehaviour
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
        // With integer arguments the top value 4 is left out, so one of the three lane positions
        // below is always chosen.
        int xRange = UnityEngine.Random.Range(1, 4);
        if (xRange == 1)
        {
            Vector3 vector = transform.position;
            vector.x = -0.21f;
            transform.position = vector;
        }
        if (xRange == 2)
        {
            Vector3 vector = transform.position;
            vector.x = 0.52f;
            transform.position = vector;
        }
        if (xRange == 3)
        {
            Vector3 vector = transform.position;
            vector.x = 1.18f;
            transform.position = vector;
        }
        yield return new WaitForSeconds(0.1f);
        // Start finds Player again and starts another Restart, so the lane is chosen again about
        // every 0.1 seconds.
        Start();
    }
}
