/*
 * Acts as a loading screen. It waits three seconds and then loads the scene that matches the
 * location number chosen in Controller.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class BackGroundLoading : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        // Only values 1 to 4 match a scene. Any other location number leaves this scene loaded
        // after the wait.
        if (Controller.location == 1)
        {
            Application.LoadLevel("location01");
        }
        if (Controller.location == 2)
        {
            Application.LoadLevel("location02");
        }
        if (Controller.location == 3)
        {
            Application.LoadLevel("location03");
        }
        if (Controller.location == 4)
        {
            Application.LoadLevel("location04");
        }
    }
}
