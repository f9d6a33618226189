/*
 * Each frame, moves this object so it stays 28 units ahead of the object named Player along z,
 * leaving x and y unchanged.
 */
using System;
using UnityEngine;
[Serializable]
public class BackGroundCity : MonoBehaviour
{
    public Transform main;
    public virtual void Start()
    {
        main = GameObject.Find("Player").transform;
    }
    public virtual void Update()
    {
        float num = main.transform.position.z + 28;
        Vector3 vector = transform.position;
        vector.z = num;
        transform.position = vector;
    }
}
