using Boo.Lang;
using Boo.Lang.Runtime;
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
        base.guiText.text = RuntimeServices.op_Addition("$ ", Controller.totalMoney.ToString());
    }
}
