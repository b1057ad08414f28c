/*
 * Shows the mean of per-frame rates halfway down the screen. Each frame adds timeScale/deltaTime
 * to accum. When updateInterval runs out, accum/frames is shown to two decimals and the counters
 * reset. For example, 25 frames of 0.02 s give 50.00.
 */
using UnityEngine;

public class NewBehaviourScript28 : MonoBehaviour {
public float updateInterval = 0.5F;
private float accum   = 0; // FPS accumulated over the interval
private int   frames  = 0; // Frames drawn over the interval
private float timeleft; // Left time for current interval
public string fpsText="";
public GUISkin skin; 

	
	void Start () { 
	
	timeleft = updateInterval; 
	
	} 
	 
	
	void Update () {
	
	timeleft -= Time.deltaTime;
	accum += Time.timeScale/Time.deltaTime;
	++frames;
	
	if( timeleft <= 0.0 ) {
    fpsText=""+(accum/frames).ToString("f2");

    timeleft = updateInterval;
    accum = 0.0F;
    frames = 0;
	
	}
	
	}
	
	public void OnGUI () {
	GUI.skin=skin;

	
	GUI.Label(new Rect(25,Screen.height/2, 300f, 60f), fpsText);
	}
}
