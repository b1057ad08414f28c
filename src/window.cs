/*
 * Draws a GUI window at (20, 20), 120 by 50, whose single button prints a message when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class window : MonoBehaviour
{
	public Rect windowRect;
	public window()
	{
		windowRect = new Rect(20, 20, 120, 50);
	}
	
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnGUI()
	{
		// Keeps the rect that GUI.Window returns, so the window's position carries over to the
		// next frame.
		windowRect = GUI.Window(0, windowRect, DoMyWindow, "My Window");
	}
	public virtual void DoMyWindow(int windowID)
	{
		if (GUI.Button(new Rect(10, 20, 100, 20), "Hello World"))
		{
			print("Got a click");
		}
	}
}
