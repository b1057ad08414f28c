/*
 * Controls a player object that hunts objects tagged "Enemy" and tracks progress saved in
 * PlayerPrefs. Start reads saved upgrades and money to set reach, capacity and level, then Update
 * scans enemies every frame. While attack input is held, Update turns toward enemies, slows time,
 * pulls the object closer and turns contact into money, per-index counters and activated lovina
 * objects. Flying near gnezdo while avy is above zero runs si, which clears the carried lovina
 * objects and sends the accumulated jed. Short coroutines set a flag, wait and clear it, and OnGUI
 * draws labels and textures from those flags.
 */
using UnityEngine;
using System.Collections;

public class lov : MonoBehaviour 
{
	public Animation anim;
	public GameObject oro;
	public GameObject pratilac;
	public Joystick pucka;
	public Joystick rotateJoystick;
	public GameObject fusss;
	public GameObject krc;
	int gm;
	/// <summary>
	/// Latch so the nivo &gt; 37 branch in si runs only once.
	/// </summary>
	int pbp;
	public int jj;
	public float fg;
	public float camdis = 8.0f;
	public GameObject cam;
	public LayerMask mask;
	public GameObject[] enemy;
	public int a;
	/// <summary>
	/// Base capture distance used in every range test in Update. It grows by 2 every 20 seconds
	/// after the first 60 while below 34, so starting at 15 it stops at 35.
	/// </summary>
	public float disen = 15.0f;
	public GameObject[] lovina;
	private SmoothFollow1 cama;
	/// <summary>
	/// Margin added to the measured angle when ugao is updated by the cone steering at the end of
	/// Update.
	/// </summary>
	public float skret = 0.1f;
	/// <summary>
	/// Angle limit for that cone steering. After each steer it becomes the current angle plus
	/// skret, so the next frame only steers if the enemy stays within that angle.
	/// </summary>
	public float ugao;
	public GameObject centar;
	public Texture[] hvatanje;
	public Texture nest;
	public int nes;
	public int b;
	public int gg;
	public float aa;
	public int avy;
	public GameObject gnezdo;
	public string[] lovi;
	/// <summary>
	/// Extra reach added to disen: 120 plus 20 per saved upgrade level, and raised further by
	/// lovac1.
	/// </summary>
	public float lovac = 120.0f;
	public int k;
	public int[] poeni;
	public GameObject spaw;
	/// <summary>
	/// Catch capacity. Ordinary catches are refused once avy reaches it.
	/// </summary>
	public int brlov = 1;
	public GameObject slicice;
	public int jed;
	public GameObject strela;
	public int strel;
	public int[] jedenje;
	public int ok;
	public int izi;
	public GameObject joi;
	public int izim;
	public Texture zel;
	public int[] brhrana;
	public int[] brlovo;
	public int[] nini;
	public int ul;
	public int ul1;
	public int novc;
	public int nn;
	public GUISkin skin;
	public int ninn;
	public int rom;
	public int jojoi;
	public float inc;
	public int hoho;
	public int hoho1;
	public int ra;
	public GameObject rakegnez;
	public int brra;
	public int ragne = 50;
	public int nivo;
	public GameObject avcen;
	public Texture lobanja;
	public Texture poluprovidna;
	public int pojeni;
	public GameObject[] orlic;
	public int brroc;
	public int vu;
	/// <summary>
	/// Hit points shared by "suparnik" and "vuk". Each hit removes 6 (or 3 for vuk) plus lovco/2 in
	/// integer division, so with lovco 2 one hit takes 6 down to -1 and kills.
	/// </summary>
	public int vucko = 6;
	/// <summary>
	/// Hit points for "medved". Update regenerates 0.04 per second while below 15.
	/// </summary>
	public float meda = 15.0f;
	public int lovco;
	public int mnj;
	public int[] lobo;
	public int lnj;
	public int upp;
	/// <summary>
	/// While 0, Update turns the object back toward centar once it is more than 14000 units away.
	/// </summary>
	public int daljina;
	public int vreal;
	/// <summary>
	/// Set to 1 by a touch on the left half of the screen in vreal mode, and cleared by fa. While
	/// set, disb1 is added to the reach and counts as attack input.
	/// </summary>
	public int bejond;
	public GUISkin skinb;
	public float disb = 20.0f;
	public float disb1 = 7.0f;
	public int bblov;
	public int mult;
	public int avreal;
	
	public IEnumerator Start () 
	{
		avreal = PlayerPrefs.GetInt("avreal");
		if(!pucka){
		pucka = GameObject.Find("joikoi").GetComponent<Joystick>();}
		
		if(!cam){
		cam = GameObject.FindGameObjectWithTag("MainCamera");}
		
		if(!slicice){
		slicice = GameObject.Find("Planeslike");}
		
		mult = PlayerPrefs.GetInt("multip");
		vreal = PlayerPrefs.GetInt("vreal");
		
		// boja 1 to 6 chooses which saved upgrade keys apply, and any other value keeps the
		// defaults. Example: boja 3 with brojlov13 = 2 and lovac13 = 1 gives brlov 3, lovac 140
		// and lovco 1.
		int boja =  PlayerPrefs.GetInt("boja");
	    if (boja == 1)
	     {
		  brlov = brlov+PlayerPrefs.GetInt("brojlov1");
		  lovac = lovac + 20*PlayerPrefs.GetInt("lovac1");
		  lovco = PlayerPrefs.GetInt("lovac1");
            
	     }
	     if (boja == 2)
	     {
		  brlov = brlov+PlayerPrefs.GetInt("brojlov12");
		  lovac = lovac + 20*PlayerPrefs.GetInt("lovac12");
		  lovco = PlayerPrefs.GetInt("lovac12");	
	     }
	    
		if (boja == 3)
	     {
		  brlov = brlov+PlayerPrefs.GetInt("brojlov13");
		  lovac = lovac + 20*PlayerPrefs.GetInt("lovac13");
		  lovco = PlayerPrefs.GetInt("lovac13");
	     }
	    if (boja == 4)
	     {
		  brlov = brlov+PlayerPrefs.GetInt("brojlov14");
		  lovac = lovac + 20*PlayerPrefs.GetInt("lovac14");
		  lovco = PlayerPrefs.GetInt("lovac14");
	     }
	    
		if (boja == 5)
	     {
		  brlov = brlov+PlayerPrefs.GetInt("brojlov15");
		  lovac = lovac + 20*PlayerPrefs.GetInt("lovac15");
		  lovco = PlayerPrefs.GetInt("lovac15");
	     }
	    if (boja == 6)
	     {
		  brlov = brlov+PlayerPrefs.GetInt("brojlov16");
		  lovac = lovac + 20*PlayerPrefs.GetInt("lovac16");
		  lovco = PlayerPrefs.GetInt("lovac16");
	     }
		novc = PlayerPrefs.GetInt("novac1");
		// Indexed by the catch index k. A 1 means the first catch of that index also adds to the
		// saved lobanja count.
		lobo = new int[] {0, 1, 1, 0, 1, 0, 1, 0, 0, 0,
		        1, 0, 1, 0, 0, 1, 0,  0, 1, 0,
				1, 0, 0, 0, 0, 1, 0,  1, 0, 0, 
				1, 0, 0, 1, 0, 1, 1,  0, 0, 1, 
				0, 1, 1, 1, 1, 1, 1,  0, 0, 1, 
				1, 1, 0, 0, 1, 0, 1,  0, 1, 1, 
				1, 0, 1, 0};
				
		// Per-index targets. Update increments ul each time brlovo[o] has reached the target.
		brhrana = new int[] {48, 12, 36,  12,   5, 34,  3,   4, 15,   4,
				    6,  3,  4,  12,   3,  8,  4,   3,  9,   6,
					2,  5,  5,   2,   1,  4, 12,   3,  9,   2,
					1,  3,  2,   2,   2,  2,  2,   2,  3,  33,
					3,  3,  3,   3,   3,  3,  3,   3,  3,   3,
					3,  3,  3,   3
					};
		// Ascending money thresholds for levels. The last value is far above the rest.
		nini = new int[] { 300, 700, 1100, 1500, 2000, 2500, 3100,  3700, 4200, 4800, 
				 5600, 6300, 7000,  7800, 8600, 9300, 10000, 10700, 11500, 12100,  
				 12900, 13800, 14500,  15400, 16300, 17000, 18200, 19500, 20700,  22000,
				 23200, 24500, 26000,  28000, 30000, 33000, 37200, 43000, 500000};
				
				
		    // Finds k with nini[k] < novc < nini[k+1], saves the level as k+2, and sets jojoi =
		    // k+1 as the next threshold to beat. Example: novc 1200 falls between 1100 (k=2) and
		    // 1500, giving nivoo 4 and jojoi 3. If novc is at most 300 or equals a threshold,
		    // nothing matches and nivo and jojoi stay at their previous values.
		    for (int k = 0; k < nini.Length - 1; k++)
		    {
		     if(novc > nini[k] && novc < nini[k+1])
		     {
		      PlayerPrefs.SetInt("nivoo", k+2);		
		      nivo = PlayerPrefs.GetInt("nivoo");
		      jojoi = k+1;
		     }
		    }
		
		// rakegnez is shown only above level 4, with a positive saved rakete count and stopavio
		// not 1. ragne then starts from the saved count.
		if (rakegnez){
		if(nivo >4){
		if (PlayerPrefs.GetInt("rakete") > 0)
		{
		if (PlayerPrefs.GetInt("stopavio") != 1)
		{
		rakegnez.active = true; 
		ragne = PlayerPrefs.GetInt("rakete"); 
			}
		}
		}
		    }
		
		if (nivo > 0 && vreal == 0 && mult == 0)
		{
		pratilac.active = true;
		}
		
		// Loads 38 per-index catch counters into brlovo. The keys are "hranabr" plus the index,
		// e.g. "hranabr7". A zero read is written back, so the key exists afterwards.
		for (int j = 0; j < 38; j++)
		{
		if(PlayerPrefs.GetInt("hranabr"+ j.ToString("f0")) == 0){	
		PlayerPrefs.SetInt("hranabr"+ j.ToString("f0"), 0);}
		brlovo[j] = PlayerPrefs.GetInt("hranabr"+ j.ToString("f0"));	
		}
		
		// Money and score awarded per lovi index on a catch.
		poeni = new int[] {30,  50,   80,   70,  100,   70,    82,   60,  120,   80,
			      50,  90,   40,   70,   60,  120,    90,  180,   60,   90,
				  60,  45,   55,   75,   50,   80,   110,  180,  120,   43,
				  43,  43,   43,   43,   43,   43,     43
				  };
		
		// Per-index amount (minus 1) added to jed, which si later sends as "hrana".
		jedenje = new int[] {3, 3,   5, 4,  6, 5,   4, 5, 6, 6,
				   4, 7,   3, 6,  3, 5,   7, 9, 4, 7, 
				   5, 4,   5, 6,  3, 5,   6, 9, 7, 5, 
				   5, 5,   5, 5,  5, 5,   5, 5};
		
		spaw = GameObject.Find("spawn");
		// cam is looked up again here even if it was assigned earlier. Its SmoothFollow1 is needed
		// by the distanc writes in Update and fa.
		cam = GameObject.FindGameObjectWithTag("MainCamera");
		cama = cam.GetComponent<SmoothFollow1>();
		centar = GameObject.FindGameObjectWithTag("centar");
		gnezdo = GameObject.FindGameObjectWithTag("gnezdo");
		// Waits half a second, then rokenrol may save the transform and load another scene.
		yield return new WaitForSeconds(0.5f);
	    rokenrol();
	}
	
	public void lovac1(int hj)
	{
		lovac = lovac + hj;
	}
	
	public void brojlov()
	{
		brlov++;
	}
	
	/// <summary>
	/// Roughly 17 in 18 chance, since Random.Range is drawn over 0 to 18: adds 30 money and shows
	/// "+30" for 2 seconds through pojeni. Otherwise it adds one lobanja and shows the lobanja
	/// texture via moto.
	/// </summary>
	public IEnumerator krajzmaj() 
	{
	pojeni = 2;
	float gugu1 = Random.Range(0.0f, 18f);
	if(gugu1 < 17){
	novc = novc + 30;
	PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac")+30);
	PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1")+30);
	spaw.SendMessage("bodovi", 30);
	}
	else{
	PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja")+1);
	StartCoroutine(moto());
	spaw.SendMessage("lob");}
	yield return new WaitForSeconds (2);
	pojeni = 0;
	}	
	
	/// <summary>
	/// Same as krajzmaj with about a 14 in 15 chance of 100 money, shown as "+100".
	/// </summary>
	public IEnumerator krajaviii() 
	{
	pojeni = 1;
	float gugu = Random.Range(0.0f, 15f);
	if(gugu < 14){
	novc = novc + 100;
	PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac")+100);
	PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1")+100);
	spaw.SendMessage("bodovi", 100);
	}
	else{
	PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja")+1);
	StartCoroutine(moto());
	spaw.SendMessage("lob");}
	yield return new WaitForSeconds (2);
	pojeni = 0;
	}	
	
	/// <summary>
	/// Keeps upp at 1 for 0.8 seconds, during which Update pitches the object.
	/// </summary>
	public IEnumerator krok() 
	{
	upp = 1;
	yield return new WaitForSeconds (0.8f);
	upp = 0;
	}
	
	/// <summary>
	/// WaitForSeconds uses scaled time, so at timeScale 0.15 this 0.4-second wait lasts about 2.7
	/// real seconds before normal speed returns.
	/// </summary>
	public IEnumerator nejc() 
	{
	yield return new WaitForSeconds (0.4f);
	Time.timeScale = 1.0f;
	}
		
	public void Update() 
	{	
	// Re-enables pratilac every frame under the same condition as Start.
	if(nivo > 0 && vreal == 0 && mult == 0)
		{
		pratilac.active = true;
		}	
		
	if(vreal == 1 && bejond == 0){
	if(Input.touchCount > 0){
	if(Input.GetTouch(0).position.x < Screen.width/2){
	if(Input.GetTouch(0).position.y < Screen.height){
	bejond = 1;}}}}
		
	// disb widens the reach only while bejond is set.
	if(bejond == 1){
	disb = disb1;}
	
	else{
	disb = 0;
	}	
		    
		    if (upp == 1)
		    {
		    // Pitches at 120 degrees per second and forces the local yaw to 0.
		    transform.Rotate(-120*Time.deltaTime,0,0);
		    Vector3 ugl = transform.localEulerAngles;
		    ugl.y = 0;
		    transform.localEulerAngles = ugl;
		    }
		    
		    if(meda < 15)
		    {
		    meda += 0.04f * Time.deltaTime;
		    }
		    
		// brroc mirrors brlov and caps rocket catches (brra < brroc).
		brroc = brlov;
		
		if (ok == 1)
		    {
		    transform.Rotate(-120*Time.deltaTime,0,0);
		    Vector3 ugl = transform.localEulerAngles;
		    ugl.y = 0;
		    transform.localEulerAngles = ugl;
		    }
		
		// Angle between forward and the direction to gnezdo. It stays 0 when strela is unassigned,
		// so the angle test for the nest always passes then.
		float ff = 0;
		if (strela)
		{
		// strel 1 (first catch) shows strela; strel 2, set by si, hides it.
		if(strel == 1)
		{
		strela.active = true;
		
		}
		
		else
		{
		strela.active = false;
		}
		
		Vector3 tm = gnezdo.transform.position - transform.position;
		Vector3 fw = transform.forward;
		ff = Vector3.Angle(tm, fw);
		
		}
		
		// gg gates this block and mi clears it after 20 seconds, so disen rises every 20 seconds.
		// Example: at Time.time 60, aa goes from 0 to 20, and the next step needs Time.time above
		// 80.
		if(Time.time > 60 + aa && gg == 0)
		{
		aa += 20;
		if(disen < 34)
		{
		disen+=2;
		}
		
		gg = 1;
		
		StartCoroutine(mi());
		
		}
		
		if((transform.position - centar.transform.position).magnitude > 14000 && daljina == 0)
		{
		transform.LookAt(centar.transform); 
		}
		
		// The enemy list is fetched again each frame, so destroyed or new enemies are picked up
		// immediately.
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		
		// Attack input is any of: joystick outside a 0.01 dead zone, bejond, Fire1, or the mouse
		// on a non-Android platform. It sets a, pulls the camera back to 14 and starts fa, which
		// reverts these one second later.
		if(pucka.position.x > 0.01f || pucka.position.x < -0.01f || pucka.position.y > 0.01f || pucka.position.y < -0.01f || bejond == 1  || Input.GetButton("Fire1") || (Input.GetMouseButton(0) && Application.platform != RuntimePlatform.Android))
		{
		fusss.active = true;
		cama.distanc = 14;
		GetComponent<okret1>().napa = 1;
		
		a = 1;
		
		StartCoroutine(fa());
		
		if(pratilac && pratilac.active == true)
		{
		pratilac.SendMessage("napad");
		}
		}
		
		// Delivery to the nest needs a positive avy, distance below 330, height above the nest's y
		// minus 300, and a heading within 40 degrees.
		if(gnezdo && avy > 0)
		{
		if((transform.position - gnezdo.transform.position).magnitude < 330)
		{
		if(transform.position.y > gnezdo.transform.position.y - 300 && ff < 40)
		{
		StartCoroutine(si());
		}
		
		}
		}
		
			     for(int w = 0; w < enemy.Length; w++){
					     
						 // Outer detection radius. Example: disen 15, lovac 120, disb 0 gives 235.
						 if ((enemy[w].transform.position - transform.position).magnitude < disen + lovac + disb + 100)
						 {
						 if(vreal == 1)
						 {
						 if ((enemy[w].transform.position - transform.position).magnitude < disen + 20)
						 {
						 // With avreal set in vreal mode, getting within disen + 20 starts an
						 // attack without input.
						 if(avreal == 1)
						 {
						 fusss.active = true;
						 cama.distanc = 14;
						 
						 a = 1;
						 StartCoroutine(fa());
						 }
						 }
						 }
						 
						 // izim shows the zel texture for 0.5 seconds via dj.
						 izim = 1;
						 StartCoroutine(dj());
						 if(joi)
						 {
						 joi.SendMessage("prom");
						 }
						 
						 }
						 
						 if ((enemy[w].transform.position - transform.position).magnitude < disen + lovac + disb/2 + 150)
						 {
						 if(pucka)
						 pucka.SendMessage("prom");
						 }
						     // Everything in this block runs only during an attack (a == 1).
						     if (a == 1)
						     {      
						      if ((enemy[w].transform.position - transform.position).magnitude < disen + lovac + disb/2 + 150)
						      {
						      if(pucka)
						      {
						      pucka.SendMessage("prom");
						      }
						      Quaternion rotation = Quaternion.LookRotation(enemy[w].transform.position - transform.position);
						      transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 7.3f * Time.deltaTime);
							  // Slow motion while turning toward an enemy within range. nejc
							  // restores normal speed later.
							  Time.timeScale = 0.15f;
							  StartCoroutine(nejc());
						      }
						      
						     // Within disen + lovac + 30, the object faces the enemy and each axis
						     // moves 9 × deltaTime of the remaining gap, e.g. 18% per frame at
						     // deltaTime 0.02.
						     if ((enemy[w].transform.position - transform.position).magnitude < disen + lovac + 30)
						     {
						     transform.LookAt(enemy[w].transform);
						     
						     Vector3 pos = transform.position;
						     pos.x = Mathf.Lerp(transform.position.x, enemy[w].transform.position.x,
															   9*Time.deltaTime);
						     transform.position = pos;
						     pos = transform.position;
						     pos.y = Mathf.Lerp(transform.position.y, enemy[w].transform.position.y,
						                                       9*Time.deltaTime);
						     transform.position = pos;
						     pos = transform.position;
						     pos.z = Mathf.Lerp(transform.position.z, enemy[w].transform.position.z,
														       9*Time.deltaTime);
						     transform.position = pos;
							  }
							  
							  if ((enemy[w].transform.position - transform.position).magnitude < disen + lovac + disb/2)
						      {
							  gameObject.SendMessage("plen");
							  }
							  
							  // Contact radius. disen 15 gives 2.8 and disen 35 gives 10.8.
							  if ((enemy[w].transform.position - transform.position).magnitude < ((disen-8)/2.5f))
						      {
						   	   Time.timeScale = 1.0f;
							   StartCoroutine(krok());
							   gameObject.SendMessage("pad", null, SendMessageOptions.DontRequireReceiver);
							  
							  // vu allows one hit per 2 seconds (vuvu clears it). The kill branch
							  // pays 200 money and adds to counter 29.
							  if (enemy[w].name == "suparnik" && vu == 0)
							  {
							  krc.active = true;
							  vu = 1;
							  vucko = vucko - (6 + (lovco/2));
							  enemy[w].SendMessage("kraja", vucko);
							  StartCoroutine(vuvu());
							  if(vucko <= 0)
							  {
							  enemy[w].SendMessage("kraj");
							  bblov++;
							  novc = novc + 200;
							  PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac")+200);
							  PlayerPrefs.SetInt("hranabr29", PlayerPrefs.GetInt("hranabr29")+1);
							  PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1")+200);
							  cam.SendMessage("ulov");
							  cam.SendMessage("nov", 300);
							  spaw.SendMessage("bodovi", 300);
							  jed = jed + jedenje[23]-1;
							  krc.active = true;
							  lnj = 1;
							  PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja")+1);
							  spaw.SendMessage("lob");
							  }
							  }
							  
							  if (enemy[w].name == "vuk" && vu == 0)
							  {
							  krc.active = true;
							  vu = 1;
							  int cc = 6;
							  // Reads the enemy's angle field, and a value below 60 halves the
							  // damage.
							  float canis = enemy[w].GetComponent<NewBehaviourScript113>().angle;
							  if (canis < 60)
							  {
							  cc = 3;
							  }
							  vucko = vucko - (cc + (lovco/2));
							  enemy[w].SendMessage("kraja", vucko);
							  StartCoroutine(vuvu());
							  if(vucko <= 0)
							  {
							  enemy[w].SendMessage("kraj");
							  bblov++;
							  novc = novc + 200;
							  PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac")+200);
							  PlayerPrefs.SetInt("hranabr29", PlayerPrefs.GetInt("hranabr29")+1);
							  PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1")+200);
							  cam.SendMessage("ulov");
							  cam.SendMessage("nov", 200);
							  slicice.SendMessage("teksture", 29);
							  spaw.SendMessage("bodovi", 200);
							  lovina[62].active = true;
							  jed = jed + jedenje[23]-1;
							  krc.active = true;
							  avy++;
							  if (PlayerPrefs.GetInt("hranabr29") > 0)
							  {
							  if (PlayerPrefs.GetInt("hranabr29") < 2)
							  {
							  StartCoroutine(momo());
							  lnj = 1;
							  PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja")+1);
							  spaw.SendMessage("lob");

							  }
							  }
							  }
							  }
							  
							  if (enemy[w].name == "medved" && vu == 0)
							  {
							  krc.active = true;
							  vu = 1;
							  // This local nn hides the field nn used by si. With lovco 3, each
							  // hit removes 2 + 1, or 1 + 1 when the bear's angle is below 60.
							  int nn = 2;
							  float bear = enemy[w].GetComponent<NewBehaviourScript113>().angle;
							  if (bear < 60)
							  {
							  nn = 1;
							  }
							  meda = meda - (nn + (lovco/2));
							  enemy[w].SendMessage("kraja", meda);
							  StartCoroutine(vuvu());
							  if(meda <= 0)
							  {
							  enemy[w].SendMessage("kraj");
							  bblov++;
							  novc = novc + 500;
							  PlayerPrefs.SetInt("hranabr35", PlayerPrefs.GetInt("hranabr35")+1);
							  PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac")+500);
							  PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1")+500);
							  cam.SendMessage("ulov");
							  cam.SendMessage("nov", 500);
							  slicice.SendMessage("teksture", 35);
							  spaw.SendMessage("bodovi", 500);
							  lovina[68].active = true;
							  jed = jed + jedenje[23]-1;
							  krc.active = true;
							  avy++;
							  if (PlayerPrefs.GetInt("hranabr35") > 0)
							  {
							  if (PlayerPrefs.GetInt("hranabr35") < 2)
							  {
							  StartCoroutine(momo());
							  lnj = 1;
							  PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja")+1);
							  spaw.SendMessage("lob");

							  }
							  }
							  }
							  }	
							  
							  
							  // lovi index o drives the outcome: below 29 and 32 to 36 are regular
							  // catches, 29 is the rocket case and 30 is the lobanja case.
							  for(int o = 0; o < lovi.Length; o++)
							  {
							  // Capacity is full: "Upgrade hunt capacity" shows for 3 seconds, the
							  // attack ends, and return exits Update, skipping the remaining
							  // enemies this frame.
							  if(o < 29 && avy >= brlov && enemy[w].name == lovi[o])
							  {
							  cama.distanc = 8;
							  mnj = 1;
							  StartCoroutine(mnjm());
							  a = 0;
							  return;
							  }
							  if(avy < brlov && enemy[w].name == lovi[o])
							  {
							  if(o < 29 || o == 32 || o == 33 || o == 34 || o == 35 || o == 36)
							  {	  
							  if(o < 29 || o == 32 || o == 33 || o == 34 || o == 35 || o == 36)
							  {
							  bblov++;
							  avy++;
							  if(strel == 0)
							  {
							  strel = 1;}
							  }
							  
							  // Regular catch: counts the index, tells the enemy "kraj", notifies
							  // the camera and awards poeni[k].
							  brlovo[o] = brlovo[o] + 1;
							  enemy[w].SendMessage("kraj");
							  k = o;
							  cam.SendMessage("ulov");
							  cam.SendMessage("nov", poeni[k]);
							  novc = novc + poeni[k];
							  // Saved money adds an inc bonus that novc does not get. Example:
							  // poeni 80 and inc 0.25 save 100 while novc rises by 80.
							  PlayerPrefs.SetInt("novac", (int)(PlayerPrefs.GetInt("novac")+poeni[k]+(inc*poeni[k])));
							  PlayerPrefs.SetInt("novac1", (int)(PlayerPrefs.GetInt("novac1")+poeni[k]+(inc*poeni[k])));
							  if(k < 29)
							  {
							  PlayerPrefs.SetInt("hranabr"+ k.ToString("f0"), PlayerPrefs.GetInt("hranabr"+ k.ToString("f0"))+1);
							  }
							  if(k > 31)
							  {
							  PlayerPrefs.SetInt("hranabr"+ k.ToString("f0"), PlayerPrefs.GetInt("hranabr"+ k.ToString("f0"))+1);
							  }
							  spaw.SendMessage("bodovi", poeni[k]);
							  // A saved counter of exactly 1 means the first catch of this index.
							  // That shows "NEW PREY", and lobo[k] decides whether lobanja is
							  // added as well.
							  if (PlayerPrefs.GetInt("hranabr"+ k.ToString("f0")) > 0)
							  {
							  if (PlayerPrefs.GetInt("hranabr"+ k.ToString("f0")) < 2)
							  {
							  StartCoroutine(momo());
							  if(lobo[k] == 1)
							  {
							  lnj = 1;
							  PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja")+1);
							  spaw.SendMessage("lob");
							  }
							  else{
							  lnj = 0;}
							  }
							  }
							  
							  // At most one level-up per catch. Example: with jojoi 3, novc
							  // passing 1500 saves nivoo 5 and advances jojoi to 4. Reaching jojoi
							  // 5 enables hokaj on the camera outside vreal.
							  if(novc > nini[jojoi])
							  {
							  	PlayerPrefs.SetInt("nivoo", jojoi+2);		
							  	nivo = PlayerPrefs.GetInt("nivoo");
								if(avcen)
								{
								avcen.SendMessage("nivniv", PlayerPrefs.GetInt("nivoo"));
								}
								if(jojoi+2 > 13 && vreal == 0)
								{
								pratilac.active = true;
								}
							  	jojoi++;
							  	if(jojoi == 5)
							  	{
							  	if(vreal == 0)
							  	{
							    cam.GetComponent<hokaj>().enabled = true;
							    }
							  	}
							  	StartCoroutine(luplup());
							  }
							  
							  jed = jed + jedenje[k]-1;
							  if(vreal == 0)
							  {
							  if(k > 29)
							  {
							  // Indices 32 to 36 map to texture indices 30 to 34.
							  slicice.SendMessage("teksture", k-2);}
							  else{
							  slicice.SendMessage("teksture", k);}
							  }
							  krc.active = true;
							  // nes becomes 1 and then 2 in gne, so gne runs only on the first
							  // qualifying catch.
							  if(nes == 0)
							  {
							  if(o < 29 || o == 32 || o == 33 || o == 34 || o == 35 || o == 36)
							  {
 							  StartCoroutine(gne());
							  }
							  }
							  }
							  // Regular catches fill two slots per index: lovina[k] first, then
							  // lovina[k+29]. Indices 32 to 36 use 63 to 67.
							  if(o < 29)
							  {
							  	if(lovina[k].active == true)
							  	{
								lovina[k+29].active = true;
								}
								else{
								
								lovina[k].active = true;}
							  		
							  }
							  
							  if(o == 32)
							  {
							  	lovina[63].active = true;
							  }
							  if(o == 33)
							  {
							  	lovina[64].active = true;
							  }
							  if(o == 34)
							  {
							  	lovina[65].active = true;
							  }
							  if(o == 35)
							  {
							  	lovina[66].active = true;
							  }
							  if(o == 36)
							  {
							  	lovina[67].active = true;
							  }
							  }
							  // Rocket catches are limited to brroc and activate the first
							  // inactive slot among lovina[58] to lovina[61].
							  if (enemy[w].name == lovi[o] && o == 29 && brra < brroc)
							  {
							  gameObject.SendMessage("raketaa", 1);
							   
							  if(lovina[o+31].active == true)
							  {
							  lovina[o+32].active = true;}
							  else if(lovina[o+30].active == true ){
							  lovina[o+31].active = true;}
							  else if(lovina[o+29].active == true)
							  {
							  lovina[o+30].active = true;}
							  else
							  {
							  lovina[o+29].active = true;}
							  
							enemy[w].SendMessage("kraj");
							brra++;
							  }
							  if (enemy[w].name == lovi[o] && o == 30)
							  {
							  PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja")+1);
							  spaw.SendMessage("lob");
							  StartCoroutine(moto());
							  enemy[w].SendMessage("kraj1");
							  }
							  
							  // Compares the counter against the brhrana target. re copies ul to
							  // ul1 and then resets it.
							  if (brhrana[o] <= brlovo[o])
							  {
							  ul++;
							  }
							  }
							  
							  b = 1;
							  // re blinks b and sends "hvat".
							  StartCoroutine(re());
						      }
							  
							 
						     if(rakegnez)
						     {
						     if (rakegnez.active == true)
						     {
						     	if(ragne > 0)
						     	{
						     		if ((rakegnez.transform.position - transform.position).magnitude < 100)
						     		{
						     			// Near rakegnez, the rocket slots fill to 3. Example: brra
						     			// 1 uses 2 from ragne and from the saved rakete. Once
						     			// ragne reaches 0, rakegnez is hidden.
						     			if(brra < 3)
						     			{
						     			ragne = ragne - (3 - brra);
						     			
						     			lovina[58].active = true;
						     			lovina[59].active = true;
						     			lovina[60].active = true;
						     			
						     			PlayerPrefs.SetInt("rakete", PlayerPrefs.GetInt("rakete")-(3 - brra));
						     			gameObject.SendMessage("raketaa", 3-brra);
						     			brra = 3;
						     			}
						     		}
						     	}
						     	else{
						     		rakegnez.active = false;
						     	}
						     }
						     }
							 
							 }
							 
							 Vector3 tme = enemy[w].transform.position - transform.position;
		                     Vector3 fwe = transform.forward;
		                     float ff1 = Vector3.Angle(tme, fwe);
							 
							 // Cone steering: turns toward an enemy inside ugao during an attack.
							 // The turn rate aa/30 + 3.3 grows with time, e.g. 4.63 at aa 40.
							 if (ff1 < ugao)
							 {
							     if ((enemy[w].transform.position - transform.position).magnitude < disen+40 && a == 1)
						         {
							     Quaternion rotation = Quaternion.LookRotation(enemy[w].transform.position - transform.position);
							     transform.rotation = Quaternion.Slerp(transform.rotation, rotation, (aa/30 + 3.3f)*Time.deltaTime);
							     ugao = (ff1+skret);
							     }
							     }
							     }
	}
	
	/// <summary>
	/// Deactivates lovina 0 to 57 and 62 to 68. Rocket slots 58 to 61 keep their state.
	/// </summary>
	public void oraoklopa()
	{
	
	for(int ook = 0; ook < lovina.Length; ook++)
		{
			if(ook < 58)
			{      
			  lovina[ook].active = false;
			}
			if(ook == 62)
			{      
			  lovina[62].active = false;
			}
			if(ook == 63)
			{      
			  lovina[63].active = false;
			}
			if(ook == 64)
			{      
			  lovina[64].active = false;
			}
			if(ook == 65)
			{      
			  lovina[65].active = false;
			}
			if(ook == 66)
			{      
			  lovina[66].active = false;
			}
			if(ook == 67)
			{      
			  lovina[67].active = false;
			}
			if(ook == 68)
			{      
			  lovina[68].active = false;
			}
		}
	}
	
	public IEnumerator mnjm() 
	{
	yield return new WaitForSeconds (3);
	mnj = 0;
	}
	
	public IEnumerator vuvu() 
	{
	yield return new WaitForSeconds (2);
	vu = 0;
	}
	
	/// <summary>
	/// Frees one rocket slot so another rocket can be caught.
	/// </summary>
	public void ispala()
	{
	brra--;
	}
	
	public IEnumerator dj() 
	{
	yield return new WaitForSeconds (0.5f);
	izim = 0;
	}
	
	/// <summary>
	/// ok pitches the object for 1 second. nes 1 shows the nest texture for 2.5 seconds, then nes 2
	/// stops further gne runs.
	/// </summary>
	public IEnumerator gne() 
	{
	ok = 1;
	nes = 1;
	yield return new WaitForSeconds (1);
	ok = 0;
	yield return new WaitForSeconds (1.5f);
	nes = 2;
	}
	
	/// <summary>
	/// Delivery sequence: hides strela, sends "nehvat" and "gnez" to its own object, then after 0.5
	/// seconds clears the carried slots as oraoklopa does, resets avy and sends jed before zeroing
	/// it.
	/// </summary>
	public IEnumerator si() 
	{
	strel = 2;
	gameObject.SendMessage("nehvat");
	gameObject.SendMessage("gnez");
	yield return new WaitForSeconds (0.5f);
	for(int lo = 0; lo < lovina.Length; lo++)
		{
			if(lo < 58)
			{      
			  lovina[lo].active = false;
			}
			if(lo == 62)
			{      
			  lovina[62].active = false;
			}
			if(lo == 63)
			{      
			  lovina[63].active = false;
			}
			if(lo == 64)
			{      
			  lovina[64].active = false;
			}
			if(lo == 65)
			{      
			  lovina[65].active = false;
			}
			if(lo == 66)
			{      
			  lovina[66].active = false;
			}
			if(lo == 67)
			{      
			  lovina[67].active = false;
			}
			if(lo == 68)
			{      
			  lovina[68].active = false;
			}
		}
	avy = 0;
	gameObject.SendMessage("hrana", jed);
			for(int v = 0; v < orlic.Length; v++)
	       {
		   orlic[v].SendMessage("klopa", 1);
	       }
	jed = 0;
	yield return new WaitForSeconds (1.6f);
	// The nn guard sends "gnez" to spaw once per delivery, and "gne" follows 0.1 seconds later.
	if(nn == 0)
	{
	spaw.SendMessage("gnez");
	nn = 1;
	}
	yield return new WaitForSeconds (0.1f);
	spaw.SendMessage("gne");
	nn = 0;
	
	gnezdo.SendMessage("klopa");
	
	// Above level 37, the first delivery notifies gnezdo, sends "kraj" to every orlic and destroys
	// this object.
	if(nivo > 37 && pbp == 0)
		{
		pbp = 1;
		gnezdo.SendMessage("orlic");
			for(int r = 0; r < orlic.Length; r++)
	       {
		   orlic[r].SendMessage("kraj");
	       }
		Destroy(gameObject);
		}
	
	if(nivo > 2)
		   {
		   if(Application.loadedLevelName == "oraoplanina1")
		   {
		   yield return new WaitForSeconds (5.5f);
		   rokenrol();
		   }
		   }
	}
	
	public IEnumerator mi() 
	{
	yield return new WaitForSeconds (20);
	gg = 0;
	}
	
	/// <summary>
	/// Each started copy clears the attack state one second after its own start. During held input,
	/// the next frame sets it again.
	/// </summary>
	public IEnumerator fa() 
	{
	yield return new WaitForSeconds (1);
	cama.distanc = 8;
	a = 0;
	bejond = 0;
	GetComponent<okret1>().napa = 0;
	}
	
	public IEnumerator la() 
	{
	yield return new WaitForSeconds (0.9f);
	gm = 0;
	}
	
	/// <summary>
	/// Snapshots ul into ul1, sends "hvat" after 0.5 seconds, then toggles b every 0.2 seconds and
	/// finishes at 0 after 2.1 seconds.
	/// </summary>
	public IEnumerator re() 
	{
	ul1 = ul;
	
	yield return new WaitForSeconds (0.5f);
	gameObject.SendMessage("hvat");
	
	yield return new WaitForSeconds (0.6f);
	ul = 0;
	b = 0;
	
	yield return new WaitForSeconds (0.2f);
	b = 1;
	
	yield return new WaitForSeconds (0.2f);
	b = 0;
	
	yield return new WaitForSeconds (0.2f);
	b = 1;
	
	yield return new WaitForSeconds (0.2f);
	b = 0;
	
	yield return new WaitForSeconds (0.2f);
	b = 1;
	
	yield return new WaitForSeconds (0.2f);
	b = 0;
	}
	
	public void rokenrol()
	{
	// Only above level 2 in "oraoplanina1": saves position and local Euler angles under six keys
	// before loading "oraoplangot1".
	if(nivo > 2)
		   {
		   if(Application.loadedLevelName == "oraoplanina1")
		   {
		   PlayerPrefs.SetFloat("pozicijax", transform.position.x);
		   PlayerPrefs.SetFloat("pozicijay", transform.position.y);
		   PlayerPrefs.SetFloat("pozicijaz", transform.position.z);
		   PlayerPrefs.SetFloat("rotacijax", transform.localEulerAngles.x);
		   PlayerPrefs.SetFloat("rotacijay", transform.localEulerAngles.y);
		   PlayerPrefs.SetFloat("rotacijaz", transform.localEulerAngles.z);
		   Application.LoadLevel("oraoplangot1");
		   }
		   }
	}
	
	public void OnGUI ()
	{
	GUI.skin = skin;
	// Font size is one seventh of the screen height, e.g. 720 / 7 = 102 in integer division.
	skin.label.fontSize = (Screen.height/7);
	
	if(mnj == 1)
	{GUI.Label (new Rect (Screen.width/5, (Screen.height/2.5f), (Screen.width/1.27f), (Screen.height/1.8f)) , ""+ " Upgrade hunt capacity");}
	
	if(pojeni == 1)
	{GUI.Label (new Rect (Screen.width/5, (Screen.height/2.5f), (Screen.width/1.27f), (Screen.height/1.8f)) , ""+ " +100");}
		
	if(pojeni == 2)
	{GUI.Label (new Rect (Screen.width/5, (Screen.height/2.5f), (Screen.width/1.27f), (Screen.height/1.8f)) , ""+ " +30");}
	
	// The nest texture fills the screen normally, or the left half in vreal mode.
	if (nes == 1)
	{
	if(vreal == 0)
	{
	GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),nest);
	}
	
	if(vreal == 1)
	{
	GUI.DrawTexture (new Rect (0, Screen.height/4, Screen.width/2, Screen.height/2), nest);
	}
	}
	
	if (izim == 1)
	{
	GUI.DrawTexture(new Rect (Screen.width/38, Screen.height - 8 * Screen.width/38, Screen.width/7.5f, Screen.width/7.5f), zel);
	}
	
	if (rom == 1)
	{
	// The shown level adds 38 per nivopobeda. Example: nivoo 5 and nivopobeda 1 give 43.
	GUI.Label (new Rect ((Screen.width/8), (Screen.height/3) , (Screen.width/4), (Screen.height/1.8f)) , "LEVEL  " + (PlayerPrefs.GetInt("nivoo") + 38*PlayerPrefs.GetInt("nivopobeda")).ToString("f0"));
	}
	
	if (hoho == 1)
	{
	GUI.Label (new Rect ((Screen.width/8), (Screen.height/3) , (Screen.width/4), (Screen.height/1.8f)) , "NEW PREY");
	}
	
	if (izim == 1)
	{
	GUI.DrawTexture(new Rect (Screen.width/38, Screen.height - 8 * Screen.width/38, Screen.width/7.5f, Screen.width/7.5f), zel);
	}
	
	if (hoho1 == 1)
	{
	GUI.DrawTexture (new Rect (Screen.width/4, Screen.height/3, Screen.width/4, Screen.height/3), lobanja);
	}
	}
	
	/// <summary>
	/// Shows "NEW PREY" for 2 seconds. If lnj is set, the lobanja texture follows for 2 seconds
	/// after a 0.5-second gap.
	/// </summary>
	public IEnumerator momo() 
	{
	hoho = 1;
	yield return new WaitForSeconds (2);
	hoho = 0;
	if(lnj == 1)
	{
	yield return new WaitForSeconds (0.5f);
	hoho1 = 1;
	yield return new WaitForSeconds (2);
	hoho1 = 0;
	lnj = 0;
	}
	}
	
	public IEnumerator moto() 
	{
	yield return new WaitForSeconds (0.5f);
	hoho1 = 1;
	yield return new WaitForSeconds (2);
	hoho1 = 0;
	}
	
	/// <summary>
	/// Shows the LEVEL label for 3 seconds, starting 1 second after a level-up.
	/// </summary>
	public IEnumerator luplup() 
	{
	yield return new WaitForSeconds (1);
	rom = 1;
	yield return new WaitForSeconds (3);
	rom = 0;
	}
	
	public void Main () {}
}
