/*
 * Tracks two health values, zivoti and ozivot, raises both at start by upgrade levels read from
 * PlayerPrefs, and drains both every frame. Damage comes in through udari, sent from
 * OnCollisionEnter. The shared ha flag and the dor coroutine give one second between hits, and
 * ple, set by plen, cancels damage from general collisions. A downward raycast each frame sets
 * vod, which decides whether collisions spawn splashes. OnGUI reads these fields to draw the bars,
 * the low-health icons, the red flash while crv is set, and the escort button guarded by kuku.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript23 : MonoBehaviour {
	
	public Transform voda;
	public Transform eks;
	public Transform brod;
	public float zivoti = 20f;
	public GameObject dimi;
	public Transform raspad1;
	public LayerMask mask;
	public GUISkin sl;
	public Texture tex;
	public Texture texc;
	public Texture krst;
	public Texture orlic;
	public Transform odboj;
	public int ha;
	public Animation anim;
	public GameObject oro;
	public AudioSource aud;
	public int plzv;
	public int zvu;
	public int vod;	
	public float ozivot=20f;
	public Texture crveno;
	public int ple;
	public float maxorlic=20f;
	public float zivziv=20f;
	public GameObject pratnja;
	public int kuku;
	public GameObject oroprat;
	public int ll;
	public int dd=5;		
	public Texture crvena;
	public int crv;
	public int zem;
	public int vreal;
	public int mult;
	
	 IEnumerator Start () {
		
		mult = PlayerPrefs.GetInt("multip");
		vreal= PlayerPrefs.GetInt("vreal");	
		
		// Each value from 1 to 6 picks its own pair of PlayerPrefs keys. Each level adds 5 to
		// zivoti and zivziv and 3 to ozivot and maxorlic. For example, level 2 under zdravlje1
		// gives zivoti 20 + 10 = 30. Any other value keeps the defaults.
		int bojanka = PlayerPrefs.GetInt("boja");			
		if(bojanka==1) {
			zivoti=zivoti+5*PlayerPrefs.GetInt("zdravlje1");	
			zivziv=zivziv+5*PlayerPrefs.GetInt("zdravlje1");	
			maxorlic=maxorlic+3*PlayerPrefs.GetInt("zdravljeo1");	
			ozivot=ozivot+3*PlayerPrefs.GetInt("zdravljeo1");	
			}
		if(bojanka==2) {
			zivoti=zivoti+5*PlayerPrefs.GetInt("zdravlje12");	
			zivziv=zivziv+5*PlayerPrefs.GetInt("zdravlje12");	
			maxorlic=maxorlic+3*PlayerPrefs.GetInt("zdravljeo12");	
			ozivot=ozivot+3*PlayerPrefs.GetInt("zdravljeo12");	
			}
		if(bojanka==3) {
			zivoti=zivoti+5*PlayerPrefs.GetInt("zdravlje13");	
			zivziv=zivziv+5*PlayerPrefs.GetInt("zdravlje13");	
			maxorlic=maxorlic+3*PlayerPrefs.GetInt("zdravljeo13");	
			ozivot=ozivot+3*PlayerPrefs.GetInt("zdravljeo13");	
			}
		if(bojanka==4) {
			zivoti=zivoti+5*PlayerPrefs.GetInt("zdravlje14");	
			zivziv=zivziv+5*PlayerPrefs.GetInt("zdravlje14");	
			maxorlic=maxorlic+3*PlayerPrefs.GetInt("zdravljeo14");	
			ozivot=ozivot+3*PlayerPrefs.GetInt("zdravljeo14");	
			}
		if(bojanka==5) {
			zivoti=zivoti+5*PlayerPrefs.GetInt("zdravlje15");	
			zivziv=zivziv+5*PlayerPrefs.GetInt("zdravlje15");	
			maxorlic=maxorlic+3*PlayerPrefs.GetInt("zdravljeo15");	
			ozivot=ozivot+3*PlayerPrefs.GetInt("zdravljeo15");	
			}
		if(bojanka==6) {
			zivoti=zivoti+5*PlayerPrefs.GetInt("zdravlje16");	
			zivziv=zivziv+5*PlayerPrefs.GetInt("zdravlje16");	
			maxorlic=maxorlic+3*PlayerPrefs.GetInt("zdravljeo16");	
			ozivot=ozivot+3*PlayerPrefs.GetInt("zdravljeo16");	
			}
		
		
		// dd feeds the companion drain divisor in Update: 12 + 5 = 17 by default, or 15 once nivoo
		// exceeds 4.
		if(PlayerPrefs.GetInt("nivoo")>4) dd=3;
		
		anim=oro.GetComponent<Animation>();
		aud = GetComponent<AudioSource>();   
		
		// If the escort button was pressed during the first minute, this makes it clickable again
		// at 60 seconds.
		yield return new WaitForSeconds (60);
		kuku=0;
	
	}
	
	void zdravlje () {
	zivziv=zivziv+5;
	zivoti=zivoti+5;
	}
	
	void orlic1 () {
	maxorlic=maxorlic+3;
	ozivot=ozivot+3;
	}


	/// <summary>
	/// For 1.8 s, general collisions still spawn splashes and start the hit delay, but deal no
	/// damage.
	/// </summary>
	IEnumerator plen () {
	
	ple=1;
	
	yield return new WaitForSeconds (1.8f);
	
	ple=0;
	}
 
 IEnumerator prat () {

	yield return new WaitForSeconds (90);
	
	kuku=0;
	
	}

/// <summary>
/// Adds 2 per unit of lov and, unlike hrana, has no cap.
/// </summary>
void klopklop (int lov) {

	zivoti=zivoti+2*lov;
	
	}
 
	void Update () {
	
	// The player loses 1 point per 40 s. With dd = 5 the companion loses 1 per 17 s, so 20 points
	// last 340 s. Only ozivot is checked for zero here; zivoti is checked only in udari.
	zivoti=zivoti-(Time.deltaTime)/40;
	ozivot=ozivot-(Time.deltaTime)/(12+dd);
	
	if(ozivot<0) {
	Instantiate(raspad1, transform.position, transform.rotation);				
	gameObject.active=false;
	}	
	// plzv latches so that only one ge cycle runs at a time; ge clears it after 14.4 s.
	if(plzv==0) {
	plzv=1;
	StartCoroutine(ge ());
	}
	// Casts 190 units straight down against mask and spawns odboj aligned to the surface normal.
	// vod is set to 1 only over objects tagged voda, and keeps its old value when nothing is hit.
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray (transform.position, -Vector3.up);		
///..............cita sa podloge za vodu.............
	if(Physics.Raycast(ray, out hit, 190, mask.value)) {	
	Quaternion rot = Quaternion.FromToRotation(Vector3.up, hit.normal);
	Instantiate(odboj, hit.point, rot);			
	if(hit.transform.tag == "voda") vod=1;
		else vod=0;
	}
	
	}

	IEnumerator ge () {

	zvu=0;
	yield return new WaitForSeconds (1.9f);
	zvu=1;
	yield return new WaitForSeconds (12.5f);
	plzv=0;	
	}


	/// <summary>
	/// Every call starts the 0.5 s red flash. For example, a general collision takes 20 to 19.2. At
	/// zero or below, the code spawns raspad1 and deactivates the object.
	/// </summary>
	void udari (float df) {
	
	crv=1;
	StartCoroutine(kukuriku ());
	
	zivoti=zivoti-df;
	if(zivoti<=0) {
	Instantiate(raspad1, transform.position, transform.rotation);
	gameObject.active=false;
	}
	
	}

	IEnumerator kukuriku () {
	
	yield return new WaitForSeconds (0.5f);
	
	crv=0;
	
	}

	IEnumerator ff () {
		
	yield return new WaitForSeconds (3);
	 
	Application.LoadLevel("pocetak");
	}
	
	/// <summary>
	/// While zem is 1, OnCollisionEnter skips the general branch; polet clears it.
	/// </summary>
	void zemlj () {
	zem=1;
	}

	void polet () {
	zem=0;
	}
/// ......................................na udare........................................	
	void OnCollisionEnter (Collision collision) {

	// Layers 9 and 17 each cost 0.4 in the branches below. Other layers cost 0.8, but only when
	// zem is 0 and ple is 0. Because ha is set here first, one collision takes at most one branch.
	if (ha==0 && collision.gameObject.layer!=17 && collision.gameObject.layer!=9 && zem==0) {	
	
    foreach (ContactPoint contact in collision.contacts) {
    if(vod==1) Instantiate (voda, contact.point, voda.rotation);}
	
	ha=1;
	StartCoroutine(dor ());	
	
	if(ple==0) {	
	// SendMessage reaches udari on every component of this object; pad is optional.
	gameObject.SendMessage("udari", 0.8f);
	gameObject.SendMessage("pad", SendMessageOptions.DontRequireReceiver);	
	}
	}	
	
	if(ha==0 && collision.gameObject.layer==17 && collision.gameObject.layer!=9) {		
	gameObject.SendMessage("udari", 0.4f);
	gameObject.SendMessage("pad", SendMessageOptions.DontRequireReceiver);
	ha=1;	
	StartCoroutine(dor());
	}
	if(ha==0 && collision.gameObject.layer==9) {		
	gameObject.SendMessage("udari", 0.4f);
	gameObject.SendMessage("pad", SendMessageOptions.DontRequireReceiver);
	ha=1;
	StartCoroutine(dor());	
	}
	
	}
	
	IEnumerator dor () {

	anim.CrossFade("let");
	yield return new WaitForSeconds (1);
	ha=0;
	}

	/// <summary>
	/// Feeding raises ozivot, clamped at maxorlic.
	/// </summary>
	void hrana (float hra) {
	
	ozivot=ozivot+hra;
	if(ozivot>maxorlic) ozivot=maxorlic;

	}
/// ..................................grafika.....................................	
	 void poj () {
	// The bars are drawn only after poj sets ll.
	ll=1;
	}
	
	void OnGUI () {
	int jooj=gameObject.GetComponent<lov>().jojoi;
	GUI.skin=sl;
	sl.label.fontSize=Screen.height/30;//visina skale		
	sl.button.fontSize=Screen.height/30;//visina skale
	if(ll==1) {
	// Each health point is 1% of screen width, so 20 points span a fifth of the screen.
	GUI.DrawTexture(new Rect((Screen.width/9.2f), 1.5f*Screen.height/20, zivoti*Screen.width/100, Screen.height/50), tex);
	GUI.DrawTexture(new Rect(Screen.width/34, 1*Screen.height/30, Screen.height/7, Screen.height/7), krst);	
	if(zivoti<5) GUI.DrawTexture(new Rect(Screen.width/34, 1*Screen.height/30, Screen.height/7, Screen.height/7), crveno);	
	// The companion bar sits Screen.height/6.6 lower and is hidden when mult is nonzero.
	if(mult==0) {
	GUI.DrawTexture(new Rect((Screen.width/9.2f), 1.5f*Screen.height/20+Screen.height/6.6f, ozivot*Screen.width/100, Screen.height/50), tex);
	GUI.DrawTexture(new Rect(Screen.width/34, 1*Screen.height/30+Screen.height/6.6f, Screen.height/7, Screen.height/7), orlic);	
	if(ozivot<4) GUI.DrawTexture(new Rect(Screen.width/34, 1*Screen.height/30+Screen.height/6.6f, Screen.height/7, Screen.height/7), crveno);	
		}
	}
	
	// The button needs jojoi above zero and both vreal and mult at zero. A press sends pratnjaa to
	// oroprat and sets kuku, which hides the button.
	if(kuku==0 && jooj>0 && vreal==0 && mult==0) { 
	if(GUI.Button(new Rect(Screen.width/34+2*Screen.height/4.1f, 26.7f*Screen.height/38, Screen.height/4.3f, Screen.height/4.3f), "")) {
	oroprat.SendMessage("pratnjaa");
	kuku=1;
		}
	}
	// With a NetworkView the flash shows only on the owning instance; without one it always shows.
	if(crv==1){
	if(GetComponent<NetworkView>() && GetComponent<NetworkView>().isMine)	
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), crvena);
	if(!GetComponent<NetworkView>())	
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), crvena);
	
	}
	
	}
	
}
