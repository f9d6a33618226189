/*
 * Opens location 4 once it is unlocked. A click plays a sound, sets Controller.location to 4 and
 * instantiates the loading prefab. Controller.location04 must equal 1, which City04ButtonBuy sets
 * on purchase; while it is 0, the click is ignored.
 */
using UnityEngine;

[System.Serializable]
public class ButtonLocation04 : MonoBehaviour
{
    public GameObject backGroundLoading;

    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                // Overlay guard for the tap path. The OnMouseDown path below checks open
                // overlays too.
                if ((GameObject.Find("info") == null) && (GameObject.Find("iap") == null))
                {
                    // The unlock flag is checked after the overlay guard. A locked location gives
                    // no sound and no other feedback.
                    if (Controller.location04 == 1)
                    {
                        audio.Play();
                        Controller.location = 4;
                        Instantiate(backGroundLoading);
                    }
                }
            }
        }
    }

    public void OnMouseDown()
    {
        if ((Controller.location04 == 1) && (GameObject.Find("info") == null) && (GameObject.Find("iap") == null))
        {
            audio.Play();
            Controller.location = 4;
            Instantiate(backGroundLoading);
        }
    }
}
