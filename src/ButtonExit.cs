/*
 * Quits the application when its GUITexture is clicked, unless an "iap" object exists or
 * Controller.showingQuestion is set.
 */
using UnityEngine;

[System.Serializable]
public class ButtonExit : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                if (GameObject.Find("iap") == null && !Controller.showingQuestion) Application.Quit();
            }
        }
    }
}
