/*
 * Spawns a random prefab from vehicles at the emitter's x and z every 1 to 1.2 seconds while the
 * run is live and fuel remains, and Emitter restarts the Start coroutine to keep looping.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RoadBlocksEmitterAAA : MonoBehaviour
{
public GameObject[] vehicles;
public float interval = 1.0f;

public IEnumerator Start () 
{
	interval = Random.Range(1f, 1.2f);
	yield return new WaitForSeconds(interval);
	Emitter();
}

public void Emitter()
{
 if(Controller.playerCrashed == false && Controller.fuel && Controller.canPlay)
 {
    // The index runs from 0 to 39, so vehicles needs at least 40 entries.
    GameObject go = (GameObject)Instantiate(vehicles[Random.Range(0,40)]);
	float posBack = transform.position.x;
	Vector3 pos = go.transform.position;
	pos.x = posBack;
	go.transform.position = pos;
	
	float forwardPos = transform.position.z;
    Vector3 newPos = go.transform.position;
    newPos.z = forwardPos;
    go.transform.position = newPos;
 }
 StartCoroutine(Start());
}
}
