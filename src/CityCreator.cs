/*
 * When the Player enters this trigger, it spawns a copy of the location prefab 70 units ahead of
 * the Player on z. It then destroys its own object, so each trigger fires once. On start it also
 * caches the Player and sends PitchAdd to the object named Controller.
 */
using System;
using UnityEngine;

[Serializable]
public class CityCreator : MonoBehaviour
{
    public Transform main;
    public GameObject location;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameObject segment = (GameObject) UnityEngine.Object.Instantiate(this.location);
            float z = this.main.transform.position.z + 70f;
            Vector3 position = segment.transform.position;
            position.z = z;
            segment.transform.position = position;
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public virtual void Start()
    {
        this.main = GameObject.Find("Player").transform;
        // DontRequireReceiver means that a Controller object with no PitchAdd method logs no
        // error.
        GameObject.Find("Controller").SendMessage("PitchAdd", SendMessageOptions.DontRequireReceiver);
    }
}
