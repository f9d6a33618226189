using System;
using UnityEngine;

[Serializable]
public class ScoreTableTotalMoney : MonoBehaviour
{
    public ScoreTableTotalMoney()
    {
    }

    public virtual void Main()
    {
    }

    public virtual void Update()
    {
        // Shows the total saved across runs.
        base.guiText.text = "$ " + Controller.totalMoney.ToString();
    }
}
