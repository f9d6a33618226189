/*
 * Adds 20 units a second to Controller.distance while not crashed and shows it with one decimal.
 */
using UnityEngine;

[System.Serializable]
public class DistanceController : MonoBehaviour {

	
	void Update () {
		if (!Controller.playerCrashed) {
			Controller.distance += 20 * Time.deltaTime;
		}
		guiText.text = Controller.distance.ToString("F1");
	}
}
