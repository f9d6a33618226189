/*
 * An obstacle that ends the run on any Player contact, since neither jumping nor crouching is
 * checked, and that destroys itself once five units behind the Player.
 */
using UnityEngine;

[System.Serializable]
public class CollisionUpDown : MonoBehaviour
{
public Transform main;

public void Start ()
{
 main = GameObject.Find("Player").transform;
}

public void Update ()
{
	if(transform.position.z <= main.transform.position.z - 5)
	{
	Destroy(gameObject);
	}
}

public void OnTriggerEnter(Collider other) 
{
 if (other.tag == "Player" && Controller.playerCrashed == false && Controller.canPlay) 
 {
 Destroy(GameObject.Find("PlayerShadow"));
	
 GameObject.Find("PlayerObject").SendMessage("Fall", SendMessageOptions.DontRequireReceiver);
 }
}

}
