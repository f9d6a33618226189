/*
 * Play button that plays its sound and loads the "MenuSelect" scene on a click. On Start it sends
 * "Pitch" to the object named "Controller", and no error is raised if nothing receives the
 * message.
 */
using UnityEngine;

[System.Serializable]
public class ButtonPlayOld : MonoBehaviour
{
    public void Start()
    {
        GameObject.Find("Controller").SendMessage("Pitch", SendMessageOptions.DontRequireReceiver);
    }

    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                audio.Play();
                Application.LoadLevel("MenuSelect");
            }
        }
    }

    public void OnMouseDown()
    {
        audio.Play();
        Application.LoadLevel("MenuSelect");
    }
}
