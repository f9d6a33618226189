using System;
using System.Collections;
using UnityEngine;
/// <summary>
/// Four-lane variant of the spawner holder: follows 30 units ahead of the player and picks a lane
/// every 0.1 seconds.
/// </summary>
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
        float num0;
        vector.z = num0 = num;
        transform.position = vector;
    }
    public virtual IEnumerator Restart()
    {
        // Upper bound 5 is exclusive, so xRange is 1 to 4, one per lane value below.
        int xRange = UnityEngine.Random.Range(1, 5);
        if (xRange == 1)
        {
            float num;
            // Only x changes; y keeps its value and z is overwritten each frame in Update.
            float num0 = num = -0.9920501f;
            Vector3 vector;
            Vector3 vector0 = vector = transform.position;
            float num1;
            vector0.x = num1 = num0;
            transform.position = vector0;
        }
        if (xRange == 2)
        {
            float num;
            float num0 = num = -0.2295544f;
            Vector3 vector;
            Vector3 vector0 = vector = transform.position;
            float num1;
            vector0.x = num1 = num0;
            transform.position = vector0;
        }
        if (xRange == 3)
        {
            float num;
            float num0 = num = 0.6151857f;
            Vector3 vector;
            Vector3 vector0 = vector = transform.position;
            float num1;
            vector0.x = num1 = num0;
            transform.position = vector0;
        }
        if (xRange == 4)
        {
            float num;
            float num0 = num = 1.424365f;
            Vector3 vector;
            Vector3 vector0 = vector = transform.position;
            float num1;
            vector0.x = num1 = num0;
            transform.position = vector0;
        }
        yield return new WaitForSeconds(0.1f);
        // Start re-runs the player lookup each cycle, so a replaced "Player" object is picked up
        // within 0.1 seconds.
        Start();
    }
    public virtual void Main()
    {
    }
}
