/*
 * Runs a ten-second magnet power-up. Start sets the shared magnet flag, and every second
 * TimeController counts down and starts Start again.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class MagnetController : MonoBehaviour
{
    private int time;
    public MagnetController()
    {
        time = 10;
    }
    public virtual IEnumerator Start()
    {
        Controller.magnet = true;
        yield return new WaitForSeconds(1);
        TimeController();
    }
    public virtual void Update()
    {
        guiText.text = time.ToString();
        // Once the count reaches 0, after about ten ticks, the flag is cleared and the parent
        // object is removed along with this script.
        if (time <= 0)
        {
            Controller.magnet = false;
            Destroy(transform.parent.gameObject);
        }
    }
    public virtual void TimeController()
    {
        time--;
        StartCoroutine_Auto(Start());
    }
}
