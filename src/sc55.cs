/*
 * Tracks the plane's health `zivoti` and a second meter, `ozivot`, capped by `maxorlic`, and
 * applies crash and hit damage. `Start` raises both meters from saved upgrade levels. Health
 * drains slowly every frame, and `udari` subtracts hits, flashes the screen red for 0.5 s, and
 * destroys the plane at zero or below, over the network when `mult` is nonzero. Collisions use
 * `ha` as a one-second lock: while it is set the plane spins and ignores further hits. `OnGUI`
 * shows the health bar once `poj` sets `ll`.
 */
using UnityEngine;
using System.Collections;

public class sc55 : MonoBehaviour {	
	public Transform voda;
	public Transform eks;
	public Transform brod;
	public float zivoti = 20;
	public GameObject dimi;
	public Transform raspad1;
	public LayerMask mask;
	public GUISkin sl;
	public Texture tex;
	public Texture texc;
	public Texture krst;
	public Texture orlic;
	public Transform odboj = null;
	public int ha =0;
	public Animation anim;
	public GameObject oro;
	public AudioSource aud;
	public int plzv;
	public int zvu = 0;
	public int vod = 1;
	public float ozivot = 20;
	public Texture crveno;
	public int ple;
	
	public float maxorlic =20;
	public float zivziv = 20;
	public GameObject pratnja;
	public int kuku=1;
	public GameObject oroprat;
	public int ll = 0;
	
	public IEnumerator Start () {
		
		mult=PlayerPrefs.GetInt("multip");
		int bojanka = PlayerPrefs.GetInt("boja");
		// Each saved level adds 5; for example, level 2 turns 20 into 30.
		zivoti += 5 *PlayerPrefs.GetInt("zdravlje1"+bojanka);
		zivziv += 5 *PlayerPrefs.GetInt("zdravlje1"+bojanka);
		maxorlic += 3*PlayerPrefs.GetInt("zdravljeo1");
		ozivot += 3*PlayerPrefs.GetInt("zdravljeo1");
		if(PlayerPrefs.GetInt("nivoo")>4) dd=3;
		anim = oro.GetComponent<Animation>();
		aud = GetComponent<AudioSource>();
			// `kuku` drops to 0 after 60 s; `prat` does the same after 90 s.
			yield return new WaitForSeconds(60);
			kuku = 0;
	}
	public void zdravlje()
	{
		zivziv = zivziv + 5;
		zivoti = zivoti + 5;

		}
	public void orlic1()
	{
		maxorlic = maxorlic + 3;
		ozivot = ozivot + 3;
		
	}
	public IEnumerator plen()
	{
		ple = 1;
		yield return new WaitForSeconds(1.8f);
		ple = 0;
		
		
	}

	public IEnumerator prat()
	{
		yield return new WaitForSeconds(90);
		kuku = 0;
		
		
	}
	public void klopklop(int lov)
	{
		zivoti = zivoti+2*lov;
		}
	
	void Update () {

		if(ha ==1)transform.Rotate(-300*Time.deltaTime,0,0);
		// Drains one point of health per 40 seconds.
		zivoti = zivoti-Time.deltaTime/40;
		if(plzv==0)
		{
			plzv=1;
			// `plzv` keeps a single `ge` running; `zvu` is 0 for 1.9 s, then 1, and the cycle
			// restarts every 14.4 s.
			StartCoroutine(ge());
			
		}
	}

	public IEnumerator ge()
	{
		zvu = 0;
		yield return new WaitForSeconds(1.9f);
		zvu = 1;
		yield return new WaitForSeconds(12.5f);
		plzv=0;
		
	}
	public void udari(int df)
	{
		crv=1;
		StartCoroutine(kukuriku());
	zivoti = zivoti-df;
		// The check is `<= 0`, so damage that lands exactly on zero also destroys the plane.
		if(zivoti <=0)

		{if(mult==0)
			{
			Instantiate(raspad1, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
			{
			Network.Instantiate(raspad1, transform.position, transform.rotation,1);
			Network.Destroy(gameObject);
				
			}
			}
	}
	public int crv=0;
	public int zem=0;
	public int mult = 0;
	public IEnumerator kukuriku()
	{
		yield return new WaitForSeconds(0.5f);
		crv=0;
		
		}	
	public IEnumerator ff()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("pocetak");
		}
	public void zemlj()
	{
		zem =1;
		}
	public void polet()
	{
		zem =0;
		}
	public int dd = 5;
	public Texture crvena;
	public void OnCollisionEnter(Collision collision) {

		// Ground or other contacts (not layers 9 or 17) hurt only while airborne (`zem` 0), and
		// damage is skipped while `ple` is 1, yet the lock is still set.
		if(ha ==0 && collision.gameObject.layer!= 17 && collision.gameObject.layer !=9 && zem ==0)
		{	int xx =0;
			// `xx` counts along with the loop, so each contact point gets one splash when `vod` is
			// 1.
			foreach(ContactPoint contact in collision.contacts)
			{
				if (vod == 1) Instantiate(voda, collision.contacts[xx].point, voda.rotation);
				xx++;
			}
			ha = 1;
			StartCoroutine(dor());
			if(ple==0)
			{
				gameObject.SendMessage("udari",6);
				gameObject.SendMessage("pad",SendMessageOptions.DontRequireReceiver);
			}
		}

		// Layer 17 deals 4 damage and layer 9 deals 3; both go through the `udari` message like
		// the crash damage of 6.
		if(ha ==0 && collision.gameObject.layer== 17 && collision.gameObject.layer !=9)
		{
			gameObject.SendMessage("udari",4);
			gameObject.SendMessage("pad",SendMessageOptions.DontRequireReceiver);
			ha = 1;
			StartCoroutine(dor());
			}
		if(ha ==0 && collision.gameObject.layer== 9)
		{
			gameObject.SendMessage("udari",3);
			gameObject.SendMessage("pad",SendMessageOptions.DontRequireReceiver);
			ha = 1;
			StartCoroutine(dor());
		}
	
	}
	
	public IEnumerator dor()
	{
		anim.CrossFade("let");
		yield return new WaitForSeconds(1);
		ha = 0;
		}
	
	
	public void hrana(float hra) {
		ozivot = ozivot+hra;
		// Clamps to `maxorlic`; for example, 18 + 5 against a cap of 20 becomes 20.
		if(ozivot >maxorlic) {ozivot = maxorlic;

 }
}
	
	public void poj()
	{
		ll = 1;
		}
	public void OnGUI (){
		// `GetComponent<lov1>()` is called on every GUI pass, so this object must carry `lov1`.
		int ff = gameObject.GetComponent<lov1>().jojoi;
		GUI.skin=sl;
		sl.label.fontSize=Screen.height/30;
		sl.button.fontSize=Screen.height/30;
		if(ll ==1)
		{
			// The bar is `zivoti` percent of the screen width; 20 health fills a fifth of it.
			GUI.DrawTexture(new Rect(Screen.width/9.2f,1.5f*Screen.height/20,zivoti*Screen.width/100,Screen.height/50),tex);
			GUI.DrawTexture(new Rect(Screen.width/34,1*Screen.height/30,Screen.height/7,Screen.height/7),krst);
			// Below 5 health, the `crveno` overlay is drawn over the icon.
			if(zivoti <5)GUI.DrawTexture(new Rect(Screen.width/34,1*Screen.height/30,Screen.height/7,Screen.height/7),crveno);
		}
		if(crv ==1) { GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),crvena);
			}
		
}
}
