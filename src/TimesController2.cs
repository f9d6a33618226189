/*
 * Moves a gauge left until the player crashes and caps its right end. From its local x it derives
 * the fuel flags: empty below 0.06 and low below 0.1.
 */
using System;
using UnityEngine;

[Serializable]
public class TimesController2 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Any position at 0.289 or beyond is reset to 0.285.
        if (base.transform.localPosition.x >= 0.289f)
        {
            Vector3 localPosition = base.transform.localPosition;
            localPosition.x = 0.285f;
            base.transform.localPosition = localPosition;
        }
        if (!Controller.playerCrashed)
        {
            // Drains at 0.006 units per second. With an unscaled parent, going from 0.285 down to
            // 0.06 takes 37.5 seconds.
            float x = base.transform.position.x - (0.006f * Time.deltaTime);
            Vector3 position = base.transform.position;
            position.x = x;
            base.transform.position = position;
        }
        // This runs before fuel is updated, so NoFuel is sent only on the frame fuel turns from
        // true to false.
        if (Controller.fuel && base.transform.localPosition.x < 0.06f) GameObject.Find("PlayerObject").SendMessage("NoFuel", SendMessageOptions.DontRequireReceiver);
        Controller.fuel = base.transform.localPosition.x >= 0.06f;
        Controller.lowFuel = base.transform.localPosition.x < 0.1f;
    }
}
