using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonHomeMenuLocation : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void Update () {
		// Each character uses its own flag, 0 or 1; flag 0 moves the button to x=2 and flag 1
		// brings it to x=0.86, and no branch matches for a player number outside 1 to 5.
		if (Controller.player == 1 && Controller.player01 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 1 && Controller.player01 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 2 && Controller.player02 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 2 && Controller.player02 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 3 && Controller.player03 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 3 && Controller.player03 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 4 && Controller.player04 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 4 && Controller.player04 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
        if (Controller.player == 5 && Controller.player05 == 0) {
            Vector3 position = transform.position;
            position.x = 2;
            transform.position = position;
        }
        if (Controller.player == 5 && Controller.player05 == 1)
        {
            Vector3 position = transform.position;
            position.x = 0.86f;
            transform.position = position;
        }
    }
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.LoadLevel("MenuMain");
		}
	}
}
[System.Serializable]
public class ButtonMoreGames : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.OpenURL("https://store.example/developer?id=Sample%20Studio&hl=en");
		}
	}
}
[System.Serializable]
public class ButtonPlay : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.LoadLevel("MenuSelect");
		}
	}
}
[System.Serializable]
public class ButtonScores : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.LoadLevel("MenuSelect");
		}
	}
}
[System.Serializable]
public class ButtonPlayMenuSelect : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 400;
	public float sizeY = 200;
	
	void Update () {
        // As above, flag 0 sets the button to x=800 and flag 1 to 350; for any other player number
        // the previous position stays.
        if (Controller.player == 1 && Controller.player01 == 0) {
            positionX = 800;
        }
        if (Controller.player == 1 && Controller.player01 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 2 && Controller.player02 == 0) {
            positionX = 800;
        }
        if (Controller.player == 2 && Controller.player02 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 3 && Controller.player03 == 0) {
            positionX = 800;
        }
        if (Controller.player == 3 && Controller.player03 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 4 && Controller.player04 == 0) {
            positionX = 800;
        }
        if (Controller.player == 4 && Controller.player04 == 1)
        {
            positionX = 350;
        }
        if (Controller.player == 5 && Controller.player05 == 0) {
            positionX = 800;
        }
        if (Controller.player == 5 && Controller.player05 == 1)
        {
            positionX = 350;
        }
    }
	
	void OnGUI()
	{		
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX,positionY,sizeX,sizeY), btnTexture)) {
			audio.Play();
			Application.LoadLevel("MenuLocation");
		}
	}
}
[System.Serializable]
public class ButtonShop : MonoBehaviour {

	public GameObject iap;
	
	void Update() {
		if (Input.GetMouseButtonUp(0)) {
			if (guiTexture.HitTest(Input.mousePosition)) {
				// The "iap" check keeps the store from opening twice, since the mouse-up path and
				// OnMouseDown can both fire for one click.
				if (GameObject.Find("iap") == null) {
					audio.Play();
					if (GameObject.Find("iap") == null) {
						Instantiate(iap).name = "iap";
					}
					// The parent is destroyed after the store opens, so this button's own object
					// goes with it.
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
[System.Serializable]
public class Message321GO : MonoBehaviour {

	public GameObject three;
	public GameObject two;
	public GameObject one;
	public GameObject go;
	
	IEnumerator Start () {
		Instantiate(three);
		yield return new WaitForSeconds(2);
		// Destroy finds the countdown clone by its "(Clone)" name, so renaming the prefab breaks
		// the lookup and the old digit stays on screen.
		Destroy(GameObject.Find("three(Clone)"));
		Instantiate(two);
		yield return new WaitForSeconds(1);
		Destroy(GameObject.Find("two(Clone)"));
		Instantiate(one);
		yield return new WaitForSeconds(1);
		Destroy(GameObject.Find("one(Clone)"));
		Instantiate(go);
        // Play is enabled as "GO" appears, three seconds after Start, before the final two-second
        // wait that only clears the GO label.
        Controller.canPlay = true;
		yield return new WaitForSeconds(2);
		Destroy(GameObject.Find("go(Clone)"));
	}
	
	void Update () {
	}
}
[System.Serializable]
public class MessageLowFuel : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		bool lf = true;
		// Low fuel shows the warning at x=0.5; otherwise it is parked at x=-0.32.
		if (Controller.lowFuel == lf) {
			Vector3 position = transform.position;
			position.x = 0.5f;
			transform.position = position;
		}
		if (Controller.lowFuel != lf) {
			Vector3 position = transform.position;
			position.x = -0.32f;
			transform.position = position;
		}
	}
}
[System.Serializable]
public class MessageNotEnoughMoney : MonoBehaviour {

	IEnumerator Start() {
		// The fixed name lets other scripts find this message by name; it removes itself after two
		// seconds.
		gameObject.name = "NotEnoughMoney";
		audio.Play();
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
}
[System.Serializable]
public class playerPriceController : MonoBehaviour {

	public GameObject locker;

	void Update () {
		Vector3 position = transform.position;
		// The price label follows the locker's x position each frame so the two stay lined up.
		position.x = locker.transform.position.x;
		transform.position = position;
		// Player 1 has no case, so the text keeps its last value when it is selected.
		if (Controller.player == 2) {guiText.text = "$ " + Controller.player02Price;}
		if (Controller.player == 3) {guiText.text = "$ " + Controller.player03Price;}
		if (Controller.player == 4) {guiText.text = "$ " + Controller.player04Price;}
		if (Controller.player == 5) {guiText.text = "$ " + Controller.player05Price;}
		if (Controller.player == 6) {guiText.text = "$ " + Controller.player06Price;}
	}
}
[System.Serializable]
public class DestroyHolder : MonoBehaviour {

	public Transform main;
	
	void Start () {
		main = GameObject.Find("Player").transform;
	}
	
	void Update () {
		if (transform.position.z > main.transform.position.z - 20) {
		} else {
			Destroy(gameObject);
		}
	}
}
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
                // A second magnet is ignored while one is active, so this pickup stays in the
                // world until it falls 5 units behind.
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
		bool ms = true;
		if (Controller.magnet == ms) {
			// The magnet only pulls coins in a band from 1 behind to 6 ahead of the player, moving
			// them at 10 units per second.
			if (!(transform.position.z > main.transform.position.z + 6)) { 
			if (!(transform.position.z < main.transform.position.z - 1)) {
				transform.position = Vector3.MoveTowards(transform.position, main.position, 10 * Time.deltaTime);			
			} }
		}
		// Coins more than 5 units behind the player are removed, magnet or not.
		if (transform.position.z > main.transform.position.z - 5) {
		
		} else {
			Destroy(gameObject);
		}
	}
}
[System.Serializable]
public class MoneyController : MonoBehaviour {

	
	void Update () {
            guiText.text = "$ " + Controller.money;
	}
}
[System.Serializable]
public class MoneyEmitter : MonoBehaviour {

	public GameObject[] money;
	
	public float interval = 1;
	
	IEnumerator Start () {
		yield return new WaitForSeconds(interval);
		Emitter();
	}
	
	public void Emitter() {
		bool fu = true;
		if (!Controller.playerCrashed) {
			if (Controller.fuel == fu) {
			// The index range is 0 to 3 because the int Random.Range excludes its max, so the
			// money array needs at least four prefabs.
			GameObject go = (GameObject)Instantiate(money[Random.Range(0,4)]);
			Vector3 vect3 = go.transform.position;
			vect3.x = transform.position.x;
			go.transform.position = vect3;
			float z = transform.position.z;
			Vector3 vect33 = go.transform.position;
			vect33.z = z;
			go.transform.position = vect33;
			// Restarting Start re-arms the wait, so coins keep coming one interval apart only
			// while fuel lasts and the player has not crashed; once either fails, the chain stops
			// and nothing here restarts it.
			StartCoroutine(Start());
			}
		}
	}
	
	void Update () {
			if (Input.GetMouseButtonDown(0)) {
				// With integer bounds these give 1 while the button is held and 2 or 3 after
				// release, so coins spawn faster while pressing.
				interval = Random.Range(1,2);
				
			}
			if (Input.GetMouseButtonUp(0)) {
				interval = Random.Range(2,4);
			}
	}
}
[System.Serializable]
public class MoneyEmitterHolder : MonoBehaviour {
	
	public Transform main;
	
	void Start (){
		main = GameObject.Find("Player").transform;
		StartCoroutine(Restart());
	}
	
	void Update() {
		// The holder sits 20 units ahead of the player, and DestroyHolder removes objects once
		// they are 20 units behind.
		float z = main.transform.position.z + 20;
		Vector3 vect3 = transform.position;
		vect3.z = z;
		transform.position = vect3;
	}
	
	public IEnumerator Restart() {
		// Random.Range(1,4) returns 1, 2 or 3, one value per lane x position below.
		int xRange = Random.Range(1,4);
		if (xRange == 1) {
			float x = -0.21f;
			Vector3 vect3 = transform.position;
			vect3.x = x;
			transform.position = vect3;
		}
		if (xRange == 2) {
			float x = 0.52f;
			Vector3 vect3 = transform.position;
			vect3.x = x;
			transform.position = vect3;
		}
		if (xRange == 3) {
			float x = 1.18f;
			Vector3 vect3 = transform.position;
			vect3.x = x;
			transform.position = vect3;
		}
		yield return new WaitForSeconds(0.1f);
		// Calling Start again restarts this coroutine, so the holder jumps to a random lane every
		// 0.1 seconds.
		Start();
	}
}
[System.Serializable]
public class TimesController : MonoBehaviour {

	
	void Update () {
		guiText.text = Controller.times.ToString();
	}
}
[System.Serializable]
public class TurboMoney : MonoBehaviour {

public AnimationClip tMoneyShow;
public AnimationClip tMoneyHide;

	
	void Update () {
		bool fu = true;
        if (Input.GetMouseButton(0)) {
            if (Controller.fuel == fu) {
                if (Controller.canPlay == fu) {
                    if (!Controller.playerCrashed) {
                        // Bonus grows at 8 per second of holding; for example, 2.5 seconds held
                        // gives 20.
                        Controller.turboMoney = Controller.turboMoney + (8 * Time.deltaTime);
                        animation.Play(tMoneyShow.name);
                    }
                }
            }
        }
        // The bonus is banked on release whether or not fuel or the crash state allowed it to
        // grow.
        if (Input.GetMouseButtonUp(0)) {
            if (Controller.canPlay == fu) {
                // The cast truncates, so a bonus of 19.9 adds 19 to money.
                Controller.money = (int)(Controller.money + Controller.turboMoney);
                Controller.turboMoney = 0;
                animation.Play(tMoneyHide.name);
            }
        }
		guiText.text = "+$ " + Controller.turboMoney.ToString("F0");
	}
}
[System.Serializable]
public class DistanceController : MonoBehaviour {

	
	void Update () {
		if (!Controller.playerCrashed) {
			// Distance rises 20 per second until the crash; at 60 fps that is about 0.33 per
			// frame.
			Controller.distance += 20 * Time.deltaTime;
		}
		guiText.text = Controller.distance.ToString("F1");
	}
}
[System.Serializable]
public class FPSshow : MonoBehaviour {
	public float updateInterval = 0.5f;

	private float accum   = 0; // FPS accumulated over the interval
	private int   frames  = 0; // Frames drawn over the interval
	private float timeleft; 	

	void Start() {
		if (!guiText)
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}

	void Update() {
		timeleft -= Time.deltaTime;
		// Dividing timeScale by frame time gives the rate each frame; averaging over the interval
		// smooths it, for example 30 frames near 0.0167 s each show about 60.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// The readout refreshes only once timeleft runs out, so with the default 0.5 it changes
		// twice per second.
		if( timeleft <= 0.0 ) 
		{
			guiText.text = "" + (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
[System.Serializable]
public class Pause : MonoBehaviour {

	public GUISkin mainSkin;
	public Texture buttonMenuTexture;
	public Texture buttonContinueTexture;
	public float positionXMenu = 200;
	public float positionYMenu = 200;
	public float sizeXMenu = 400;
	public float sizeYMenu = 200;
	public float positionXContinue = 200;
	public float positionYContinue = 200;
	public float sizeXContinue = 400;
	public float sizeYContinue = 200;
	
	public GameObject ShowAds;
	public GameObject BackGroundLoadingHome;
	
	void Update() {
		if (Input.GetMouseButtonUp(0)) {
			if (guiTexture.HitTest(Input.mousePosition)) {
				if (Controller.isPaused == false) {
					Controller.volume = 0;
					// Setting timeScale to 0 stops WaitForSeconds and deltaTime-based motion,
					// while OnGUI keeps running so the buttons below still respond.
					Time.timeScale = 0;
					Controller.isPaused = true;
				}
			}
		}
	}
	
	void OnMouseDown() {
		if (Controller.isPaused == false) {
			Controller.volume = 0;
			Time.timeScale = 0;
			Controller.isPaused = true;
		}
		}

	void OnGUI()
	{
        bool p = true;
		GUI.skin = mainSkin;
		if (Controller.isPaused == p) {
			
			if (GUI.Button(new Rect(positionXMenu,positionYMenu,sizeXMenu,sizeYMenu), buttonMenuTexture)) {
				Controller.volume = 5;
				// timeScale must be set back to 1 before loading the menu, because it carries over
				// into the next scene.
				Time.timeScale = 1;
				Instantiate(ShowAds);
				// Adding the ShowAds object right before loading the scene means it runs there
				// only if it survives the load.
				Application.LoadLevel("MenuMain");
				Destroy(gameObject);
			}
			if (GUI.Button(new Rect(positionXContinue,positionYContinue,sizeXContinue,sizeYContinue), buttonContinueTexture)) {
				Controller.volume = 5;
				Time.timeScale = 1;
				Controller.isPaused = false;
			}
		}
	}
}
[System.Serializable]
public class VariableTester : MonoBehaviour {

	
	void Update () {
	
		guiText.text = Controller.speed.ToString();
	}
}
