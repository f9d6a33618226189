/*
 * An obstacle that makes the Player fall on entering its trigger unless crouching, and that
 * destroys itself once it trails the Player by five units.
 */
using UnityEngine;

[System.Serializable]
public class CollisionUp : MonoBehaviour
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
 if (other.tag == "Player" && Controller.playerCrashed == false && Controller.isCrouch == false && Controller.canPlay) 
 {
 Destroy(GameObject.Find("PlayerShadow"));
    
 // DontRequireReceiver lets the message pass without an error if nothing handles Fall.
 GameObject.Find("PlayerObject").SendMessage("Fall", SendMessageOptions.DontRequireReceiver);
 }
}
}
