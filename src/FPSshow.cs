/*
 * Shows frames per second in its GUIText, averaged over updateInterval seconds; without a GUIText
 * it disables itself in Start.
 */
using UnityEngine;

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
		// deltaTime is scaled by timeScale, so this ratio is the real frame rate: 0.02 s frames at
		// scale 1 add 50.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		if( timeleft <= 0.0 ) 
		{
			guiText.text = "" + (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
