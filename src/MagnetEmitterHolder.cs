using System;
using System.Collections;
using UnityEngine;
/// <summary>
/// Magnet spawner holder: stays 30 units ahead of the player and jumps to one of three lanes every
/// 0.1 seconds.
/// </summary>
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
        float num0;
        vector.z = num0 = num;
        transform.position = vector;
    }
    public virtual IEnumerator Restart()
    {
        // Int bounds exclude 4, so xRange is 1, 2 or 3.
        int xRange = UnityEngine.Random.Range(1, 4);
        if (xRange == 1)
        {
            float num;
            float num0 = num = -0.21f;
            Vector3 vector;
            Vector3 vector0 = vector = transform.position;
            float num1;
            vector0.x = num1 = num0;
            transform.position = vector0;
        }
        if (xRange == 2)
        {
            float num;
            float num0 = num = 0.52f;
            Vector3 vector;
            Vector3 vector0 = vector = transform.position;
            float num1;
            vector0.x = num1 = num0;
            transform.position = vector0;
        }
        if (xRange == 3)
        {
            float num;
            float num0 = num = 1.18f;
            Vector3 vector;
            Vector3 vector0 = vector = transform.position;
            float num1;
            vector0.x = num1 = num0;
            transform.position = vector0;
        }
        yield return new WaitForSeconds(0.1f);
        // Start re-finds "Player" and starts Restart again, so the lane changes keep going.
        Start();
    }
    public virtual void Main()
    {
    }
}
