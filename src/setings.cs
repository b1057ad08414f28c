/*
 * Draws a full-screen options menu on each OnGUI pass and saves each choice as an integer in
 * PlayerPrefs, under the keys "tilt", "inverse", "far", "vreal" and "avreal". Most toggles are a
 * blank button laid over a picture, with a mark texture drawn when the stored value is on. A click
 * writes the opposite value, and the drawing reflects it from then on. Every size and position is
 * computed from Screen.width and Screen.height, so the layout scales with resolution. Start and
 * Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class setings : MonoBehaviour
{
	public GUISkin skin, skin1;
	public Texture mark, xmark, tilt, touch, tex, blizu, daleko, vra, vratex;
	/// <summary>
	/// Controls the VR notice. Every pass sets it to 1 while "vreal" is 0, and the notice's X
	/// button sets it to 0, so the notice appears after VR is switched on and stays until it is
	/// closed.
	/// </summary>
	public int bb;
	public Material mata;
	public  virtual void  Start ()
	{
		
	}
	
	public  virtual void  Update ()
	{
		
	}
	
	public  virtual void  OnGUI ()
	{
		GUI.skin = skin;
		
		// Integer division: on a 1080-pixel-high screen the font size is 77. Labels are reduced
		// again below for the option names.
		skin.button.fontSize = Screen.height / 14;
		skin.label.fontSize = Screen.height / 14;
		// Drawn first so every later control and texture lands on top of this backdrop.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
		
		if (GUI.Button(new Rect(Screen.width * 5 / 6, Screen.height * 8 / 9, Screen.width / 7, Screen.height / 10), "NEXT")) {
			// Leaves the menu for the "oro pocetak" scene; nothing needs saving here because each
			// option is written the moment it is clicked.
			Application.LoadLevel("oro pocetak");
		}
		
		skin.label.fontSize = Screen.height / 20;
		
		GUI.Label(new Rect(1 * Screen.width / 30, 2 * Screen.height / 20, Screen.width, Screen.height), "INVERSE CONTROLES -");
		GUI.Label(new Rect(1 * Screen.width / 30, 5 * Screen.height / 20, Screen.width, Screen.height), "CONTROLES -");
	
	// The AUTO HUNT row is shown only while VR mode is on. Turning VR off hides the row but keeps
	// the stored "avreal" value.
	if (PlayerPrefs.GetInt("vreal") == 1) {
			GUI.Label(new Rect(1 * Screen.width / 30, 8.8f * Screen.height / 10, Screen.width, Screen.height), "AUTO HUNT -");
			if (PlayerPrefs.GetInt("avreal") == 0) {
				if (GUI.Button(new Rect(Screen.width / 4, 8.8f * Screen.height / 10, Screen.height / 12, Screen.height / 12), "")) {
					PlayerPrefs.SetInt("avreal", 1);
				}
			}
			// Checked after the block above, so a click that stores 1 also gets its mark drawn in
			// the same pass.
			if (PlayerPrefs.GetInt("avreal") == 1) {
				if (GUI.Button(new Rect(Screen.width / 4, 8.8f * Screen.height / 10, Screen.height / 12, Screen.height / 12), "")) {
					PlayerPrefs.SetInt("avreal", 0);
				}
				GUI.DrawTexture(new Rect(Screen.width / 4, 8.8f * Screen.height / 10, Screen.height / 12, Screen.height / 12), mark);
			}
	
		}
	
	
	
	
	
	
	
	
	
	
	
		GUI.DrawTexture(new Rect(Screen.width / 2 - 2.2f * Screen.height / 6, 5 * Screen.height / 20, Screen.height / 3, Screen.height / 3), tilt);
		GUI.DrawTexture(new Rect(Screen.width / 2 + 0.2f * Screen.height / 6, 5 * Screen.height / 20, Screen.height / 3, Screen.height / 3), touch);
	
		// GetInt returns 0 for a missing key, so tilt is the default. The small mark sits in the
		// top-left corner of whichever picture is selected.
		if (PlayerPrefs.GetInt("tilt") == 0) {
			GUI.DrawTexture(new Rect(Screen.width / 2 - 2.2f * Screen.height / 6, 5 * Screen.height / 20, Screen.height / 7, Screen.height / 7), mark);
		} else {
			GUI.DrawTexture(new Rect(Screen.width / 2 + 0.2f * Screen.height / 6, 5 * Screen.height / 20, Screen.height / 7, Screen.height / 7), mark);
		}
	
		// Both buttons cover the full picture rectangles, so tapping anywhere on a picture selects
		// that control mode.
		if (GUI.Button(new Rect(Screen.width / 2 - 2.2f * Screen.height / 6, 5 * Screen.height / 20, Screen.height / 3, Screen.height / 3), "tilt")) {
			PlayerPrefs.SetInt("tilt", 0);
		}
	
	
		if (GUI.Button(new Rect(Screen.width / 2 + 0.2f * Screen.height / 6, 5 * Screen.height / 20, Screen.height / 3, Screen.height / 3), "touch")) {
			PlayerPrefs.SetInt("tilt", 1);
		}
	
		// Same toggle pattern as the other checkboxes: one blank button per state, each writing
		// the opposite value.
		if (PlayerPrefs.GetInt("inverse") == 0) {
			if (GUI.Button(new Rect(15 * Screen.width / 30 - Screen.height / 16, 2 * Screen.height / 20, Screen.height / 8, Screen.height / 8), "")) {
				PlayerPrefs.SetInt("inverse", 1);
			}
	
		}
	
		if (PlayerPrefs.GetInt("inverse") == 1) {
			GUI.DrawTexture(new Rect(15 * Screen.width / 30 - Screen.height / 16, 2 * Screen.height / 20, Screen.height / 8, Screen.height / 8), mark);
		}
		if (PlayerPrefs.GetInt("inverse") == 1) {
			if (GUI.Button(new Rect(15 * Screen.width / 30 - Screen.height / 16, 2 * Screen.height / 20, Screen.height / 8, Screen.height / 8), "")) {
				PlayerPrefs.SetInt("inverse", 0);
			}
		}
	
	
	
		// A value of 0 shows the daleko picture and 1 shows the blizu picture; tapping the picture
		// swaps the value.
		if (PlayerPrefs.GetInt("far") == 0) {
			GUI.DrawTexture(new Rect(1.5f * Screen.width / 4, 12 * Screen.height / 20, Screen.width / 4, Screen.height / 7), daleko);
		}
		if (PlayerPrefs.GetInt("far") == 1) {
			GUI.DrawTexture(new Rect(1.5f * Screen.width / 4, 12 * Screen.height / 20, Screen.width / 4, Screen.height / 7), blizu);
		}
	
		if (PlayerPrefs.GetInt("far") == 1) {
			if (GUI.Button(new Rect(1.5f * Screen.width / 4, 12 * Screen.height / 20, Screen.width / 4, Screen.height / 7), "")) {
				PlayerPrefs.SetInt("far", 0);
			}
		}
	
		if (PlayerPrefs.GetInt("far") == 0) {
			if (GUI.Button(new Rect(1.5f * Screen.width / 4, 12 * Screen.height / 20, Screen.width / 4, Screen.height / 7), "")) {
				PlayerPrefs.SetInt("far", 1);
			}
		}
		GUI.Label(new Rect(1 * Screen.width / 30, 12 * Screen.height / 20, Screen.width, Screen.height), "CAMERA DISTANCE -");
		GUI.Label(new Rect(1 * Screen.width / 30, 16 * Screen.height / 20, Screen.width, Screen.height), "VR MOD -");
	
		// Every control after this point, including the VR notice's X button, uses the second
		// skin.
		GUI.skin = skin1;
		skin1.label.fontSize = Screen.height / 10;
	
	
		// The vratex notice covers the middle of the screen, with its close button at the notice's
		// top-right corner.
		if (PlayerPrefs.GetInt("vreal") == 1 && bb == 1) {
			GUI.DrawTexture(new Rect(2 * Screen.width / 8, 1 * Screen.height / 8, Screen.width / 2, 4.5f * Screen.height / 8), vratex);
			if (GUI.Button(new Rect(6 * Screen.width / 8 - Screen.height / 9, 1 * Screen.height / 8, Screen.height / 9, Screen.height / 9), "X")) {
				bb = 0;
			}
		}
		if (PlayerPrefs.GetInt("vreal") == 0) {
			if (GUI.Button(new Rect(1.5f * Screen.width / 4, 16 * Screen.height / 20, Screen.width / 4, Screen.height / 7), "")) {
				PlayerPrefs.SetInt("vreal", 1);
			}
			bb = 1;
		}
	
	
		if (PlayerPrefs.GetInt("vreal") == 1) {
			if (GUI.Button(new Rect(1.5f * Screen.width / 4, 16 * Screen.height / 20, Screen.width / 4, Screen.height / 7), "")) {
				PlayerPrefs.SetInt("vreal", 0);
			}
		}
	
	
		// Drawn after the VR buttons. The left half of the picture then gets mark when VR is on
		// and xmark when it is off.
		GUI.DrawTexture(new Rect(1.5f * Screen.width / 4, 16 * Screen.height / 20, Screen.width / 4, Screen.height / 7), vra);
		if (PlayerPrefs.GetInt("vreal") == 1) {
			GUI.DrawTexture(new Rect(1.5f * Screen.width / 4, 16 * Screen.height / 20, Screen.width / 8, Screen.height / 7), mark);
		}
		if (PlayerPrefs.GetInt("vreal") == 0) {
			GUI.DrawTexture(new Rect(1.5f * Screen.width / 4, 16 * Screen.height / 20, Screen.width / 8, Screen.height / 7), xmark);
		}
	}
}
