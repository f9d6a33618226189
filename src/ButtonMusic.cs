/*
 * Toggles background music. A click flips Controller.music between 0 and 1, stops or plays the
 * AudioSource on the object named "Controller" to match, and stores the new value under the
 * "Music" PlayerPrefs key.
 */
using UnityEngine;

[System.Serializable]
public class ButtonMusic : MonoBehaviour
{
    public AudioClip music;

    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // The value 1 goes with stopped audio and 0 with playing audio. Any other value
                // makes the click do nothing.
                if (Controller.music == 0)
                {
                    Controller.music = 1;
                    GameObject.Find("Controller").audio.Stop();
                    PlayerPrefs.SetInt("Music", Controller.music);
                }
                else if (Controller.music == 1)
                {
                    Controller.music = 0;
                    GameObject.Find("Controller").audio.Play();
                    PlayerPrefs.SetInt("Music", Controller.music);
                }
            }
        }
    }
}
