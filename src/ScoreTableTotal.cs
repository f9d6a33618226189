/*
 * At start, totals the round from money plus distance and adds it to the saved TotalMoney. On a
 * tie or a new record it saves Record and, after one second, shows the high-score object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ScoreTableTotal : MonoBehaviour
{
    public GameObject newHighScore;

    public virtual IEnumerator Start()
    {
        // The int cast drops the fraction, so 50 money and 12.9 distance give 62.
        Controller.total = (int) (Controller.money + Controller.distance);
        Controller.totalMoney += Controller.total;
        PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
        if (Controller.total >= Controller.record)
        {
            Controller.record = Controller.total;
            PlayerPrefs.SetInt("Record", Controller.record);
            yield return new WaitForSeconds(1f);
            UnityEngine.Object.Instantiate(this.newHighScore);
        }
    }

    public virtual void Update()
    {
        base.guiText.text = "$ " + Controller.total.ToString();
    }
}
