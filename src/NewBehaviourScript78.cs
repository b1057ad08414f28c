/*
 * Runs the opening screen. Start updates PlayerPrefs counters, stores a fixed start position and
 * rotation, sets quality and a reduced resolution, waits for a web request to record connectivity,
 * then loads setings 3 seconds later. Meanwhile OnGUI draws the background, and while a is above 0
 * it also draws layered images and INSTALL and NEXT buttons. Update watches for multi-touch and
 * drives a half-second blink through dor.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript78 : MonoBehaviour
{
   public  int a = 0;
   public int poj=0;
	public Texture tex;
	public Texture texww;
	public Texture texww1;
	public Texture texww2;
	public Texture texww3;
	public Texture texww4;
	public Texture texww5;
	public int instalacija;
	public	GUISkin skin;
	public int b;
	public int matko;
	public virtual IEnumerator Start()
	{
		
		
		// matko is reset on every start, so a value stored in an earlier run does not carry over.
		PlayerPrefs.SetInt("matko",0);
		PlayerPrefs.SetInt("rate1",1);
		instalacija = PlayerPrefs.GetInt("instalacija");
		// pojav and pojav1 count starts. A missing key reads 0, so the first run stores 1.
		PlayerPrefs.SetInt("pojav",PlayerPrefs.GetInt("pojav")+1);
		PlayerPrefs.SetInt("pojav1",PlayerPrefs.GetInt("pojav1")+1);
		
		 poj = PlayerPrefs.GetInt("pojav");
		
		
		
		PlayerPrefs.SetFloat("pozicijax",6380f);
		PlayerPrefs.SetFloat("pozicijay",1267f);
		PlayerPrefs.SetFloat("pozicijaz",-4011f);
		PlayerPrefs.SetFloat("rotacijax",0F);
		PlayerPrefs.SetFloat("rotacijay",291f);
		PlayerPrefs.SetFloat("rotacijaz",0f);
		
		 QualitySettings.SetQualityLevel(2,true);
		
	
		
		int rezx;
		 int rezy;
		 // Taller screens keep 60% of each side, others 70%. For example, 1920x1080 becomes
		 // 1152x648 and 1280x720 becomes 896x504.
		 if (Screen.height>1000)
		{
		 rezx = 6*Screen.width/10;
		 rezy = 6*Screen.height/10;
		}
		else {rezx = 7*Screen.width/10;
	 rezy = 7*Screen.height/10;}
		 Screen.SetResolution(rezx,rezy,true);
		string url = "https://google.com";
		WWW www = new WWW(url);                 
 		// Start pauses here until the request finishes. internet is then stored as 1 with no error
 		// and 0 otherwise.
 		yield return www;
		if (string.IsNullOrEmpty(www.error))PlayerPrefs.SetInt("internet", 1);
		else PlayerPrefs.SetInt("internet", 0);
		yield return new WaitForSeconds(3);
		
		Application.LoadLevel("setings");
  Handheld.StartActivityIndicator();

	}

	void Update () 
	{
		// More than three simultaneous touches set matko in memory and in PlayerPrefs, which makes
		// OnGUI cover the background with texww.
		if (Input.touchCount > 3) {PlayerPrefs.SetInt("matko",1); matko=1;}
		// b cycles 1 for 0.5 s, 2 for 0.5 s, then 0, which restarts dor. texww3 therefore shows
		// every other half second.
		if (b==0) {b=1;StartCoroutine(dor());}
	}
	public virtual IEnumerator dor()
	{
		yield return new WaitForSeconds(.5F);
		b=2;
		  yield return new WaitForSeconds(.5F);
		  b=0;
		
	}
	public virtual void OnGUI()
	{
		GUI.skin = skin;
		// On a screen 1080 pixels high, button text is 77 pixels.
		skin.button.fontSize = Screen.height/14;
	
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex); 
		
		if (matko==1) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texww);
		// Nothing in this class sets a. Each higher value adds a layer: a of 3 draws texww, texww1
		// and texww2, while texww3 appears only in the blink phase.
		if (a>0) 
		{
		
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texww);
		 if (a>1) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texww1);  
		if (a>2) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texww2);
		if (a>3) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texww4);
		if (a>4) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texww5);
			if (b==2) GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texww3);
			
			// Before opening the store page, INSTALL stores instalacija as 1 and adds 5 to
			// lobanja.
			if (GUI.Button(new Rect(Screen.width/2,8*Screen.height/9,Screen.width/6,Screen.height/10),"INSTALL")) {PlayerPrefs.SetInt("instalacija",1);PlayerPrefs.SetInt("lobanja",PlayerPrefs.GetInt("lobanja")+5);  Application.OpenURL("https://play.google.com/store/apps/details?id=com.Valdetix.WW4war");}
		
			if (GUI.Button(new Rect(3*Screen.width/4,8*Screen.height/9,Screen.width/6,Screen.height/10),"NEXT")) {Application.LoadLevel("setings"); Handheld.StartActivityIndicator();}
		
		}
	}
}
