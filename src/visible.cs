/*
 * Averages frames per second over half-second intervals and, once 0.3 s have passed after start,
 * drops to the lowest quality level when the average is below 17. Each frame it also measures
 * every "Enemy"-tagged object's angle from this object's forward direction, stores the angles in
 * angle and counts those within 80 degrees into broj. It sends "kraj" to the 28th enemy whenever
 * more than 27 exist. des runs again every 14 seconds through the b flag and tracks the nearest
 * enemy in closest.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class visible : MonoBehaviour
{
	public float[] angle;
	public GameObject closest;
	public int b;
	public int broj;
	public float fps;
	public int c;
	public int disin;
	public float updateInterval;
	private float accum;
	private int frames;
	private float timeleft;
	public GUISkin skin;
	public visible()
	{
		disin = 9500;
		updateInterval = 0.5f;
	}
	
	public virtual IEnumerator Start()
	{
		timeleft = updateInterval;
		yield return new WaitForSeconds(0.3f);
		c = 1;
	}
	public virtual void Update()
	{
		timeleft = timeleft - Time.deltaTime;
		// Adds timeScale / deltaTime for each frame; 30 frames at 1/60 s give accum 1800, so fps
		// is 60.
		accum = accum + Time.timeScale / Time.deltaTime;
		++frames;
		if (timeleft <= 0)
		{
			fps = accum / frames;
			if (!((accum / frames >= 17) || c != 1))
			{
				QualitySettings.SetQualityLevel(0, true);
			}
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		int inView = 0;
		for (int i = 0; i < enemies.Length; i++)
		{
			if (enemies.Length > 27)
			{
				enemies[27].SendMessage("kraj");
			}
			var fwd = transform.forward;
			// angle must have at least as many entries as there are enemies for this index to be
			// in range.
			angle[i] = Vector3.Angle(enemies[i].transform.position - transform.position, fwd);
			if (!(angle[i] >= 80))
			{
				++inView;
				// broj keeps the last count reached and is not lowered when no enemy is in view.
				broj = inView;
			}
		}
		// b allows only one des to run at a time; des clears it after its 14-second wait.
		if (b == 0)
		{
			b = 1;
			StartCoroutine(des());
		}
	}
	public virtual IEnumerator gh()
	{
		yield return new WaitForSeconds(0.5f);
	}
	public virtual IEnumerator des()
	{
		GameObject[] eni = GameObject.FindGameObjectsWithTag("Enemy");
		var distance = Mathf.Infinity;
		int i = 0; int len = eni.Length;
		while (i < len)
		{
			Vector3 diff = eni[i].transform.position - transform.position;
			var curDistance = diff.magnitude;
			if (curDistance < distance)
			{
				closest = eni[i];
				distance = curDistance;
				// With more than 11 enemies, every object that becomes the running nearest during
				// the scan gets "kraj", not only the final one.
				if (eni.Length > 11)
				{
					closest.SendMessage("kraj");
				}
			}
			i++;
		}
		yield return new WaitForSeconds(14);
		b = 0;
	}
	public virtual void OnGUI()
	{
		GUI.skin = skin;
		skin.label.fontSize = Screen.height / 10;
	}
}
