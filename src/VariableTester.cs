/*
 * Shows Controller.speed in its GUIText every frame.
 */
using UnityEngine;

[System.Serializable]
public class VariableTester : MonoBehaviour {

	
	void Update () {
	
		guiText.text = Controller.speed.ToString();
	}
}
