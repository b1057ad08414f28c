/*
 * Shows one of four purchase offer windows once kupiti sets jo to 1, picking the window from the
 * PlayerPrefs value "pack" (1 to 4). Each window draws icons, item labels and a price, tells meni
 * through rangiranje with 1 when it first appears and 2 when the player chooses, and on Purchase
 * sends a pack-specific message to kupi and sets jo to 2, which hides the window. "not now"
 * deactivates this GameObject instead. Start separately fills the text fields from saved progress
 * and sets a to 1 when a network image request succeeds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kupiafr : MonoBehaviour {

	public int a,ni, jo;
	public string tekst,tekst1,tekst2,tekst3;
	
	public GUISkin skin;
	public int k,reg;
	public GameObject kupi;
	




	public Rect windowRect,windowRect2,windowRect3,windowRect4;

	public Texture tex,koska,lobanja,rocket,uvac,oro;
	
	public int moma;
	
	
	public GameObject meni;



	/// <summary>
	/// Each rect leaves a twelfth of the screen as margin on the left and top and spans ten
	/// twelfths; on a 1200x720 screen that is Rect(100,60,1000,600).
	/// </summary>
	void Awake(){

		windowRect = new Rect(Screen.width/12,Screen.height/12,10*Screen.width/12,10*Screen.height/12);
		windowRect2 = new Rect(Screen.width/12,Screen.height/12,10*Screen.width/12,10*Screen.height/12);
		windowRect3 = new Rect(Screen.width/12,Screen.height/12,10*Screen.width/12,10*Screen.height/12);
		windowRect4 = new Rect(Screen.width/12,Screen.height/12,10*Screen.width/12,10*Screen.height/12);



	

	}

	IEnumerator Start () {
		// reg and ni keep the saved values; GetInt returns 0 for a key that was never set.
		reg=PlayerPrefs.GetInt("regija");
		tekst2=" - Increase your hunting capability by 50%";
		tekst="- 40 skulls !!!";

		tekst3="- 7000 bones !";





		// A missing "nivoo" key reads as 0, so a fresh save gets the special upgrade text rather
		// than the rockets text.
		if(PlayerPrefs.GetInt("nivoo")<5)
		tekst1="- Special upgrade !!!";
		else tekst1="- 50 rockets in nest!!!";
		ni=PlayerPrefs.GetInt("nivo");
		yield return new WaitForSeconds(0.1f);
		// Recomputed after the short wait from the current Screen size; only windowRect is
		// refreshed, the other three keep their Awake values.
		windowRect = new Rect(Screen.width/12,Screen.height/12,10*Screen.width/12,10*Screen.height/12);

string url= "http://downloads.example/mladezi/" + "mladezasim" + ".jpg";
WWW www = new WWW(url);

		// Start suspends here until the download finishes; a is set to 1 only if it ended without
		// error, otherwise a keeps its previous value.
		yield return www;


		
		if (string.IsNullOrEmpty(www.error)) a=1;






	
	}
	
	void Update () {

	}


	




	/// <summary>
	/// Setting jo to 1 is the only shown trigger for OnGUI to start drawing a pack window.
	/// </summary>
	public void kupiti () {
	
		jo=1;
	
	}
	
	

	void OnGUI () {







		GUI.skin=skin;












		// All four checks need jo equal to 1, so jo becoming 2 after a purchase stops every
		// window; a pack value outside 1 to 4 shows nothing. Each call stores the returned rect
		// back into windowRect.
		if(jo==1 && PlayerPrefs.GetInt("pack")==1)windowRect = GUI.Window(0, windowRect, DoMyWindow, "SMALL PACK!!!");
		if(jo==1 && PlayerPrefs.GetInt("pack")==2)windowRect = GUI.Window(1, windowRect2, DoMyWindow2, "BIG PACK!!!");
		if(jo==1 && PlayerPrefs.GetInt("pack")==3)windowRect = GUI.Window(2, windowRect3, DoMyWindow3, "LARGE PACK!!!");
		if(jo==1 && PlayerPrefs.GetInt("pack")==4)windowRect = GUI.Window(3, windowRect4, DoMyWindow4, "EXTRA PACK!!!");

	}




	/// <summary>
	/// Draws the small pack window; the other three window functions follow the same layout and
	/// button logic with different amounts, prices and kupi messages.
	/// </summary>
	void DoMyWindow(int windowID) {
	
	
		GUI.BringWindowToFront( 0 );


		// Font sizes follow the window height, so a 600 pixel tall window gets 50 pixel text.
		skin.label.fontSize=(int)(windowRect.height/12);
		skin.button.fontSize=(int)(windowRect.height/12);
		// moma makes rangiranje 1 go to meni once per opening; both buttons reset it to 0 so the
		// next opening sends it again.
		if(moma==0){moma=1;
			meni.SendMessage("rangiranje",1);}
	GUI.DrawTexture(new Rect(0,0,windowRect.width,windowRect.height),tex);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8,windowRect.height/7,windowRect.height/7.5f),koska);
	// Rows step down by a seventh of the height from an eighth of it: for height 600 the rows
	// start at 75, about 160.7 and about 246.4.
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),lobanja);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+2*(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),rocket);
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"- 5000 bones");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 10 skulls");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+2*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 10 rockets");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+3*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- no ads");

	// Purchase reports choice 2 to meni, stores rate and rege, asks kupi to handle the small pack
	// through malisa without needing a receiver, and sets jo to 2 so OnGUI stops showing the
	// window.
	if(GUI.Button(new Rect(6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f),"Purchase"))
	 {meni.SendMessage("rangiranje",2);
PlayerPrefs.SetInt("rate",2);
		PlayerPrefs.SetInt("rege",12);moma=0;
		kupi.SendMessage("malisa",SendMessageOptions.DontRequireReceiver);

jo=2;PlayerPrefs.SetInt("rate",2);}
	// Declining deactivates this GameObject, which stops OnGUI; jo stays 1, so the window is shown
	// again if the object is reactivated.
	if(GUI.Button(new Rect(2.7f*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.6f,windowRect.height/6.2f),"not now"))
	{

		meni.SendMessage("rangiranje",2);
		print("Got a click");
		gameObject.active=false;
		PlayerPrefs.SetInt("rate",2);
		moma=0;

	}
	// The price is drawn larger, at an eighth of the height, then the label size goes back to a
	// twelfth so later labels are not enlarged.
	skin.label.fontSize=(int)(windowRect.height/8);
	GUI.Label(new Rect(3*windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"1.1 €");

	skin.label.fontSize=(int)(windowRect.height/12);
}





	void DoMyWindow2(int windowID) {
	
	
		// Uses its own window ID, 1, as passed by the GUI.Window call in OnGUI.
		GUI.BringWindowToFront( windowID );
		

		skin.label.fontSize=(int)(windowRect.height/12);
		skin.button.fontSize=(int)(windowRect.height/12);
		if(moma==0){moma=1;
			meni.SendMessage("rangiranje",1);}
	GUI.DrawTexture(new Rect(0,0,windowRect.width,windowRect.height),tex);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8,windowRect.height/7,windowRect.height/7.5f),koska);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),lobanja);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+2*(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),rocket);
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"- 11000 bones");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 22 skulls");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+2*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 22 rockets");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+3*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- no ads");

	if(GUI.Button(new Rect(6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f),"Purchase"))
		{

		meni.SendMessage("rangiranje",2);
		PlayerPrefs.SetInt("rate",2);
		PlayerPrefs.SetInt("rege",12);moma=0;
		// sredisa is the message for this pack; DoMyWindow3 sends velisa and DoMyWindow4 ekstrisa.
		kupi.SendMessage("sredisa",SendMessageOptions.DontRequireReceiver);
		
		jo=2;PlayerPrefs.SetInt("rate",2);}
	if(GUI.Button(new Rect(2.7f*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.6f,windowRect.height/6.2f),"not now"))
	{
		
		meni.SendMessage("rangiranje",2);
		print("Got a click");
		gameObject.active=false;
		PlayerPrefs.SetInt("rate",2);
		moma=0;

	}
	skin.label.fontSize=(int)(windowRect.height/8);
	GUI.Label(new Rect(3*windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"2.0 €");
	
	skin.label.fontSize=(int)(windowRect.height/12);
}




	void DoMyWindow3(int windowID) {
	
	
		GUI.BringWindowToFront( windowID );
		

		skin.label.fontSize=(int)(windowRect.height/12);
		skin.button.fontSize=(int)(windowRect.height/12);
		if(moma==0){moma=1;
			meni.SendMessage("rangiranje",1);}
	GUI.DrawTexture(new Rect(0,0,windowRect.width,windowRect.height),tex);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8,windowRect.height/7,windowRect.height/7.5f),koska);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),lobanja);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+2*(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),rocket);
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"- 25000 bones");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 55 skulls");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+2*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 50 rockets");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+3*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- no ads");

	if(GUI.Button(new Rect(6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f),"Purchase"))
		{

		meni.SendMessage("rangiranje",2);
		PlayerPrefs.SetInt("rate",2);
		PlayerPrefs.SetInt("rege",12);moma=0;
		kupi.SendMessage("velisa",SendMessageOptions.DontRequireReceiver);
		
		jo=2;PlayerPrefs.SetInt("rate",2);}
	if(GUI.Button(new Rect(2.7f*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.6f,windowRect.height/6.2f),"not now"))
	{
		
		meni.SendMessage("rangiranje",2);
		print("Got a click");
		gameObject.active=false;
		PlayerPrefs.SetInt("rate",2);
		moma=0;

	}
	skin.label.fontSize=(int)(windowRect.height/8);
	GUI.Label(new Rect(3*windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"4.9 €");
	
	skin.label.fontSize=(int)(windowRect.height/12);
}

	void DoMyWindow4(int windowID) {
	
	
		GUI.BringWindowToFront( windowID );
		

		skin.label.fontSize=(int)(windowRect.height/12);
		skin.button.fontSize=(int)(windowRect.height/12);
		if(moma==0){moma=1;
			meni.SendMessage("rangiranje",1);}
	GUI.DrawTexture(new Rect(0,0,windowRect.width,windowRect.height),tex);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8,windowRect.height/7,windowRect.height/7.5f),koska);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),lobanja);
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+2*(windowRect.height/7),windowRect.height/6.5f,windowRect.height/7.5f),rocket);
	// Only the extra pack draws a fifth icon, oro, at the fourth row and as a square of
	// height/3.5, larger than the other icons.
	GUI.DrawTexture(new Rect(windowRect.width/10,windowRect.height/8+3*(windowRect.height/7),windowRect.height/3.5f,windowRect.height/3.5f),oro);
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"- 75000 bones");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 150 skulls");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+2*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- 50 rockets");
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+3*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- no ads");
	// A fifth label line appears only in this window, at a row offset of four sevenths of the
	// height.
	GUI.Label(new Rect(windowRect.width/4,windowRect.height/8+4*(windowRect.height/7),8*windowRect.width/10,7*windowRect.height/10),"- Unlocked special eagle");

	if(GUI.Button(new Rect(6*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.2f,windowRect.height/6.2f),"Purchase"))
		{

		meni.SendMessage("rangiranje",2);
		PlayerPrefs.SetInt("rate",2);
		PlayerPrefs.SetInt("rege",12);moma=0;
		kupi.SendMessage("ekstrisa",SendMessageOptions.DontRequireReceiver);
		
		jo=2;PlayerPrefs.SetInt("rate",2);}
	if(GUI.Button(new Rect(2.7f*windowRect.width/10,8*windowRect.height/10,windowRect.width/3.6f,windowRect.height/6.2f),"not now"))
	{
		
		meni.SendMessage("rangiranje",2);
		print("Got a click");
		gameObject.active=false;
		PlayerPrefs.SetInt("rate",2);
		moma=0;

	}
	skin.label.fontSize=(int)(windowRect.height/8);
	GUI.Label(new Rect(3*windowRect.width/4,windowRect.height/8,8*windowRect.width/10,7*windowRect.height/10),"11.9 €");
	
	skin.label.fontSize=(int)(windowRect.height/12);
}










}
