/*
 * Keeps a square GUITexture near the left edge, sized height / 4.3, and places it again every
 * frame lowered by a. prom shows tex1 for half a second and then restores tex.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class zajoipuc : MonoBehaviour
{
	public Texture tex;
	public Texture tex1;
	public int scree;
	public float a;
	public virtual void  Awake()
	{
		int poo = 0;
		if (scree == 1)
		{
			// scree 1 raises only the Awake placement by height / 3.7; from the first Update on, a
			// is used instead.
			poo = (int)(Screen.height / 3.7f);
		}
		GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 38, 6 * Screen.height / 18 - poo, Screen.height / 4.3f, Screen.height / 4.3f);
	}
	public virtual void Update()
	{
		// With integer division, a 1080 px tall screen gives a base y of 360 and a side of about
		// 251.
		GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 38, 6 * Screen.height / 18 - a, Screen.height / 4.3f, Screen.height / 4.3f);
	}
	public virtual IEnumerator prom()
	{
		GetComponent<GUITexture>().texture = tex1;
		yield return new WaitForSeconds(0.5f);
		GetComponent<GUITexture>().texture = tex;
	}
}
