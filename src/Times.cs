/*
 * A pickup that, when the Player touches it before crashing, sends Times to PlayerObject and
 * removes itself. It also removes itself once it is 5 units behind the Player on z.
 */
using System;
using UnityEngine;

[Serializable]
public class Times : MonoBehaviour
{
    public Transform main;

    public virtual void OnTriggerEnter(Collider other)
    {
        // After a crash, touches are ignored and the pickup stays until it falls behind.
        if ((other.tag == "Player") && !Controller.playerCrashed)
        {
            GameObject.Find("PlayerObject").SendMessage("Times", SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public virtual void Start()
    {
        this.main = GameObject.Find("Player").transform;
    }

    public virtual void Update()
    {
        if (base.transform.position.z <= (this.main.transform.position.z - 5f))
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
