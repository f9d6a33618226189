/*
 * Waits three seconds and then loads the MenuMain scene.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class BackGroundLoadingHome : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        Application.LoadLevel("MenuMain");
    }
}
