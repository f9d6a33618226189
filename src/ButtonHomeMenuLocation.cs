/*
 * Moves this object sideways by the lock flag of the current selection and draws a skinned GUI
 * button that plays its sound and loads MainMenu's level "MenuMain". Update reads only
 * Controller's static selection fields, so the object's place follows whatever the selection
 * screen last wrote, re-applied every frame. The moved transform and the drawn button are
 * independent: Update changes transform.position, while OnGUI always draws at the pixel rect given
 * by positionX, positionY, sizeX and sizeY.
 */
using UnityEngine;

[System.Serializable]
public class ButtonHomeMenuLocation : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void Update () {
		// For each selection 1 to 5, a flag of 0 puts x at 2 and a flag of 1 puts it at 0.86; any
		// other selection or flag value leaves x where it was. E.g. player 3 with player03 == 1
		// gives x = 0.86.
		if (Controller.player == 1 && Controller.player01 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 1 && Controller.player01 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 2 && Controller.player02 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 2 && Controller.player02 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 3 && Controller.player03 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 3 && Controller.player03 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 4 && Controller.player04 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 4 && Controller.player04 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 5 && Controller.player05 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 5 && Controller.player05 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
    }
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		// GUI.Button is true on the frame the button is clicked; the rect is in screen pixels and
		// does not follow the transform moved in Update.
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.LoadLevel("MenuMain");
		}
	}
}
