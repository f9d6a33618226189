/*
 * Raises Controller.volume by one step per click and stops at 5, the step ButtonVolumeController
 * maps to full volume.
 */
using UnityEngine;

[System.Serializable]
public class ButtonVolumeMore : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (guiTexture.HitTest(Input.mousePosition))
            {
                if (Controller.volume < 5) Controller.volume += 1;
            }
        }
    }

    public void OnMouseDown()
    {
        if (Controller.volume < 5) Controller.volume += 1;
    }
}
