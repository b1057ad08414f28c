/*
 * Handles level selection for another campaign, with the current level in "nivo5" and the highest
 * level reached in "nivo51". Start loads gold and levels, resolves the "pobeda" and "medalja"
 * keys, and changes the backdrop texture after 5 seconds and again 15 seconds later. OnGUI paints
 * the screen and, while a is zero, lets "-" and "+" move the level between 1 and the highest
 * reached, with play loading a scene by level band. A nonzero a gives a splash that overlays
 * sourceTex and loads scena after 4 seconds.
 */
using UnityEngine;
using System.Collections;

public class pocetak4 : MonoBehaviour {
	
	public GUISkin skin;
	public Texture tex;
	public Texture tex1;
	public Texture tex2;
	
	public Texture2D sourceTex;
    
	public Texture zlato;

	
	public string scena="avioni";
	
	public int a;
	public int niv;
	public int niv1;
	public int gg;
	public int med;

	
	IEnumerator Start () {
		
		if(PlayerPrefs.GetInt("zlato")==0)
		PlayerPrefs.SetInt("zlato",0);
		
		gg=PlayerPrefs.GetInt("zlato");
		
		Time.timeScale=1;
		// After the 4-second wait and LoadLevel, execution continues into the key reads below in
		// the same frame.
		if(a!=0){
		yield return new WaitForSeconds(4);
		Application.LoadLevel(scena);
		}
		
		niv=PlayerPrefs.GetInt("nivo5");
		
		
		// The high mark is raised to the selected level when it is lower, for example from 8 to 9.
		// med is set so play does not clear pobeda.
		if(PlayerPrefs.GetInt("nivo51")<niv)
		{
		    med=1;
			PlayerPrefs.SetInt("nivo51",niv);
		}
		
		niv1=PlayerPrefs.GetInt("nivo51");
		
		Screen.lockCursor=false;
		
		if(PlayerPrefs.GetInt("pobeda")==0)
		PlayerPrefs.SetInt("pobeda",0);
		
		if(PlayerPrefs.GetInt("medalja")==0)
		PlayerPrefs.SetInt("medalja",1);

		// A pending pobeda of 1 is reset to 0, and medalja is set to 1.
		if(PlayerPrefs.GetInt("pobeda")==1)
		{
		    PlayerPrefs.SetInt("pobeda",0);
			PlayerPrefs.SetInt("medalja",1);
		}		
		
		yield return new WaitForSeconds(5);
		if(tex1)
		tex=tex1;
		
		yield return new WaitForSeconds(15);
		if(tex2)
		tex=tex2;
		
	}

	void Update () {
		
		
	}
	
	void OnGUI(){
		

	GUI.skin=skin;
	skin.label.fontSize=Screen.height/10;

	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);		
	
	// At 1024x768, integer maths gives 51-pixel icons at x=16+17*i and y=23.
	for(var i=0;i<gg;i++)
	GUI.DrawTexture(new Rect(Screen.width/62+i*Screen.width/60, Screen.height/33, Screen.height/15, Screen.height/15), zlato);
	

	if(sourceTex&&a!=0)
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), sourceTex);

		
		
		
		if(a==0)
		{
    		
			// Levels up to 5 load "pacificavion", 6 to 10 "normandytenk" and 11 to 15 "normandy
			// avion". Beyond 15, Random.Range(0,3) returns 0, 1 or 2 to pick among these. When med
			// is 0, pobeda is set to 0 before loading.
			if(GUI.Button(new Rect(7*Screen.width/9,6*Screen.height/9,Screen.width/6,Screen.width/6),"play"))
		     {   if(med==0)  PlayerPrefs.SetInt("pobeda",0);
				 if(niv<=5) Application.LoadLevel("pacificavion");
				 if(niv>5&&niv<11) Application.LoadLevel("normandytenk");
				 if(niv>10&&niv<16) Application.LoadLevel("normandy avion");
				 if(niv>15)
				 {
					 int kkk=Random.Range(0,3);
				      if(kkk==0)Application.LoadLevel("pacificavion");
					  if(kkk==1) Application.LoadLevel("normandytenk");
					  if(kkk==2)Application.LoadLevel("normandy avion");


				 }
				 }
			 
			 if(niv>1)
			    if(GUI.Button(new Rect(4*Screen.width/19,7*Screen.height/9,Screen.width/6,Screen.height/6),"-")) 
						{PlayerPrefs.SetInt("nivo5",PlayerPrefs.GetInt("nivo5")-1);niv=PlayerPrefs.GetInt("nivo5");med=0;}
					
 			 // The "+" step is shown only below the highest level. med returns to 1 exactly when
 			 // the selection equals it.
 			 if(niv<niv1)
			    if(GUI.Button(new Rect(8*Screen.width/19,7*Screen.height/9,Screen.width/6,Screen.height/6),"+")) 
						{PlayerPrefs.SetInt("nivo5",PlayerPrefs.GetInt("nivo5")+1);niv=PlayerPrefs.GetInt("nivo5");
						if(niv==niv1)med=1; else med=0;}
						
			GUI.Label(new Rect(Screen.width/4,Screen.height/8,Screen.width/2,Screen.height/2),"Level "+PlayerPrefs.GetInt("nivo5").ToString("f0"));}

	}

}
