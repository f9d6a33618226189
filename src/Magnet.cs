/*
 * A magnet pickup: when the Player touches it while not crashed and no magnet is active, it asks
 * PlayerObject to play its magnet sound, spawns magnetController and removes itself. It is also
 * destroyed once 5 or more units behind the player.
 */
using UnityEngine;

[System.Serializable]
public class Magnet : MonoBehaviour {

	public GameObject magnetController;

	public bool soundPlayed;
	
	public Transform main;
	
	void Start () {
		main = GameObject.Find("Player").transform;
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
            if (!Controller.playerCrashed) {
                if (!Controller.magnet) {
			        GameObject.Find("PlayerObject").SendMessage("MagnetSound", SendMessageOptions.DontRequireReceiver);
			        Instantiate(magnetController);
			        Destroy(gameObject);
                }
            }
		}
	}
	
	void Update () {
		if (transform.position.z > main.transform.position.z - 5) {
		
		} else {
			Destroy(gameObject);
		}
	}
}
