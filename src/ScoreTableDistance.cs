/*
 * Shows Controller.distance every frame with one decimal, so 12.34 becomes "12.3 m".
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTableDistance : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        base.guiText.text = Controller.distance.ToString("F1") + " m";
    }
}
