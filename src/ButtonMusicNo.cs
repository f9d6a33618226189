/*
 * Each frame it hides this GUITexture while Controller.music is 0 and shows it while it is 1. The
 * texture is left unchanged whenever an "iap" object exists.
 */
using UnityEngine;

[System.Serializable]
public class ButtonMusicNo : MonoBehaviour
{
    public void Update()
    {
        if ((Controller.music == 0) && (GameObject.Find("iap") == null)) ((GUITexture)GetComponent(typeof(GUITexture))).enabled = false;
        if ((Controller.music == 1 && GameObject.Find("iap") == null)) ((GUITexture)GetComponent(typeof(GUITexture))).enabled = true;
    }
}
