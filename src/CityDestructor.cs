/*
 * Once the Player leaves this trigger, it waits one second and then destroys the parent object
 * that holds the trigger.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CityDestructor : MonoBehaviour
{
    public virtual IEnumerator OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            yield return new WaitForSeconds(1f);
            UnityEngine.Object.Destroy(base.transform.parent.gameObject);
        }
    }
}
