/*
 * Shows the current Controller.money with a dollar prefix every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTableScore : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        base.guiText.text = "$ " + Controller.money.ToString();
    }
}
