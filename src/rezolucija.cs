/*
 * Measures the frame rate over short intervals and, while a is 0, steps b down when the average
 * falls under 69. It computes rezx1 and rezy1 as b tenths of the starting screen size. Start
 * records that size and the timer, Update gathers and checks the samples, and OnGUI draws a
 * backdrop with the average and rezx1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(GUIText))]
public class rezolucija : MonoBehaviour {
		public Texture tex ;
		public float updateInterval = 0.5F; 
		private float accum = 0.0f; // FPS accumulated over the interval
		private int frames = 0; // Frames drawn over the interval
		private float timeleft; // Left time for current interval
		public Material mat ;
		public int a ;
		public int rezx;
		public int rezy;
		public int rezx1;
		public int rezy1;
		public int b = 10;
		public GUISkin skin ;
		public IEnumerator Start () {
			
			rezx = Screen.width;
			rezy = Screen.height;
			if( !GetComponent<GUIText>() ){
				print ("FramesPerSecond needs a GUIText component!");
				enabled = false;
				yield break;
			}
			timeleft = updateInterval; 
			
				 yield return new WaitForSeconds(5.0f);
		}
		
		public void Update()
		{
			
			timeleft -= Time.deltaTime;
			// Adds timeScale/deltaTime for each frame, so accum/frames is the mean rate; for
			// example, 0.02 s frames at a time scale of 1 give 50.
			accum += Time.timeScale/Time.deltaTime;
			++frames;
			
			 // Interval ended - update GUI text and start new interval
			if( (timeleft <= 0.0f))
			{
        		if (a == 0)	
        			GetComponent<GUIText>().text = ""+(accum/frames).ToString("f2")+"   "+rezx1.ToString("f0");
				if (a == 0 ) {
						if ( accum/frames < 69)
						{
						
							// b starts at 10 and is held at 6 or above, so the computed size is at
							// least 60% of the start size.
							b  --;
							if (b < 6)
								b =6;
								
							
							// Integer arithmetic; for example, width 1920 with b 9 gives 17280/10
							// = 1728.
							rezx1 =  Mathf.FloorToInt(b*rezx /10); 
							rezy1  = Mathf.FloorToInt(b*rezy  /10);
							
							// The resolution changes while rezx1 stays above half the starting
							// width less 10 pixels.
							if ( rezx1 > (rezx /2)-10)
							Screen.SetResolution(rezx1 ,rezy1 ,true);
						}
				}
				// Starts a new interval with cleared totals.
				timeleft = updateInterval; 
				
				accum = 0.0f;
				frames = 0;
			}
		}
		public void OnGUI (){
			skin = GUI.skin;
			skin.label.fontSize = Screen.height/20;
			
			 GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), tex, ScaleMode.StretchToFill);
		
			GUI.Label(new Rect(Screen.width/22,Screen.height/3,Screen.width/3,Screen.height/7),(accum/frames).ToString("f2"));
			GUI.Label(new Rect(Screen.width/22,Screen.height/2,Screen.width/3,Screen.height/7),"fps  "+rezx1.ToString("f0"));

		}
}
