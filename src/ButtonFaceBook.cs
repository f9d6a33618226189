/*
 * Plays this object's sound and opens a fixed web page in the system browser. It reacts to a mouse
 * release over its GUITexture and also to a mouse press.
 */
using UnityEngine;

[System.Serializable]
public class ButtonFaceBook : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                audio.Play();
                Application.OpenURL("https://www.facebook.com/sample.studio");
            }
        }
    }

    public void OnMouseDown()
    {
        audio.Play();
        Application.OpenURL("https://www.facebook.com/sample.studio");
    }
}
