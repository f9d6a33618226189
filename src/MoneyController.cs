/*
 * Shows Controller.money in its GUIText every frame, after a dollar sign.
 */
using UnityEngine;

[System.Serializable]
public class MoneyController : MonoBehaviour {

	
	void Update () {
            guiText.text = "$ " + Controller.money;
	}
}
