using System;
using UnityEngine;

[Serializable]
public class CityCreator : MonoBehaviour
{
    public Transform main;
    public GameObject location;

    /// <summary>
    /// When the player reaches this trigger, the next segment is placed 70 units ahead of the
    /// player and this trigger is removed so it fires once.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameObject obj6 = (GameObject) UnityEngine.Object.Instantiate(this.location);
            float num2 = this.main.transform.position.z + 70f;
            Vector3 vector2 = obj6.transform.position;
            vector2.z = num2;
            obj6.transform.position = vector2;
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public virtual void Start()
    {
        // Each new segment finds "Player" and "Controller" by name; both must exist in the scene.
        this.main = GameObject.Find("Player").transform;
        GameObject.Find("Controller").SendMessage("PitchAdd", SendMessageOptions.DontRequireReceiver);
    }
}
