/*
 * Opens the shop when this GUI texture is clicked or tapped: it plays a sound, makes the iap
 * prefab under the name "iap" unless one exists, and destroys its parent object.
 */
using UnityEngine;

[System.Serializable]
public class ButtonShop : MonoBehaviour {

	public GameObject iap;
	
	void Update() {
		if (Input.GetMouseButtonUp(0)) {
			if (guiTexture.HitTest(Input.mousePosition)) {
				if (GameObject.Find("iap") == null) {
					audio.Play();
					if (GameObject.Find("iap") == null) {
						Instantiate(iap).name = "iap";
					}
					Destroy(transform.parent.gameObject);
				}
			}
		}
	}
	
	void OnMouseDown() {
		audio.Play();
		if (GameObject.Find("iap") == null) {
			Instantiate(iap).name = "iap";
		}
		Destroy(transform.parent.gameObject);
	}
}
