using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class okretgotov : MonoBehaviour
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

	public Quaternion currentHealth;

	public bool getUserInput;

	public okretgotov()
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
		vreal = PlayerPrefs.GetInt("vreal");
		if (vreal == 1) cvreal = 0.25f;
		if (PlayerPrefs.GetInt("inverse") == 1) inv = -1;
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
			if (!(Mathf.Abs(h) + Mathf.Abs(i) <= 0.985f) && zz1 == 0)
			{
				yy2 = h;
				zz1 = zz;
			}
			c = -zz1 + zz - vy / 2;
			float m = Input.acceleration.x - hx / 2;
			if (!(c > 0)) g = 1; else g = -1;
			float o = c * c;
			if (!(o <= 0.048f)) o = 0.048f;
			k = -m;
			if (!(k > 0)) n = -1; else n = 1;
			float r = k * k;
			if (!(r <= 0.1f)) r = 0.1f;
			if (PlayerPrefs.GetInt("avion") == 0) ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.8f + o * 15 + r * 10; else ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.4f + o * 2 + r;
			float s;
			float t = Mathf.LerpAngle(d.eulerAngles.x, inv * gore * o * g, Time.deltaTime * damping);
			Vector3 v = d.eulerAngles;
			float w;
			Vector3 x;
			float an;
			v.x = an = t;
			Vector3 @as;
			d.eulerAngles = @as = v;
			s = 170 * k;
			s = Mathf.Clamp(s, (float)(-70), (float)70);
			w = Mathf.LerpAngle(d.eulerAngles.z, s, 2 * Time.deltaTime * damping);
			x = d.eulerAngles;
			float be;
			x.z = be = w;
			Vector3 by;
			d.eulerAngles = by = x;
			m *= Time.deltaTime;
			transform.Rotate((float)0, speed * m, (float)0);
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
