using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class okretavio : MonoBehaviour
{
	public float speed;

	public float gore;

	public Transform d;

	public float damping;

	public float hor;

	private int g;

	private int n;

	public int a;

	public GameObject radra;

	public GameObject avio;

	public string tar;

	public int inv;

	public int vreal;

	public float vgor;

	public float zz;

	public float zz1;

	public float yy1;

	public float yy2;

	public float zz2;

	public int gr;

	public float cvreal;

	public int tac;

	public float c;

	public float k;

	public int gir;

	public float girka;

	public float girky;

	public float giry;

	public int girplus;

	public float tims;

	public float vy;

	public float hx;

	public float z5;

	public float tapx;

	public float tapy;

	public int loop;

	public Quaternion currentHealth;

	public bool getUserInput;

	public okretavio()
	{
		speed = (float)440;
		gore = (float)1700;
		damping = (float)6;
		hor = (float)12;
		inv = 1;
		yy1 = -1f;
		yy2 = -1f;
		giry = (float)10;
		getUserInput = true;
	}

	public virtual void SetEnableUserInput(bool enableInput)
	{
		getUserInput = enableInput;
	}

	public virtual void Awake()
	{
	}

	public virtual IEnumerator Start()
	{
		PlayerPrefs.SetInt("tutorial", 2);
		vreal = PlayerPrefs.GetInt("vreal");
		if (vreal == 0) zz1 = -0.5f;
		zz1 = Input.acceleration.z;
		if (!(zz1 >= -0.9f)) zz1 = -0.9f;
		gore = 1400 + 400 * (PlayerPrefs.GetInt("CONTROLES") - 1) / 6;
		speed = 280 + 180 * (PlayerPrefs.GetInt("CONTROLES") - 1) / 6;
		yield return new WaitForSeconds((float)3);
		radra.active = true;
		avio.active = true;
		if (SystemInfo.supportsGyroscope)
		{
			gir = 5;
			girka = 0;
			Input.gyro.enabled = true;
			tims = Time.time;
		}
	}

	public virtual void Update()
	{
		bool nn = true;
		currentHealth = transform.rotation;
		if (getUserInput == nn && Application.platform == RuntimePlatform.Android)
		{
			if (vreal == 1)
			{
				float b = Input.GetAxis("Horizontal");
				float e = Input.GetAxis("Vertical");
				vy = Mathf.Lerp(vy, b, 2 * Time.deltaTime);
				hx = Mathf.Lerp(hx, e, 2 * Time.deltaTime);
				if (hx != 0 || vy != 0) if (tac == 0) tac = 1;
			}
			else
			{
				hx = 0;
				vy = 0;
			}
			zz = Input.acceleration.z;
			float h = Input.acceleration.y;
			float i = Input.acceleration.x;
			c = -zz1 + zz - vy / 2 + tapy;
			float m = Input.acceleration.x - hx / 2 + tapx;
			if (!(c > 0)) g = 1; else g = -1;
			float o = c * c;
			if (!(o <= 0.048f)) o = 0.048f;
			k = -m;
			if (!(k > 0)) n = -1; else n = 1;
			float r = k * k;
			if (!(r <= 0.1f)) r = 0.1f;
			if (PlayerPrefs.GetInt("avion") == 0) ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.8f + o * 15 + r * 10; else ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.4f + o * 2 + r;
			float s;
			float t;
			Vector3 v;
			float w;
			Vector3 x;
			if (loop == 0)
			{
				float an;
				Vector3 @as;
				if (!(c * inv > 0.36f))
				{
					t = Mathf.LerpAngle(d.eulerAngles.x, inv * gore * o * g, Time.deltaTime * damping);
					v = transform.eulerAngles;
					v.x = an = t;
					transform.eulerAngles = @as = v;
				}
				s = 170 * k;
				s = Mathf.Clamp(s, (float)(-70), (float)70);
				w = Mathf.LerpAngle(d.eulerAngles.z, s, 2 * Time.deltaTime * damping);
				x = transform.eulerAngles;
				float be;
				x.z = be = w;
				Vector3 by;
				transform.eulerAngles = by = x;
				m *= Time.deltaTime;
				transform.Rotate((float)0, speed * m, (float)0);
			}
			if (!(c * inv <= 0.36f))
			{
				transform.Rotate(-120 * Time.deltaTime, (float)0, 10 * Time.deltaTime);
				loop = 1;
			}
			else loop = 0;
			if (gir == 5)
			{
				girka += Input.gyro.rotationRateUnbiased.y;
				if (!(Mathf.Abs(girka) <= Mathf.Abs(girky))) transform.Rotate(0, Input.gyro.rotationRateUnbiased.y * giry * Time.deltaTime, (float)0);
				girky += Input.gyro.rotationRateUnbiased.y;
				if (!(Time.time <= tims + 3))
				{
					tims = Time.time;
					girka = 0;
					girky = 0;
				}
			}
		}
	}

	public virtual IEnumerator girm()
	{
		yield return new WaitForSeconds((float)1);
		girka = 1;
	}
}
