/*
 * Shows Controller.record with a dollar prefix every frame; Start and UpdateRecord do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTableRecord : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        base.guiText.text = "$ " + Controller.record.ToString();
    }

    public virtual void UpdateRecord()
    {
    }
}
