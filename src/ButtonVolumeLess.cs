/*
 * Lowers Controller.volume by one step per click and stops at 0. ButtonVolumeController turns the
 * step into the actual listener volume.
 */
using UnityEngine;

[System.Serializable]
public class ButtonVolumeLess : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                if (Controller.volume > 0) Controller.volume -= 1;
            }
        }
    }

    public void OnMouseDown()
    {
        if (Controller.volume > 0) Controller.volume -= 1;
    }
}
