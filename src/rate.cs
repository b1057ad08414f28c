/*
 * Shows a rating prompt once the store page can be reached and the stored counters allow it. Start
 * sets a from the page request, loads stored values and places the window over the middle three
 * quarters of the screen. OnGUI draws the window each frame while a is 1, jo is below 2, k is 0
 * and ni is above 2, hiding meni and showing cam. Either button in DoMyWindow restores meni, hides
 * cam and sets jo to 2, so the window stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class rate : MonoBehaviour {
public int a;
public int ni;
public int jo;
public string tekst;
public GUISkin skin ;
public int k;
public GameObject kupovina;
public Rect windowRect ;
public int[] ran;
public Texture tex ;
public GameObject meni;
public int koko;
public GameObject cam;
public int vre;
public GameObject mape;


		public IEnumerator Start () {
			string url = "https://play.google.com/store/apps/details?id=com.bellebex.eagle";
			WWW www = new WWW(url);
				yield return www ;
				// a becomes 1 only when the request finished without an error.
				if ( www.error != null)
					a = 0;
				else
					a = 1;
						ran = new int[] {5,7,9,10,12,15,16,19,21,23,26,27, 30, 45, 102,321,1045 } ;
						
						// k is replaced only by a nonzero stored value, so a stored 0 keeps the
						// current k.
						if (PlayerPrefs.GetInt("rating") != 0)
							k = PlayerPrefs.GetInt("rating");
						  
						tekst ="If you like this game, please rate it and you will get 5 skulls";
						ni = PlayerPrefs.GetInt("pojav");
						jo = PlayerPrefs.GetInt("rate1");
						
											windowRect = new Rect (Screen.width/8,Screen.height/8,6*Screen.width/8,6*Screen.height/8);
		}
		
		public void Update () {
		
		}
		public void OnGUI ()
		{
			GUI.skin=skin;
			if (a == 1)
			{
				if (jo <2)
				{
					if ( k == 0)
					{
						if (ni > 2)
						{
							// GUI.Window returns the window's rect, and that rect is stored for
							// the next frame.
							windowRect = GUI.Window (0, windowRect, DoMyWindow, "Rate");
							meni.active =false;
							cam.active = true;
						}
					}
				}
			}
		}
		
		public void DoMyWindow (int windowID) {
			if (koko == 0)
				koko = 1;
				
			// Font sizes follow the window height, so the text scales with the screen.
			skin.label.fontSize= (int)(windowRect.height/10);
			skin.button.fontSize= (int)(windowRect.height/8);
				
			GUI.DrawTexture(new Rect(0,0,windowRect.width, windowRect.height), tex, ScaleMode.StretchToFill);
			GUI.Label(new Rect (windowRect.width/7,windowRect.height/7,7*windowRect.width/10,7*windowRect.height/10),tekst);
							// Stores "rating" as 2, which makes k nonzero on the next Start and
							// keeps the prompt hidden; it also adds 5 to the stored "lobanja"
							// value and opens the store page.
							if(GUI.Button(new Rect(6*windowRect.width/10,8*windowRect.height/10,windowRect.width/4.7f,windowRect.height/6.2f),"yes"))
							{
										meni.SetActive (true);
										cam.SetActive (false);
										PlayerPrefs.SetInt("rating",2);
										PlayerPrefs.SetInt("lobanja",PlayerPrefs.GetInt("lobanja")+5);
										Application.OpenURL("https://play.google.com/store/apps/details?id=com.bellebex.eagle");
										jo = 2;
										PlayerPrefs.SetInt("rate",2);
							}
							
							// Stores "rate1" as 2, which is read back into jo on the next Start
							// and keeps the prompt hidden.
							if(GUI.Button(new Rect(3*windowRect.width/10,8*windowRect.height/10,windowRect.width/4.7f,windowRect.height/6.2f),"no"))
							{
										meni.SetActive (true);
										cam.SetActive (false);
										jo = 2;
										PlayerPrefs.SetInt("rate1",2);
							}
}
}
