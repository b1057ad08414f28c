/*
 * Places its GUITexture once, in Awake, from the screen size. With joi 0 it is a strip starting at
 * the bottom edge; otherwise it is a square placed at height / pozy.
 */
using System;
using UnityEngine;

[Serializable]
public class zajoi : MonoBehaviour
{
	public Texture tex;
	public float pozx;
	public float velx;
	public float pozy;
	public float vely;
	public int joi;
	public zajoi()
	{
		pozx = 2f;
		velx = 2f;
		vely = 8.5f;
	}
	
	public virtual void  Awake()
	{
		if (joi == 0)
		{
			// The defaults give x at half the width, a width of half the screen and a height of
			// 85% of the screen.
			GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / pozx, 0, Screen.width / velx, vely * Screen.height / 10);
		}
		else
		{
			// Both width and height are Screen.width / velx, so the texture is square.
			GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / pozx, Screen.height / pozy, Screen.width / velx, Screen.width / velx);
		}
	}
	public virtual void Update()
	{
	}
}
