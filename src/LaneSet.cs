/*
 * Each frame, copies the z position of the assigned laneSet object onto this object and keeps its
 * own x and y.
 */
using System;
using UnityEngine;
[Serializable]
public class LaneSet : MonoBehaviour
{
    public GameObject laneSet;
    public virtual void Update()
    {
        float num = laneSet.transform.position.z;
        Vector3 vector = transform.position;
        vector.z = num;
        transform.position = vector;
    }
}
