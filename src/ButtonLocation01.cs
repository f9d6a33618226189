/*
 * Starts loading location 1. A click plays a sound, writes 1 to Controller.location and
 * instantiates the loading-background prefab. Unlike the other location buttons, it checks no
 * unlock flag.
 */
using UnityEngine;

[System.Serializable]
public class ButtonLocation01 : MonoBehaviour
{
    public GameObject backGroundLoading;
    public void Start()
    {
    }

    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // Ignores taps while an "info" or "iap" overlay is open. OnMouseDown applies the
                // same guard.
                if ((GameObject.Find("info") == null) && (GameObject.Find("iap") == null))
                {
                    audio.Play();
                    // The location is set before Instantiate, so the new value is already in place
                    // when the prefab's scripts start.
                    Controller.location = 1;
                    Instantiate(backGroundLoading);
                }
            }
        }
    }

    public void OnMouseDown()
    {
        if ((GameObject.Find("info") == null) && (GameObject.Find("iap") == null))
        {
            audio.Play();
            Controller.location = 1;
            Instantiate(backGroundLoading);
        }
    }
}
