/*
 * Runs a pack-choosing shop window over a full-screen overlay texture. The window appears only
 * after kupiti sets jo to 1. Choosing one of four packs stores its number (1 to 4) under "pack" in
 * PlayerPrefs, hides this object, activates kupm and sends it kupiti, then turns main back on. The
 * X button closes the window the same way but without a choice. main is switched off in Awake and
 * again on every GUI pass, so it stays hidden while this object is active.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript117 : MonoBehaviour
{
  public Rect windowRect;
  public GUISkin skin;
  public int jo;
  public Texture texmala;
  public Texture texsred;
  public Texture texvel;
  public Texture texeks;
  public GameObject kupm;
  public GameObject kups;
  public GameObject kupv;
  public GameObject main;
  public GameObject contr;
  public Texture poluprovidna;

  public virtual void Awake()
  {
    // The window covers the middle ten twelfths of the width and the middle half of the height; on
    // a 1200x800 screen this gives Rect(100, 200, 1000, 400). The divisions are done on integers
    // before the conversion to float.
    windowRect = new Rect(Screen.width / 12, 1 * Screen.height / 4, 10 * Screen.width / 12, 2 * Screen.height / 4);
    main.active = false;
  }

  public virtual void kupiti()
  {
    jo = 1;
  }

  public virtual void OnGUI()
  {
    main.active = false;
    GUI.skin = skin;
    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), poluprovidna);
    // GUI.Window returns the rect after any drag, so assigning it back keeps the window where it
    // was moved.
    if (jo == 1) windowRect = GUI.Window(0, windowRect, DoMyWindow, " PACKS!!!");
  }

  public virtual void DoMyWindow(int windowID)
  {
    GUI.BringWindowToFront(0);
    // Fonts scale with the window height, so a 400-high window gets size 50 here and about 33 for
    // the pack buttons below.
    this.skin.button.fontSize = (int)(windowRect.height / 8);
    this.skin.label.fontSize = (int)(windowRect.height / 8);
    // The close button is a square of side height/6, placed in the top-right corner.
    if (GUI.Button(new Rect(windowRect.width - windowRect.height / 6, 1 * windowRect.height / 150, windowRect.height / 6, windowRect.height / 6), "X"))
    {
      this.gameObject.active = false;
      main.active = true;
    }

    this.skin.label.fontSize = (int)(windowRect.height / 12);
    this.skin.button.fontSize = (int)(windowRect.height / 12);
    // a is the gap between four square buttons of side height/2, with five gaps across the width.
    // For a 1000x400 window a = (1000 - 800) / 5 = 40, which puts the buttons at x = 40, 280, 520
    // and 760.
    var a = (windowRect.width - 4 * windowRect.height / 2) / 5;
    if (GUI.Button(new Rect(a, 1.5f * windowRect.height / 7, windowRect.height / 2, windowRect.height / 2), "Small pack"))
    {
      PlayerPrefs.SetInt("pack", 1);
      this.gameObject.active = false;
      kupm.active = true;
      kupm.SendMessage("kupiti");
      main.active = true;
    }

    // The pack image is drawn after the button in the same rect, so it sits on top of the button.
    GUI.DrawTexture(new Rect(a, 1.5f * windowRect.height / 7, windowRect.height / 2, windowRect.height / 2), texmala);
    if (GUI.Button(new Rect(2 * a + 2 * windowRect.height / 4, 1.5f * windowRect.height / 7, windowRect.height / 2, windowRect.height / 2), "Big pack"))
    {
      PlayerPrefs.SetInt("pack", 2);
      this.gameObject.active = false;
      // Every pack activates the same kupm; the packs differ only by the "pack" value stored just
      // before.
      kupm.active = true;
      kupm.SendMessage("kupiti");
      main.active = true;
    }

    GUI.DrawTexture(new Rect(2 * a + 2 * windowRect.height / 4, 1.5f * windowRect.height / 7, windowRect.height / 2, windowRect.height / 2), texsred);
    if (GUI.Button(new Rect(3 * a + 4 * windowRect.height / 4, 1.5f * windowRect.height / 7, 1 * windowRect.height / 2, windowRect.height / 2), "Large pack"))
    {
      PlayerPrefs.SetInt("pack", 3);
      this.gameObject.active = false;
      kupm.active = true;
      kupm.SendMessage("kupiti");
      main.active = true;
    }

    GUI.DrawTexture(new Rect(3 * a + 4 * windowRect.height / 4, 1.5f * windowRect.height / 7, windowRect.height / 2, windowRect.height / 2), texvel);
    if (GUI.Button(new Rect(4 * a + 6 * windowRect.height / 4, 1.5f * windowRect.height / 7, 1 * windowRect.height / 2, windowRect.height / 2), "Extra pack"))
    {
      PlayerPrefs.SetInt("pack", 4);
      this.gameObject.active = false;
      kupm.active = true;
      kupm.SendMessage("kupiti");
      main.active = true;
    }

    GUI.DrawTexture(new Rect(4 * a + 6 * windowRect.height / 4, 1.5f * windowRect.height / 7, windowRect.height / 2, windowRect.height / 2), texeks);
  }

  public virtual void Main()
  {
  }
}
