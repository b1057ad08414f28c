/*
 * Steers on Android from device tilt, smoothed axis input and the gyroscope, applying pitch and
 * roll to the transform d while yawing this object. Start reads the inverse and control settings,
 * then after 3 seconds activates radra and avio and enables gyro yaw. The neutral tilt is captured
 * in Update the first time the x and y acceleration magnitudes together pass 0.985.
 */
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
		speed = 440;
		gore = 1700;
		damping = 6;
		hor = 12;
		inv = 1;
		yy1 = -1f;
		yy2 = -1f;
		giry = 10;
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
		// inverse 1 flips the pitch direction; otherwise inv keeps its constructor value of 1.
		if (PlayerPrefs.GetInt("inverse") == 1) inv = -1;
		// CONTROLES 1 to 7 scales gore from 1400 to 1800 and speed from 280 to 460 in integer
		// steps.
		gore = 1400 + 400 * (PlayerPrefs.GetInt("CONTROLES") - 1) / 6;
		speed = 280 + 180 * (PlayerPrefs.GetInt("CONTROLES") - 1) / 6;
		yield return new WaitForSeconds(3);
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
		currentHealth = transform.rotation;
		if (getUserInput == true && Application.platform == RuntimePlatform.Android)
		{
			if (vreal == 1)
			{
				float horizontal = Input.GetAxis("Horizontal");
				float vertical = Input.GetAxis("Vertical");
				vy = Mathf.Lerp(vy, horizontal, 2 * Time.deltaTime);
				hx = Mathf.Lerp(hx, vertical, 2 * Time.deltaTime);
				if (hx != 0 || vy != 0) if (tac == 0) tac = 1;
			}
			else
			{
				hx = 0;
				vy = 0;
			}
			zz = Input.acceleration.z;
			float accelY = Input.acceleration.y;
			float accelX = Input.acceleration.x;
			// Captured while zz1 is still 0: once the summed magnitude exceeds 0.985, the current
			// z becomes the reference. Until then c is the raw z, so z -0.3 gives c -0.3 with no
			// axis input.
			if (!(Mathf.Abs(accelY) + Mathf.Abs(accelX) <= 0.985f) && zz1 == 0)
			{
				yy2 = accelY;
				zz1 = zz;
			}
			c = -zz1 + zz - vy / 2;
			float steer = Input.acceleration.x - hx / 2;
			if (!(c > 0)) g = 1; else g = -1;
			float pitchStrength = c * c;
			if (!(pitchStrength <= 0.048f)) pitchStrength = 0.048f;
			k = -steer;
			if (!(k > 0)) n = -1; else n = 1;
			float steerStrength = k * k;
			if (!(steerStrength <= 0.1f)) steerStrength = 0.1f;
			if (PlayerPrefs.GetInt("avion") == 0) ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.8f + pitchStrength * 15 + steerStrength * 10; else ((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.4f + pitchStrength * 2 + steerStrength;
			float rollTarget;
			// Pitch and roll are read from and written to d, while yaw below turns this object,
			// keeping tilt separate from heading.
			float pitchAngle = Mathf.LerpAngle(d.eulerAngles.x, inv * gore * pitchStrength * g, Time.deltaTime * damping);
			Vector3 pitchAngles = d.eulerAngles;
			float rollAngle;
			Vector3 rollAngles;
			pitchAngles.x = pitchAngle;
			d.eulerAngles = pitchAngles;
			rollTarget = 170 * k;
			rollTarget = Mathf.Clamp(rollTarget, -70, 70);
			rollAngle = Mathf.LerpAngle(d.eulerAngles.z, rollTarget, 2 * Time.deltaTime * damping);
			rollAngles = d.eulerAngles;
			rollAngles.z = rollAngle;
			d.eulerAngles = rollAngles;
			steer *= Time.deltaTime;
			transform.Rotate(0, speed * steer, 0);
			// Gyro yaw uses the same rate-sum comparison and 3-second reset as in okret1.
			if (gir == 5)
			{
				girka += Input.gyro.rotationRateUnbiased.y;
				if (!(Mathf.Abs(girka) <= Mathf.Abs(girky))) transform.Rotate(0, Input.gyro.rotationRateUnbiased.y * giry * Time.deltaTime, 0);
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

	/// <summary>
	/// Sets girka to 1 after one second.
	/// </summary>
	public virtual IEnumerator girm()
	{
		yield return new WaitForSeconds(1);
		girka = 1;
	}
}
