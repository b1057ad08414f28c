/*
 * A full-screen window for picking one of four nests, with the choice stored in the "gnezdasce"
 * preference. Nest 0 is free. Nests 1 to 3 cost 6, 12 and 20 skulls, which are taken from the
 * "lobanja" preference and mark the matching "gnezdasceN" key as owned. A locked tile is covered
 * by an overlay, a skull and its price, and the selected tile gets the pozitiv mark. When the
 * player leaves for meni or for the kupi object, meni receives "rangiranje" 2; it receives 1 when
 * the window starts.
 */
using UnityEngine;
using System.Collections;

public class nest : MonoBehaviour {
public GUISkin skin;
public Rect windowRect;
public int a;
public int b;
public int c;
public int d;
public Texture tex;
public Texture katan;

public int map;
public int avio;
public Texture avion;
public Texture poluprovidna;
public int zma;
public Texture zmaj;
public GameObject meni;
public GameObject kupi;

public Texture lobanja;
public int vreal;
public Texture pozitiv;

	 void Start() {
		vreal=PlayerPrefs.GetInt("vreal");	
		meni.SendMessage("rangiranje", 1);
		zma=PlayerPrefs.GetInt("zmaj");
		if(PlayerPrefs.GetInt("stopavio")==0)PlayerPrefs.SetInt("stopavio",0);	
			avio=PlayerPrefs.GetInt("stopavio");
		// The window covers the whole screen; all button and texture rectangles below are
		// fractions of its size.
		windowRect = new Rect (0,0,10*Screen.width/10, 10*Screen.height/10);
		if(PlayerPrefs.GetInt("uvce")==1)b=1;
	}
	 void Update(){
	
	}
	void OnGUI () {
    GUI.skin=skin;
    // GUI.Window returns the rectangle after any drag, so storing it keeps the window where the
    // user moved it.
    windowRect = GUI.Window (0, windowRect, DoMyWindow, "NEST");
}

public void DoMyWindow (int windowID) {
// Fonts scale with the window height. At 1000 pixels, labels are 40 and buttons 100.
skin.label.fontSize=(int)(windowRect.height/25);
skin.button.fontSize=(int)(windowRect.height/10);
	// Nest 0 needs no purchase, so a press selects it at once.
	if (GUI.Button (new Rect (1*windowRect.width/30, windowRect.height/10, windowRect.width/2.4f, windowRect.height/3), "","nest0")){
					PlayerPrefs.SetInt("gnezdasce",0);
	
	}
	if (GUI.Button (new Rect (16*windowRect.width/30, 1*windowRect.height/10, windowRect.width/2.4f, windowRect.height/3), "","nest1")){
		// The purchase steps: an owned nest is selected. An unowned nest with at least 6 skulls is
		// bought, for example 10 skulls leave 4, but it is not selected until the next press. With
		// too few skulls, this window is hidden and kupi is shown.
		if(PlayerPrefs.GetInt("gnezdasce1")==1){
					PlayerPrefs.SetInt("gnezdasce",1);
						}
						else
						if(PlayerPrefs.GetInt("lobanja")>=6){
							PlayerPrefs.SetInt("lobanja",PlayerPrefs.GetInt("lobanja")-6);
							PlayerPrefs.SetInt("gnezdasce1",1);
							}
						else
						{gameObject.active=false;kupi.active=true;
						meni.SendMessage("rangiranje", 2);
						}
						
	}			
	// The lock overlay is drawn after the button, so it sits on top until the nest is owned.
	if(PlayerPrefs.GetInt("gnezdasce1")<1){
		// Labels are enlarged here and keep this size for the rest of the pass.
		skin.label.fontSize=(int)(windowRect.height/14);
		GUI.DrawTexture (new Rect (16*windowRect.width/30, 1*windowRect.height/10, windowRect.width/2.4f, windowRect.height/3),poluprovidna);
		GUI.DrawTexture (new Rect (5*windowRect.width/8, 1*windowRect.height/10+windowRect.height/26, windowRect.width/4, windowRect.height/4),lobanja);
		GUI.Label(new Rect(17*windowRect.width/30, 1*windowRect.height/10+windowRect.height/6, windowRect.width/2.4f, windowRect.height/3),"6 skulls ");
		}

	// Close button: a square of side height/10 in the top-right corner that returns to meni.
	if (GUI.Button (new Rect (windowRect.width-windowRect.height/10,0, windowRect.height/10, windowRect.height/10), "X")){
					gameObject.active=false;
					meni.active=true;
						meni.SendMessage("rangiranje", 2);
	
	}
	// Second-row tiles start height/10 + height/2.22 from the top, below the first row of
	// height/3.
	if (GUI.Button (new Rect (1*windowRect.width/30, 1*windowRect.height/10+windowRect.height/2.22f, windowRect.width/2.4f, windowRect.height/3), "","nest2")){
		if(PlayerPrefs.GetInt("gnezdasce2")==1){
					PlayerPrefs.SetInt("gnezdasce",2);
						}
						else
						if(PlayerPrefs.GetInt("lobanja")>=12){
							PlayerPrefs.SetInt("lobanja",PlayerPrefs.GetInt("lobanja")-12);
							PlayerPrefs.SetInt("gnezdasce2",1);
							}
						else
							{gameObject.active=false;kupi.active=true;
							meni.SendMessage("rangiranje", 2);
							}
						
	}	
	if(PlayerPrefs.GetInt("gnezdasce2")<1){
		skin.label.fontSize=(int)(windowRect.height/14);
		GUI.DrawTexture (new Rect (1*windowRect.width/30, 1*windowRect.height/10+windowRect.height/2.22f, windowRect.width/2.4f, windowRect.height/3),poluprovidna);
		GUI.DrawTexture (new Rect (1*windowRect.width/8, 1*windowRect.height/10+windowRect.height/2.22f+windowRect.height/26, windowRect.width/4, windowRect.height/4),lobanja);
		GUI.Label(new Rect( 1*windowRect.width/20, 1*windowRect.height/10+windowRect.height/2.22f+windowRect.height/6, windowRect.width/2.4f, windowRect.height/3),"12 skulls ");
		}
		if (GUI.Button (new Rect (16*windowRect.width/30, 1*windowRect.height/10+windowRect.height/2.22f, windowRect.width/2.4f, windowRect.height/3), "","nest3")){
		if(PlayerPrefs.GetInt("gnezdasce3")==1){
					PlayerPrefs.SetInt("gnezdasce",3);
						}
						else
						if(PlayerPrefs.GetInt("lobanja")>=20){
							PlayerPrefs.SetInt("lobanja",PlayerPrefs.GetInt("lobanja")-20);
							PlayerPrefs.SetInt("gnezdasce3",1);
							}
						else{gameObject.active=false;kupi.active=true;
						meni.SendMessage("rangiranje", 2);
						}
						
	}	
	if(PlayerPrefs.GetInt("gnezdasce3")<1){
		skin.label.fontSize=(int)(windowRect.height/14);
		GUI.DrawTexture (new Rect (16*windowRect.width/30, 1*windowRect.height/10+windowRect.height/2.22f, windowRect.width/2.4f, windowRect.height/3),poluprovidna);
		GUI.DrawTexture (new Rect (5*windowRect.width/8, 1*windowRect.height/10+windowRect.height/2.22f+windowRect.height/26, windowRect.width/4, windowRect.height/4),lobanja);
		GUI.Label(new Rect(17*windowRect.width/30, 1*windowRect.height/10+windowRect.height/2.22f+windowRect.height/6, windowRect.width/2.4f, windowRect.height/3),"20 skulls ");
		}
		// The check mark sits in the top-left corner of the tile whose index matches the stored
		// choice.
		if(PlayerPrefs.GetInt("gnezdasce")==0)GUI.DrawTexture (new Rect (1*windowRect.width/30, windowRect.height/10, windowRect.width/7, windowRect.height/9),pozitiv);
		if(PlayerPrefs.GetInt("gnezdasce")==1)GUI.DrawTexture (new Rect (16*windowRect.width/30, 1*windowRect.height/10, windowRect.width/7, windowRect.height/9),pozitiv);
		if(PlayerPrefs.GetInt("gnezdasce")==2)GUI.DrawTexture (new Rect (1*windowRect.width/30, 1*windowRect.height/10+windowRect.height/2.22f, windowRect.width/7, windowRect.height/9),pozitiv);
		if(PlayerPrefs.GetInt("gnezdasce")==3)GUI.DrawTexture (new Rect (16*windowRect.width/30, 1*windowRect.height/10+windowRect.height/2.22f, windowRect.width/7, windowRect.height/9),pozitiv);

}
/// <summary>
/// Clears c five seconds after it is started.
/// </summary>
public IEnumerator ha(){
		yield return new WaitForSeconds(5);
		c=0;
}
}
