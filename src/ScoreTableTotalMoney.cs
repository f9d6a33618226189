/*
 * Shows the accumulated Controller.totalMoney with a dollar prefix every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTableTotalMoney : MonoBehaviour
{
    public virtual void Update()
    {
        base.guiText.text = "$ " + Controller.totalMoney.ToString();
    }
}
