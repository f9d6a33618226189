/*
 * A coin: touching the Player while not crashed sends Money to PlayerObject and removes the coin.
 */
using UnityEngine;

[System.Serializable]
public class Money : MonoBehaviour {
	
	public Transform main;
	
	void Start () {
		main = GameObject.Find("Player").transform;
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
		if (!Controller.playerCrashed) {
			GameObject.Find("PlayerObject").SendMessage("Money", SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
			}
		}
	}
	
	void Update () {
		if (Controller.magnet) {
			// With the magnet on, only coins from 1 behind to 6 ahead of the player on z are
			// pulled toward it at 10 units a second; e.g. 4 ahead moves, 8 ahead waits.
			if (!(transform.position.z > main.transform.position.z + 6)) { 
			if (!(transform.position.z < main.transform.position.z - 1)) {
				transform.position = Vector3.MoveTowards(transform.position, main.position, 10 * Time.deltaTime);			
			} }
		}
		if (transform.position.z > main.transform.position.z - 5) {
		
		} else {
			Destroy(gameObject);
		}
	}
}
