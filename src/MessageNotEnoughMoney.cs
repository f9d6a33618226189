/*
 * Renames itself NotEnoughMoney, plays its sound and destroys itself two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MessageNotEnoughMoney : MonoBehaviour {

	IEnumerator Start() {
		gameObject.name = "NotEnoughMoney";
		audio.Play();
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
}
