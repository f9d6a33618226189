/*
 * A pause control: a click on its GUI texture, by Update's hit test or by OnMouseDown, stops time,
 * sets Controller.volume to 0 and sets Controller.isPaused. While paused, OnGUI draws two buttons:
 * menu restores time and volume to 1 and 5, spawns ShowAds and loads MenuMain; continue restores
 * them and clears the pause.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture buttonMenuTexture;
	public Texture buttonContinueTexture;
	public float positionXMenu = 200;
	public float positionYMenu = 200;
	public float sizeXMenu = 400;
	public float sizeYMenu = 200;
	public float positionXContinue = 200;
	public float positionYContinue = 200;
	public float sizeXContinue = 400;
	public float sizeYContinue = 200;
	
	public GameObject ShowAds;
	public GameObject BackGroundLoadingHome;
	
	void Update() {
		if (Input.GetMouseButtonUp(0)) {
			if (guiTexture.HitTest(Input.mousePosition)) {
				if (Controller.isPaused == false) {
					Controller.volume = 0;
					// With timeScale 0, scaled deltaTime is zero, so movement and WaitForSeconds
					// stop, while OnGUI still runs for the buttons.
					Time.timeScale = 0;
					Controller.isPaused = true;
				}
			}
		}
	}
	
	void OnMouseDown() {
		if (Controller.isPaused == false) {
			Controller.volume = 0;
			Time.timeScale = 0;
			Controller.isPaused = true;
		}
		}

	void OnGUI()
	{
		GUI.skin = mainSkin;
		if (Controller.isPaused) {
			
			if (GUI.Button(new Rect(positionXMenu,positionYMenu,sizeXMenu,sizeYMenu), buttonMenuTexture)) {
				Controller.volume = 5;
				Time.timeScale = 1;
				Instantiate(ShowAds);
				Application.LoadLevel("MenuMain");
				Destroy(gameObject);
			}
			if (GUI.Button(new Rect(positionXContinue,positionYContinue,sizeXContinue,sizeYContinue), buttonContinueTexture)) {
				Controller.volume = 5;
				Time.timeScale = 1;
				Controller.isPaused = false;
			}
		}
	}
}
