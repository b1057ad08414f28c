/*
 * Flies a character from device tilt, smoothed axis input and the gyroscope, and drives its
 * animations, engine sound and a landing sequence tracked in brtle. Start records the resting tilt
 * and reads stored settings. On mobile players and in the Windows editor, Update turns tilt into
 * pitch, roll and yaw, then picks an animation from the resulting pitch. A downward raycast, a tap
 * or the OnGUI button moves brtle from 1 to 2 and starts gogo, which after delays sets it to 4 or
 * 3; tilting past the threshold returns it to 0. Coroutines hold flags for fixed times.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class okret1 : MonoBehaviour
{
	public float speed;

	public float gore;

	public Transform d;

	public float damping;

	private int dor;

	public float hor;

	public LayerMask mask;

	private int g;

	private int n;

	public int a;

	public float gork;

	public float jo;

	public Animation anim;

	public Animation animled;

	public GameObject oro;

	public GameObject oroled;

	public Joystick pucka;

	private int gm;

	public int jj;

	public float c;

	public int napa;

	public GameObject cam;

	public GUISkin skin;

	public int brtle;

	public GameObject koske;

	public int inv;

	public float zz1;

	public int gir;

	public float girka;

	public float tims;

	public float vy;

	public float hx;

	public float z5;

	public float tapx;

	public float tapy;

	public int vreal;

	public float zz;

	public int tac;

	public float girky;

	public float giry;

	public int girplus;

	public int loop;

	public float k;

	public int papa;

	public networkVie kolet;

	public int lov;

	public int avreal;

	public int lovac;

	public okret1()
	{
		speed = 440;
		gore = 1700;
		damping = 6;
		hor = 12;
		gork = 0.048f;
		inv = 1;
		giry = 10;
	}

	public virtual void Start()
	{
		if (!pucka) pucka = GameObject.Find("joikoi").GetComponent<Joystick>();
		if (!cam) cam = GameObject.FindGameObjectWithTag("MainCamera");
		vreal = PlayerPrefs.GetInt("vreal");
		avreal = PlayerPrefs.GetInt("avreal");
		// Dangling else: with vreal 0 the stored inverse setting makes inv 1 or -1; with vreal 1
		// the joystick object is hidden and inv stays 1.
		if (vreal == 0) if (PlayerPrefs.GetInt("inverse") == 0) inv = 1; else inv = -1; else pucka.gameObject.active = false;
		anim = ((Animation)oro.GetComponent(typeof(Animation)));
		if (oroled) animled = ((Animation)oroled.GetComponent(typeof(Animation)));
		// Starting tilt becomes the neutral reference that Update subtracts, floored at -0.9.
		zz1 = Input.acceleration.z;
		if (!(zz1 >= -0.9f)) zz1 = -0.9f;
		if (SystemInfo.supportsGyroscope)
		{
			gir = 5;
			girka = 0;
			Input.gyro.enabled = true;
			tims = Time.time;
		}
		kolet = ((networkVie)GetComponent(typeof(networkVie)));
	}

	/// <summary>
	/// Holds papa at 1 for one second, so Update skips tilt pitch and turns toward the object named
	/// visoko.
	/// </summary>
	public virtual IEnumerator pad()
	{
		papa = 1;
		yield return new WaitForSeconds(1);
		papa = 0;
	}

	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (vreal == 1)
			{
				float horizontal = Input.GetAxis("Horizontal");
				float vertical = Input.GetAxis("Vertical");
				// Axis input eases in at 2 per second of frame time and counts at 1/2.5 weight, so
				// a full axis adds 0.4.
				vy = Mathf.Lerp(vy, vertical, 2 * Time.deltaTime);
				hx = Mathf.Lerp(hx, horizontal, 2 * Time.deltaTime);
				if (hx != 0 || vy != 0) if (tac == 0) tac = 1;
			}
			zz = Input.acceleration.z;
			c = -zz1 + zz + vy / 2.5f + tapy;
			float steer = Input.acceleration.x + hx / 2.5f + tapx;
			if (!(c > 0)) g = 1; else g = -1;
			// Squared tilt capped at 0.048 sets pitch: with gore 1700 and inv 1, c 0.1 gives a
			// target of -17 degrees, and c beyond about 0.22 reaches the cap of 81.6.
			float pitchStrength = c * c;
			if (!(pitchStrength <= 0.048f)) pitchStrength = 0.048f;
			k = -steer;
			if (!(k > 0)) n = -1; else n = 1;
			float steerStrength = k * k;
			if (!(steerStrength <= 0.1f)) steerStrength = 0.1f;
			// Engine pitch spans 0.8 to 2.52 with avion 0, otherwise 0.4 to 0.596.
			if (PlayerPrefs.GetInt("avion") == 0) ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.8f + pitchStrength * 15 + steerStrength * 10; else ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.4f + pitchStrength * 2 + steerStrength;
			if (papa == 0)
			{
				float pitchAngle = Mathf.LerpAngle(d.eulerAngles.x, inv * gore * pitchStrength * g, Time.deltaTime * damping);
				Vector3 pitchAngles = transform.eulerAngles;
				pitchAngles.x = pitchAngle;
				transform.eulerAngles = pitchAngles;
			}
			// 170 times sideways tilt, clamped: k 0.3 gives 51 degrees, k 0.5 gives 70.
			float rollTarget = 170 * k;
			rollTarget = Mathf.Clamp(rollTarget, -70, 70);
			float rollAngle = Mathf.LerpAngle(d.eulerAngles.z, rollTarget, 2 * Time.deltaTime * damping);
			Vector3 rollAngles = transform.eulerAngles;
			rollAngles.z = rollAngle;
			transform.eulerAngles = rollAngles;
			steer *= Time.deltaTime;
			transform.Rotate(0, speed * steer, 0);
			if (gir == 5)
			{
				// girka adds this frame's rate before the comparison and girky after it, so extra
				// yaw applies only when the latest rate pushes the sum farther from zero: sums 0.5
				// then 0.8 turn, 0.5 then 0.2 do not. Both clear every 3 seconds.
				girka = girka + Input.gyro.rotationRateUnbiased.y;
				if (!(Mathf.Abs(girka) <= Mathf.Abs(girky))) transform.Rotate(0, Input.gyro.rotationRateUnbiased.y * giry * Time.deltaTime, 0);
				girky += Input.gyro.rotationRateUnbiased.y;
				if (!(Time.time <= tims + 3))
				{
					tims = Time.time;
					girka = 0;
					girky = 0;
				}
			}
			if (papa == 1)
			{
				transform.Rotate(-90 * Time.deltaTime, 0, 0);
				transform.LookAt(GameObject.Find("visoko").transform);
			}
		}
		// The else branches bind to the inner if, so this choice runs only while gm is 0: pitch
		// above 250 plays let, 25 to 250 plays spust, otherwise idle.
		if (gm == 0) if (!(transform.eulerAngles.x <= 250))
		{
			anim.CrossFade("let");
			if (oroled) animled.CrossFade("let");
			if (kolet) kolet.beba = 1;
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) cam.SendMessage("plusy");
		}
		else if (!(transform.eulerAngles.x <= 25) && !(transform.eulerAngles.x >= 250))
		{
			if (kolet) kolet.beba = 2;
			anim.CrossFade("spust");
			if (oroled) animled.CrossFade("spust");
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) cam.SendMessage("minusy");
		}
		else
		{
			anim.CrossFade("idle");
			if (oroled) animled.CrossFade("idle");
			if (kolet) kolet.beba = 0;
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) cam.SendMessage("nulay");
		}
		// Joystick position past 0.01 on either axis, napa, or a held mouse button off Android and
		// iPhone pauses the choice above for one second through la.
		if (gm == 0) if (pucka.position.x > 0.01f || pucka.position.x < -0.01f || pucka.position.y > 0.01f || pucka.position.y < -0.01f || napa == 1 || Input.GetMouseButton(0) && Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
		{
			gm = 1;
			StartCoroutine(la());
		}
		if (napa == 1)
		{
			anim.CrossFade("napad");
			if (oroled) animled.CrossFade("napad");
			if (kolet) kolet.beba = 3;
		}
		if (jj == 1)
		{
			anim.CrossFade("zemlja");
			if (oroled) animled.CrossFade("zemlja");
			gameObject.SendMessage("zemlja");
		}
		// Fires when c times inv exceeds 0.15, and clears jj.
		if (inv == 1 && !(c <= 0.15f))
		{
			jj = 0;
			gameObject.SendMessage("let");
		}
		if (inv == -1 && !(c >= -0.15f))
		{
			jj = 0;
			gameObject.SendMessage("let");
		}
		if (brtle == 2)
		{
			cam.SendMessage("minusy");
			anim.CrossFade("zemlja");
		}
		if (brtle == 3)
		{
			cam.SendMessage("minusy");
			anim.CrossFade("idledole");
			if (oroled) animled.CrossFade("idledole");
			koske.active = false;
			((AudioSource)GetComponent(typeof(AudioSource))).Stop();
		}
		if (brtle == 4)
		{
			cam.SendMessage("minusy");
			anim.CrossFade("jede");
			if (oroled) animled.CrossFade("jede");
			koske.active = true;
		}
		if (inv == 1 && !(c <= 0.15f))
		{
			jj = 0;
			((AudioSource)GetComponent(typeof(AudioSource))).Stop();
			gameObject.SendMessage("let");
			gameObject.SendMessage("polet");
			brtle = 0;
			koske.active = false;
		}
		if (inv == -1 && !(c >= -0.15f))
		{
			jj = 0;
			((AudioSource)GetComponent(typeof(AudioSource))).Stop();
			gameObject.SendMessage("let");
			gameObject.SendMessage("polet");
			brtle = 0;
			koske.active = false;
		}
		RaycastHit hit;
		Ray ray = new Ray(transform.position, -Vector3.up);
		if (Physics.Raycast(ray, out hit, 600))
		{
			// A tagged surface within 300 units moves brtle from 0 to 1; any hit 300 or farther
			// resets it to 0; no hit leaves it unchanged.
			if (hit.transform.tag == "tle" || hit.transform.tag == "odbojnik") if (brtle == 0 && !(hit.distance >= 300)) brtle = 1;
			if (!(hit.distance < 300)) brtle = 0;
			if (vreal == 1)
			{
				lov = ((lov)GetComponent(typeof(lov))).avy;
				if (lov > 0 && lovac == 0)
				{
					lovac = 1;
					StartCoroutine(konj());
				}
				// Automatic start needs lovac 2, which konj sets 2.5 seconds after avy turns
				// positive, plus avreal 1, state 1 and a tagged surface within 230.
				if (hit.transform.tag == "tle" || hit.transform.tag == "odbojnik") if (!(hit.distance >= 230) && lov > 0 && avreal == 1 && brtle == 1 && lovac == 2)
				{
					gameObject.SendMessage("zemlj");
					gameObject.SendMessage("zemlj1");
					brtle = 2;
					StartCoroutine(gogo());
				}
			}
		}
		if (brtle == 1 && vreal == 1)
		{
			int w = 0;
			for (; w < Input.touchCount; w++)
			{
				Touch touch = Input.GetTouch(w);
				// Touches beginning on the right half of the screen trigger the same sequence.
				if (touch.phase == TouchPhase.Began) if (!(touch.position.x <= Screen.width / 2))
				{
					gameObject.SendMessage("zemlj");
					gameObject.SendMessage("zemlj1");
					brtle = 2;
					StartCoroutine(gogo());
				}
			}
		}
	}

	public virtual IEnumerator konj()
	{
		yield return new WaitForSeconds(2.5f);
		lovac = 2;
	}

	public virtual IEnumerator nap()
	{
		napa = 1;
		yield return new WaitForSeconds(1);
		napa = 0;
	}

	public virtual IEnumerator la()
	{
		yield return new WaitForSeconds(1);
		gm = 0;
	}

	public virtual void gnez()
	{
		jj = 1;
	}

	/// <summary>
	/// After 1.5 seconds a positive avy gives state 4, is sent with klopklop and zeroed, and lovac
	/// resets; otherwise state 3. After 5.5 more seconds any state above 2 becomes 3.
	/// </summary>
	public virtual IEnumerator gogo()
	{
		yield return new WaitForSeconds(1.5f);
		if (((lov)GetComponent(typeof(lov))).avy > 0)
		{
			brtle = 4;
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
			gameObject.SendMessage("klopklop", ((lov)GetComponent(typeof(lov))).avy);
			((lov)GetComponent(typeof(lov))).avy = 0;
			lovac = 0;
			gameObject.SendMessage("oraoklopa");
		}
		else brtle = 3;
		yield return new WaitForSeconds(5.5f);
		if (brtle > 2) brtle = 3;
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin;
		skin.label.fontSize = Screen.height / 10;
		// Square button of side height/6.3 near the right edge; on 1920×1080 it is about 171
		// pixels at (1740, 300). Holding Fire2 also triggers it.
		if (brtle == 1) if (GUI.Button(new Rect(Screen.width - Screen.height / 6, 5 * Screen.height / 18, Screen.height / 6.3f, Screen.height / 6.3f), string.Empty) || Input.GetButton("Fire2"))
		{
			gameObject.SendMessage("zemlj");
			gameObject.SendMessage("zemlj1");
			brtle = 2;
			StartCoroutine(gogo());
		}
	}
}
