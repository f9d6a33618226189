/*
 * Draws a skinned GUI button at a fixed pixel rect; a click plays this object's sound and loads
 * the MenuSelect level.
 */
using UnityEngine;

[System.Serializable]
public class ButtonScores : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.LoadLevel("MenuSelect");
		}
	}
}
