/*
 * Reads saved settings and counters from PlayerPrefs on Start and exposes bodovi, lob and pogodak
 * so other scripts can raise those counters in memory. Every OnGUI pass draws the two counters and
 * a top-right pause or resume button. Pausing sets pauza and slows Time.timeScale almost to zero,
 * and pauza 1 also opens a window with MENU, PLAY and QUIT. Update mirrors nivo from the lov1
 * component on the object named "orao". Coroutines blink tit or tim, store a finished level before
 * loading "pocetak3", or destroy "orao" and load "oro pocetak".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawnnormandi1 : MonoBehaviour {
	
public int broj=2;
public Transform[] enemi;
public Transform[] pozicije;
public Texture[] tex;
public GUISkin skin;
public int ran;
public int pogoda;
public int ni;
public int a;
public int c;
public int font=20;
public int texvr=4;
public int tim;
public int am=4;
public int koske;
public Texture texpau;
public Texture texpla;
public int pauza;
public Material[] oblacno;
public Material obl;
public Texture medal;
public Texture kost;
public Texture lobanja;
public Texture sat;
public Texture zeleno;
private int ran1;
private int ran2;
private int[] pogoci;
private int pogodak1;
private int tete;
public float vree;
public float vreran=2;
public GUISkin ski;
public GameObject orao;
public Texture grid;
public Texture grid1;
public Texture gri;
public int te1=-1;
public int te2=-1;
public int te3=-1;
public int te4=-1;
public int te5=-1;
public int[] speedc;
public int[] huntc;
public int[] healthc;
public int[] numberc;
public int[] jhealthc;
public Rect windowRect = new Rect(0,0,120,50);
public int aks;
public Texture loc;
public int reg;
public int tit;
public int tit1;
public int dodo;
public int gaga;
public int nivo;
public int bojanka;
public int lobanj;
public GameObject joi;
private int brojran=1;

	
	/// <summary>
	/// When "boja" is not 1, 2 or 3, te1 to te5 stay -1; otherwise each value selects its own group
	/// of keys.
	/// </summary>
	public void Start () {
		lobanj=PlayerPrefs.GetInt("lobanja");
		bojanka=PlayerPrefs.GetInt("boja");
		if(bojanka==1)
		{
		te1=PlayerPrefs.GetInt("brzina1");
		te2=PlayerPrefs.GetInt("lovac1");
		te3=PlayerPrefs.GetInt("zdravlje1");
		te4=PlayerPrefs.GetInt("brojlov1");
		te5=PlayerPrefs.GetInt("zdravljeo1");
		}
		if(bojanka==2)
		{
		te1=PlayerPrefs.GetInt("brzina12");
		te2=PlayerPrefs.GetInt("lovac12");
		te3=PlayerPrefs.GetInt("zdravlje12");
		te4=PlayerPrefs.GetInt("brojlov12");
		te5=PlayerPrefs.GetInt("zdravljeo12");
		}
		if(bojanka==3)
		{
		te1=PlayerPrefs.GetInt("brzina13");
		te2=PlayerPrefs.GetInt("lovac13");
		te3=PlayerPrefs.GetInt("zdravlje13");
		te4=PlayerPrefs.GetInt("brojlov13");
		te5=PlayerPrefs.GetInt("zdravljeo13");
		}
		nivo=PlayerPrefs.GetInt("nivoo");
		reg=PlayerPrefs.GetInt("regija");
		// Region 1 gives aks 0, region 2 gives 2 and region 3 gives 5; other regions keep the
		// inspector value.
		if(PlayerPrefs.GetInt("regija")==1)
		aks=0;
		if(PlayerPrefs.GetInt("regija")==3)
		aks=5;
		if(PlayerPrefs.GetInt("regija")==2)
		aks=2;
		// Table lengths depend on bojanka, for example numberc has 2 entries for 1, 3 for 2 and 5
		// for 3.
		if(bojanka==1)
		{
		speedc=new int[3]{1000,1200,1500};
		huntc=new int[4]{1100,1250,1600,2800};
		healthc=new int[3]{800,1200,1320};
		numberc=new int[2]{5,55};
		jhealthc=new int[4]{1,2,3,4};
		}
		if(bojanka==2)
		{
		speedc=new int[5]{100,180,250,600,99999999};
		huntc=new int[5]{170,240,350,590,9999999};
		healthc=new int[5]{160,210,320,700,999999};
		numberc=new int[3]{350,820,23000};
		jhealthc=new int[5]{120,190,250,390,9999999};
		}
		if(bojanka==3)
		{
		speedc=new int[6]{100,180,250,600,1100,9999999};
		huntc=new int[5]{170,240,350,590,111111111};
		healthc=new int[5]{160,210,320,700,111111111};
		numberc=new int[5]{350,820,1100,23000,111111};
		jhealthc=new int[5]{120,190,250,390,1111111};
		}
		orao  = GameObject.Find("orao");
	  	// pogodak indexes this 15-entry table with ni-1, so ni must be 1 to 15 at that point.
	  	pogoci = new int[15]{6,7,9,12,6,6,8,10,11,11,6,8,10,10,15};
		// At 1280x720 this gives x 160, y 48, width 960 and height 675, a window centred
		// horizontally.
		windowRect = new Rect(Screen.width/8,Screen.height/15,6*Screen.width/8,7.5f*Screen.height/8);
		// bodovi changes koske only in memory; this class does not save it back to "novac".
		koske = PlayerPrefs.GetInt("novac");
	}
public void bodovi(int bod){
		koske+=bod;
	}
public void lob(){
	lobanj+=1;}

	
	/// <summary>
	/// Subtracts the running total from the level target: with ni 4 the target is 12, and after
	/// hits totalling 5, pogodak1 is 7.
	/// </summary>
	public void pogodak (int broj) {
		pogoda += broj;
		pogodak1 = pogoci[ni-1] - pogoda;
	}

	public void Update ()
	{
		// Once "orao" is destroyed, Unity's null check skips the copy and nivo keeps its last
		// value.
		if (orao) nivo = ((lov1)orao.GetComponent(typeof(lov1))).nivo;
		 
	}
	
	public void OnGUI () {
		GUI.skin = skin;
		// At a screen height of 1080, integer division gives labels 63 and buttons 49.
		skin.label.fontSize = Screen.height/17;
		skin.button.fontSize = Screen.height/22;

 
		if(pauza==1) windowRect = GUI.Window(0, windowRect, DoMyWindow, "PAUSE");
		
		

		// The kost icon and number sit a quarter of the screen width to the left of the lobanja
		// icon and number.
		GUI.DrawTexture(new Rect((3.8f*Screen.width/6-Screen.width/4), Screen.height/1000, 1*Screen.height/10, Screen.height/10), kost);
		GUI.Label(new Rect(4.35f*Screen.width/6-Screen.width/4, Screen.height/100, Screen.width/6, Screen.height/8), koske.ToString("f0"));
	
		GUI.DrawTexture(new Rect((3.8f*Screen.width/6), Screen.height/1000, 1*Screen.height/10, Screen.height/10), lobanja);
		GUI.Label(new Rect(4.35f*Screen.width/6, Screen.height/100, Screen.width/6, Screen.height/8), lobanj.ToString("f0"));
		
		
		if(pauza==0)
		{
		// Holding the q key pauses just as the button does; the pause button is a square h/10
		// wide, smaller than the resume button drawn at the same corner.
		if (GUI.Button(new Rect(Screen.width - Screen.height/5.5f, Screen.height/33, Screen.height/10, Screen.height/10), " || ")||Input.GetKey("q")){
		pauza=1;
		// Scaled time almost stops but timeScale stays above zero.
		Time.timeScale=0.000001f;
		}
		}
		if(pauza==1)
		{
		// Resuming clears dodo, raises gaga for one second through fo, restores timeScale and
		// locks the cursor, matching PLAY in the window.
		if (GUI.Button(new Rect(Screen.width - Screen.height/5.5f, Screen.height/33, Screen.height/6, Screen.height/8), ">")){
		dodo=0;
		gaga=1;
		pauza=0;
		Time.timeScale=1f;
		Screen.lockCursor=true;
		StartCoroutine(fo());
		}
		}
	}
	 
public IEnumerator fo()
{
yield return new WaitForSeconds(1);
gaga=0;
}
 
		/// <summary>
		/// Layout follows the window size: buttons half as wide, a quarter in from the left, h/7
		/// tall and spaced h/5 apart.
		/// </summary>
		public void DoMyWindow (int windowID) {
		GUI.skin= ski;
		float j = windowRect.size.x;
		float h = windowRect.size.y;
		ski.button.fontSize=(int)(h/12);
		ski.customStyles[0].fontSize = (int)(h/18);
		if (GUI.Button(new Rect(1*j/4, 1.4f*h/7, j/2, h/7), "MENU")){
		// timeScale carries over between scenes, so it is set back to 1 before hojo loads the
		// menu.
		Time.timeScale=1f;
		StartCoroutine(hojo());
		PlayerPrefs.SetInt("rate",1);
		}
		if (GUI.Button(new Rect(1*j/4, 1.4f*h/7+1*h/5, j/2, h/7), "PLAY")){
		dodo=0;
		gaga=1;
		
		 pauza=0;
		Time.timeScale=1f;
		Screen.lockCursor=true;
		StartCoroutine(fo());  
		}
		if (GUI.Button(new Rect(1*j/4, 1.4f*h/7+2*h/5, j/2, h/7), "QUIT")){
		Application.Quit();

		}

		}
		
		/// <summary>
		/// gnez sets dodo to 1 only from 0; gne and both resume paths reset it.
		/// </summary>
		public void gnez () {
		if (dodo==0)
		dodo=1;
		}
		public void gne () {
		dodo=0;
		}
/// <summary>
/// Flips tit every 0.3 seconds, ending at 1 after 1.8 seconds.
/// </summary>
public	IEnumerator koko () {
			tit=1;
	yield return new WaitForSeconds(0.3f);
			tit=0;
	yield return new WaitForSeconds(0.3f);
			tit=1;
	yield return new WaitForSeconds(0.3f);
			tit=0;
	yield return new WaitForSeconds(0.3f);
			tit=1;
	yield return new WaitForSeconds(0.3f);
			tit=0;
	yield return new WaitForSeconds(0.3f);
			tit=1;

 }
 
/// <summary>
/// Waits 0.3 seconds, then flips tim; texvr goes back to 4 on the final rise and tim ends at 0
/// after 1.6 seconds.
/// </summary>
public	IEnumerator titi () {
	yield return new WaitForSeconds(0.3f);
	tim=1;
	yield return new WaitForSeconds(0.3f);
	tim=0;
	yield return new WaitForSeconds(0.3f);
	tim=1;
	yield return new WaitForSeconds(0.3f);
	tim=0;
	yield return new WaitForSeconds(0.3f);
	tim=1;
	texvr=4;
	yield return new WaitForSeconds(0.1f);
	tim=0;
 }

/// <summary>
/// c guards the win so it is recorded once: with "nivo4" at 7, ni becomes 8, and "zlato" grows only
/// if "medalja" is 1 and "nivo41" is 7.
/// </summary>
public	IEnumerator uspeh () {
	a=2;
	if(c==0){
		PlayerPrefs.SetInt("nivo4",PlayerPrefs.GetInt("nivo4")+1);
		c=1;
		ni=PlayerPrefs.GetInt("nivo4");
		PlayerPrefs.SetInt("pobeda",1);
		yield return new WaitForSeconds(0.5f);
		if(PlayerPrefs.GetInt("medalja")==1&&PlayerPrefs.GetInt("nivo41")+1==ni)
		{
		PlayerPrefs.SetInt("zlato",PlayerPrefs.GetInt("zlato")+1);
		tete=1;
		}
		yield return new WaitForSeconds(2.5f);
		// Together the checks match every ni, so "pocetak3" loads three scaled seconds after the
		// first call.
		if(ni<16)
		Application.LoadLevel("pocetak3");
		if(ni>15)
	    Application.LoadLevel("pocetak3");
	}
 }		

public void nivo1 () {
 }

/// <summary>
/// Destroy finishes after the current frame's update, so yielding one frame removes "orao" before
/// the scene changes.
/// </summary>
public	IEnumerator hojo () {

         Destroy(orao);
         yield return null;
		 Application.LoadLevel("oro pocetak");
 }

public void Main () {
 }


 
}
