/*
 * Follows the locker's x every frame and shows the price of selections 2 to 6 as "$ n"; any other
 * selection leaves the text unchanged.
 */
using UnityEngine;

[System.Serializable]
public class playerPriceController : MonoBehaviour {

	public GameObject locker;

	void Update () {
		Vector3 position = transform.position;
		position.x = locker.transform.position.x;
		transform.position = position;
		if (Controller.player == 2) {guiText.text = "$ " + Controller.player02Price;}
		if (Controller.player == 3) {guiText.text = "$ " + Controller.player03Price;}
		if (Controller.player == 4) {guiText.text = "$ " + Controller.player04Price;}
		if (Controller.player == 5) {guiText.text = "$ " + Controller.player05Price;}
		if (Controller.player == 6) {guiText.text = "$ " + Controller.player06Price;}
	}
}
