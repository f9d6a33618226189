/*
 * Draws an immediate-mode GUI button with the given skin and texture at positionX, positionY in
 * screen pixels, sized sizeX by sizeY. Pressing it plays a sound and loads the "MenuSelect" scene.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuButtonPlay : MonoBehaviour
{
    public GUISkin mainSkin;
    public Texture btnTexture;
    public float positionX;
    public float positionY;
    public float sizeX;
    public float sizeY;
    /// <summary>
    /// These 200-pixel defaults apply only until values serialized in the Inspector replace them.
    /// </summary>
    public MainMenuButtonPlay()
    {
        positionX = 200;
        positionY = 200;
        sizeX = 200;
        sizeY = 200;
    }
    public void OnGUI()
    {
        GUI.skin = mainSkin;
        if (GUI.Button(new Rect(positionX, positionY, sizeX, sizeY), btnTexture))
        {
            audio.Play();
            Application.LoadLevel("MenuSelect");
        }
    }
}
