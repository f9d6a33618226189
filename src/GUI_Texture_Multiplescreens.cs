/*
 * Draws a text-free GUI button laid out in a fixed design space that is scaled to the real screen.
 * Separate rects are used for landscape and portrait. A click sends a Button message to this same
 * GameObject, so any component on it with a Button method, such as the cross-promotion scripts,
 * handles the press.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_Texture_Multiplescreens : MonoBehaviour
{
    public float native_width;
    public float native_height;
    public float xPositionPortrait;
    public float yPositionPortrait;
    public float xSizePortrait;
    public float ySizePortrait;
    public float xPositionLandScape;
    public float yPositionLandScape;
    public float xSizeLandScape;
    public float ySizeLandScape;
    public GUISkin guiSkin;
    public GUIStyle style_1;
    public int depth;

    public GUI_Texture_Multiplescreens()
    {
        // These defaults set a 1920x1080 design space. All rect values below are in those units,
        // not in pixels.
        this.native_width = 1920;
        this.native_height = 1080;
        this.xPositionPortrait = 1f;
        this.yPositionPortrait = 1f;
        this.xSizePortrait = 1f;
        this.ySizePortrait = 1f;
        this.xPositionLandScape = 1f;
        this.yPositionLandScape = 1f;
        this.xSizeLandScape = 1f;
        this.ySizeLandScape = 1f;
        this.depth = 1;
    }

    public virtual void OnGUI()
    {
        GUI.depth = this.depth;
        GUI.skin = this.guiSkin;
        // Screen.width is an int divided by a float, so the result is fractional. For example, a
        // 1280x720 screen gives 0.667 on both axes, and a rect at x = 960 lands at pixel 640.
        float scaleX = Screen.width / this.native_width;
        float scaleY = Screen.height / this.native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
        // A width of exactly 800 forces the landscape rect whatever the orientation; otherwise any
        // landscape orientation selects it.
        if ((Screen.width == 800) || (Screen.orientation == ScreenOrientation.Landscape) || (Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight))
        {
            if (GUI.Button(new Rect(this.xPositionLandScape, this.yPositionLandScape, this.xSizeLandScape, this.ySizeLandScape), string.Empty, this.style_1))
            {
                // DontRequireReceiver keeps a GameObject without a Button handler from logging an
                // error.
                this.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (GUI.Button(new Rect(this.xPositionPortrait, this.yPositionPortrait, this.xSizePortrait, this.ySizePortrait), string.Empty, this.style_1))
        {
            this.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
    }
}
