/*
 * Spawns the fuel prefab at this object's x and z position. A new spawn comes after a random wait
 * of 16 to 18 seconds.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class MagnetEmitter : MonoBehaviour
{
    public GameObject fuel;
    public float interval;
    public MagnetEmitter()
    {
        interval = 1f;
    }
    public virtual IEnumerator Start()
    {
        interval = UnityEngine.Random.Range(16f, 18f);
        yield return new WaitForSeconds(interval);
        Emitter();
    }
    public virtual void Emitter()
    {
        // The restart of Start happens inside this check. After a crash, or while the fuel flag is
        // false, spawning stops for good rather than pausing.
        if (!Controller.playerCrashed && Controller.fuel)
        {
            GameObject clone = (GameObject)Instantiate(fuel);
            float x = transform.position.x;
            Vector3 position = clone.transform.position;
            position.x = x;
            clone.transform.position = position;
            float z = transform.position.z;
            Vector3 position2 = clone.transform.position;
            position2.z = z;
            clone.transform.position = position2;
            StartCoroutine_Auto(Start());
        }
    }
}
