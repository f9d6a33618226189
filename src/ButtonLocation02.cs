/*
 * Opens location 2 once it is unlocked. A click, either a release over the GUITexture or a mouse
 * press, plays a sound, sets Controller.location to 2 and instantiates the loading prefab.
 * Controller.location02 must equal 1, which City02ButtonBuy sets when the location is bought;
 * while it is 0, clicks do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ButtonLocation02 : MonoBehaviour
{
    public GameObject backGroundLoading;

    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // Taps are blocked while an "info" or "iap" overlay exists. The OnMouseDown path
                // checks the same.
                if ((GameObject.Find("info") == null) && (GameObject.Find("iap") == null))
                {
                    // The unlock flag is checked after the overlay guard. A locked location gives
                    // no sound and no other feedback.
                    if (Controller.location02 == 1)
                    {
                        audio.Play();
                        Controller.location = 2;
                        Instantiate(backGroundLoading);
                    }
                }
            }
        }
    }

    public void OnMouseDown()
    {
        if ((Controller.location02 == 1) && (GameObject.Find("info") == null) && (GameObject.Find("iap") == null))
        {
            audio.Play();
            Controller.location = 2;
            Instantiate(backGroundLoading);
        }
    }
}
