/*
 * Every frame it maps the step in Controller.volume to the global listener volume. Steps 0 to 5
 * give 0 to 1 in increments of 0.2, so step 3 gives 0.6. The object survives scene loads, and
 * values outside 0 to 5 leave the volume as it was.
 */
using UnityEngine;

[System.Serializable]
public class ButtonVolumeController : MonoBehaviour
{
    public void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    public void Update()
    {
        if (Controller.volume == 0) AudioListener.volume = 0;
        if (Controller.volume == 1) AudioListener.volume = 0.2f;
        if (Controller.volume == 2) AudioListener.volume = 0.4f;
        if (Controller.volume == 3) AudioListener.volume = 0.6f;
        if (Controller.volume == 4) AudioListener.volume = 0.8f;
        if (Controller.volume == 5) AudioListener.volume = 1;

    }
}
