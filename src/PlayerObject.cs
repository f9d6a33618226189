/*
 * Controls the skater model under the Player: it tilts with the device, turns up or down swipes
 * and keys into jump and crouch coroutines, and handles crashing, fuel running out, pickup sounds
 * and scoring. Jump and Crouch set the shared isJumping and isCrouch flags that the obstacle
 * triggers read. Fall clears canPlay and sets playerCrashed, which stops input here, forward
 * motion in Player and spawning in the emitter. Obstacles reach Fall by name through SendMessage.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerObject : MonoBehaviour
{
	public AnimationClip playerFall;
	
	public AudioClip money;
	public AudioClip times;
	public AudioClip magnet;

	public GameObject fuelController;
	public GameObject scoreTable;
	 
	public float zRot;
	public float zRot2;
	 
	public AnimationClip run; 
	public AnimationClip jump; 
	public AnimationClip jump02; 
	public AnimationClip crouch; 
	
	public AudioClip skateUp; 
	public AudioClip skateDown; 
	public AudioClip crash; 
	 
	public GameObject playerShadow; 
	 
	/// <summary>
	/// Selects between the jump and jump02 clips, and Jump sets it from a 1 to 2 draw.
	/// </summary>
	private int jumpAnimation = 1; 
	 
	public GameObject ShowAds;

    public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;

public void Start () 
{
	// The obstacle scripts find this object by this exact name when they send Fall.
	this.gameObject.name = "PlayerObject";
	transform.parent = GameObject.Find("Player").transform;
	fuelController = GameObject.Find("FuelController");
	
	playerShadow = GameObject.Find("PlayerShadow");
	
	// Clears the flags so that a new run starts neither jumping nor crouching.
	Controller.isJumping = false;
	Controller.isCrouch = false;
}

public void Update ()
{	    
   if(!Controller.playerCrashed && Controller.canPlay == true)
   {
		float tilt = Input.acceleration.y * 60; 
		// Eases toward the tilt target. For example, acceleration.y 0.5 gives 30 degrees, and with
		// deltaTime 0.02 zRot moves a tenth of the way, from 0 to 3.
		zRot = Mathf.Lerp(zRot, tilt, Time.deltaTime * 5); 
		transform.rotation = Quaternion.Euler(0,-zRot,0); 
	
    if(Input.touches.Length > 0)
    {
    Touch t = Input.GetTouch(0);
    
       if(t.phase == TouchPhase.Began)
        {
        firstPressPos = new Vector2(t.position.x, t.position.y);
        }
    
       if(t.phase == TouchPhase.Ended)
       {
       secondPressPos = new Vector2(t.position.x, t.position.y);
       // A tap with no movement normalizes to zero and triggers neither branch. After normalizing,
       // an |x| under 0.5 keeps swipes within 30 degrees of vertical.
       currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
   
       currentSwipe.Normalize();
   
          if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && Controller.canPlay == true && Controller.isJumping == false && Controller.isCrouch == false)
          {
          StartCoroutine(Jump());
          }  
       
          if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && Controller.canPlay == true && Controller.isJumping == false && Controller.isCrouch == false)
          {
          StartCoroutine(Crouch());
          }
       }
    }
    
		// Jump sets isJumping before its first yield, so a held key or a down input in the same
		// frame cannot start a second action.
		if(Input.GetKey("up") && Controller.canPlay == true && Controller.isJumping == false && Controller.isCrouch == false)
		{
		   	StartCoroutine(Jump());
		}
		
		if(Input.GetKey("down") && Controller.canPlay == true && Controller.isJumping == false && Controller.isCrouch == false)
		{ 
		    StartCoroutine(Crouch());
		}
  }
}

	
public IEnumerator Fall()
{
	transform.parent.GetComponent<AudioSource>().Stop();
	// Setting these flags first blocks further triggers and input, and the score table appears one
	// second later.
	Controller.canPlay = false;
	Controller.playerCrashed = true;
	GetComponent<Animation>().Play(playerFall.name); 
	GetComponent<AudioSource>().PlayOneShot(crash);
	yield return new WaitForSeconds(1);
	Instantiate(scoreTable);
}	

public IEnumerator NoFuel()
{
	yield return new WaitForSeconds(4);
	Controller.playerCrashed = true;
	GetComponent<Animation>().Stop();
	Instantiate(scoreTable);
}

public void Money()
{
 GetComponent<AudioSource>().PlayOneShot(money);
 // Each coin is worth 10 times the multiplier, for example 30 when times is 3.
 Controller.money += 10 * Controller.times;
}

public void Times()
{
 GetComponent<AudioSource>().PlayOneShot(times);
 Controller.times += 1;
}

public void MagnetSound()
{
 GetComponent<AudioSource>().PlayOneShot(magnet);
}	
	
public IEnumerator Jump()
{  
    jumpAnimation = Random.Range(1, 3);
    
    if(jumpAnimation == 1)
    {
	GetComponent<Animation>().Play(jump.name);
	}

    if(jumpAnimation == 2)
    {
	GetComponent<Animation>().Play(jump02.name);
	}
    
    playerShadow.GetComponent<Animation>().Play("PlayerShadow");
    
	transform.parent.GetComponent<AudioSource>().Stop();
	GetComponent<AudioSource>().PlayOneShot(skateUp);
	Controller.isJumping = true;
	yield return new WaitForSeconds(0.6f);
	// If the run ended during the 0.6 s wait, isJumping stays true and the run clip does not
	// replace the fall clip.
	if(Controller.canPlay)
	{
	Controller.isJumping = false;
	GetComponent<AudioSource>().PlayOneShot(skateDown);
	GetComponent<Animation>().Play(run.name);
	transform.parent.GetComponent<AudioSource>().Play();
	}
}

public IEnumerator Crouch()
{ 
	GetComponent<Animation>().Play(crouch.name);
	Controller.isCrouch = true;
	yield return new WaitForSeconds(0.6f);
	if(Controller.canPlay)
	{
    GetComponent<Animation>().Play(run.name);
	Controller.isCrouch = false;
	}
}
}
