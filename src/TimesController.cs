/*
 * Shows Controller.times in its GUIText every frame.
 */
using UnityEngine;

[System.Serializable]
public class TimesController : MonoBehaviour {

	
	void Update () {
		guiText.text = Controller.times.ToString();
	}
}
