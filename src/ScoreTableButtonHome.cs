/*
 * Polls for a mouse release over this GUITexture. On one, it spawns the ad object, plays the click
 * sound, spawns the home loading background and destroys the parent score table.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTableButtonHome : MonoBehaviour
{
    public GameObject ShowAds;
    public GameObject BackGroundLoadingHome;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0) && base.guiTexture.HitTest(Input.mousePosition))
        {
            UnityEngine.Object.Instantiate(this.ShowAds);
            base.audio.Play();
            UnityEngine.Object.Instantiate(this.BackGroundLoadingHome);
            UnityEngine.Object.Destroy(base.transform.parent.gameObject);
        }
    }
}
