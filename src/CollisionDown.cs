/*
 * An obstacle that makes the Player fall on entering its trigger unless jumping, and that removes
 * itself once five units behind the Player.
 */
using UnityEngine;

[System.Serializable]
public class CollisionDown : MonoBehaviour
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
 // Only jumping avoids the crash here, and the playerCrashed check keeps a second contact from
 // sending Fall again.
 if (other.tag == "Player" && Controller.playerCrashed == false &&  Controller.isJumping == false && Controller.canPlay)
 {	
 Destroy(GameObject.Find("PlayerShadow"));
	
 GameObject.Find("PlayerObject").SendMessage("Fall", SendMessageOptions.DontRequireReceiver);
 }
}
}
