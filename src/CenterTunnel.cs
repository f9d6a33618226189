/*
 * Pins this object to x = 0.19 at startup, then destroys it once it trails the Player by 80 units
 * on z.
 */
using System;
using UnityEngine;

[Serializable]
public class CenterTunnel : MonoBehaviour
{
    public Transform main;

    public virtual void Start()
    {
        this.main = GameObject.Find("Player").transform;
        float x = 0.19f;
        Vector3 position = base.transform.position;
        position.x = x;
        base.transform.position = position;
    }

    public virtual void Update()
    {
        // For example, with the Player at z = 200, any copy at z = 120 or less is removed.
        if (base.transform.position.z <= (this.main.transform.position.z - 80f))
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
