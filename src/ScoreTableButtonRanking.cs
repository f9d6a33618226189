/*
 * Has two input paths. A collider click reloads the current location's level, and a mouse release
 * over the GUITexture submits Controller.record to the leaderboard and then shows it.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTableButtonRanking : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        base.audio.Play();
        // Locations 1 to 4 map to the scenes location01, location03, location05 and location06.
        // Any other value plays the sound but loads nothing.
        if (Controller.location == 1)
        {
            Application.LoadLevel("location01");
        }
        if (Controller.location == 2)
        {
            Application.LoadLevel("location03");
        }
        if (Controller.location == 3)
        {
            Application.LoadLevel("location05");
        }
        if (Controller.location == 4)
        {
            Application.LoadLevel("location06");
        }
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0) && base.guiTexture.HitTest(Input.mousePosition))
        {
            base.audio.Play();
            GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", Controller.record);
            GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");
        }
    }
}
