/*
 * A skinned GUI button that loads MenuLocation when clicked, whose horizontal pixel position
 * follows the lock flag of the current selection. Update rewrites positionX every frame, so an
 * inspector value only lasts until a known selection and flag match.
 */
using UnityEngine;

[System.Serializable]
public class ButtonPlayMenuSelect : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void Update () {
        // For selections 1 to 5, flag 0 parks the button at x 800 and flag 1 brings it to 350;
        // e.g. player 2 with player02 == 0 gives 800. Any other value keeps the last positionX.
        if (Controller.player == 1 && Controller.player01 == 0) {
            positionX = 800;
        }
        if (Controller.player == 1 && Controller.player01 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 2 && Controller.player02 == 0) {
            positionX = 800;
        }
        if (Controller.player == 2 && Controller.player02 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 3 && Controller.player03 == 0) {
            positionX = 800;
        }
        if (Controller.player == 3 && Controller.player03 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 4 && Controller.player04 == 0) {
            positionX = 800;
        }
        if (Controller.player == 4 && Controller.player04 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 5 && Controller.player05 == 0) {
            positionX = 800;
        }
        if (Controller.player == 5 && Controller.player05 == 1)
        {
            positionX = 350;
        }
    }
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.LoadLevel("MenuLocation");
		}
	}
}
