/*
 * Spawns the fuel prefab at this emitter's x and z. Start waits 14 to 16 seconds and then calls
 * Emitter, which spawns a copy and starts Start again as a new coroutine. Once the player crashes
 * or fuel runs out, Emitter spawns nothing and nothing in this class restarts the chain.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TimesEmitter : MonoBehaviour
{
    public float interval;
    public GameObject fuel;

    public TimesEmitter()
    {
        this.interval = 1f;
    }

    public virtual void Emitter()
    {
        if (!Controller.playerCrashed && Controller.fuel)
        {
            // The prefab keeps its own y; only x and z are copied from the emitter.
            GameObject clone = (GameObject) UnityEngine.Object.Instantiate(this.fuel);
            float x = base.transform.position.x;
            Vector3 position = clone.transform.position;
            position.x = x;
            clone.transform.position = position;
            float z = base.transform.position.z;
            Vector3 position2 = clone.transform.position;
            position2.z = z;
            clone.transform.position = position2;
            base.StartCoroutine(this.Start());
        }
    }

    public virtual IEnumerator Start()
    {
        // The float overload of Random.Range includes both bounds, so the interval can be any
        // value from 14 to 16 seconds.
        this.interval = UnityEngine.Random.Range(14f, 16f);
        yield return new WaitForSeconds(this.interval);
        this.Emitter();
    }
}
