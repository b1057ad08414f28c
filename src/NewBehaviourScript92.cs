/*
 * Draws a full-screen map-selection window with the immediate-mode GUI and keeps its state in
 * PlayerPrefs integer keys. Start reads those keys into fields and sends "rangiranje" with 1 to
 * meni. OnGUI draws the window each frame through DoMyWindow. DoMyWindow draws four map tiles,
 * lock overlays and toggles; each locked tile either spends from the "lobanja" counter or swaps
 * this object for kupi. The first tile only sets d, and Update turns d into a level load on the
 * next frame, so the loading overlay is drawn in between.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class NewBehaviourScript92 : MonoBehaviour
{
    public GUISkin skin;
    public Rect windowRect;
    public int a;
    public int b;
    public int c;
    public int d;
    public Texture tex;
    public Texture katan;
    public int map;
    public int avio;
    public Texture avion;
    public Texture poluprovidna;
    public int zma;
    public Texture zmaj;
    public GameObject meni;
    public GameObject kupi;
    public Texture lobanja;
    public int vreal;
    public int inter;
    public int nivo;

    public NewBehaviourScript92()
    {
    }

    public virtual void Start()
    {
        // Cached once here and used only for the MULTI button; the other level checks in
        // DoMyWindow read "nivoo" from PlayerPrefs each pass. A missing key reads as 0, so fresh
        // installs hide MULTI.
        nivo = PlayerPrefs.GetInt('n'.ToString() + 'i'.ToString() + 'v'.ToString() + 'o'.ToString() + 'o'.ToString());
        inter = PlayerPrefs.GetInt('i'.ToString() + 'n'.ToString() + 't'.ToString() + 'e'.ToString() + 'r'.ToString() + 'n'.ToString() + 'e'.ToString() + 't'.ToString());
        // Clears "multip" every time this window starts, whatever value an earlier session stored.
        PlayerPrefs.SetInt('m'.ToString() + 'u'.ToString() + 'l'.ToString() + 't'.ToString() + 'i'.ToString() + 'p'.ToString(), 0);
        vreal = PlayerPrefs.GetInt('v'.ToString() + 'r'.ToString() + 'e'.ToString() + 'a'.ToString() + 'l'.ToString());
        // Sends 1 to meni when the window opens; every path that leaves the window sends 2
        // instead.
        meni.SendMessage('r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'g'.ToString() + 'i'.ToString() + 'r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'e'.ToString(), 1);
        zma = PlayerPrefs.GetInt('z'.ToString() + 'm'.ToString() + 'a'.ToString() + 'j'.ToString());
        if(PlayerPrefs.GetInt('s'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString() + 'a'.ToString() + 'v'.ToString() + 'i'.ToString() + 'o'.ToString()) == 0)
            PlayerPrefs.SetInt('s'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString() + 'a'.ToString() + 'v'.ToString() + 'i'.ToString() + 'o'.ToString(), 0);
        // avio follows the stored toggle: 1 shows the "start" button and 2 shows the avion picture
        // and "stop" button. 0 (never set) also allows "stop" once "nivoo" exceeds 4.
        avio = PlayerPrefs.GetInt('s'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString() + 'a'.ToString() + 'v'.ToString() + 'i'.ToString() + 'o'.ToString());
        // Integer arithmetic: (10 * w) / 10 equals w, so on a 1920x1080 screen the window is
        // Rect(0, 0, 1920, 1080). Every layout rectangle below is a fraction of this size.
        windowRect = new Rect(0f, 0f, (10 * Screen.width) / 10, (10 * Screen.height) / 10);
        // b gates the dragon toggles. Update repeats this check each frame, so an unlock bought in
        // DoMyWindow shows the toggles on the next frame without a restart.
        if(PlayerPrefs.GetInt('u'.ToString() + 'v'.ToString() + 'c'.ToString() + 'e'.ToString()) == 1)
            b = 1;
    }

    public virtual void Update()
    {
        // Needs four or more simultaneous touches and "matko" equal to 1; then "boja" is
        // overwritten with 6 on every such frame.
        if(Input.touchCount > 3 && PlayerPrefs.GetInt('m'.ToString() + 'a'.ToString() + 't'.ToString() + 'k'.ToString() + 'o'.ToString()) == 1)
            PlayerPrefs.SetInt('b'.ToString() + 'o'.ToString() + 'j'.ToString() + 'a'.ToString(), 6);
        if(PlayerPrefs.GetInt('u'.ToString() + 'v'.ToString() + 'c'.ToString() + 'e'.ToString()) == 1)
            b = 1;
        // d is set by the first tile's button inside OnGUI. Update runs before OnGUI in a frame,
        // so the load starts one frame after the click, after the loading overlay has been drawn
        // once.
        if(d == 1)
            Application.LoadLevel('o'.ToString() + 'r'.ToString() + 'a'.ToString() + 'o'.ToString() + 'p'.ToString() + 'l'.ToString() + 'a'.ToString() + 'n'.ToString() + 'i'.ToString() + 'n'.ToString() + 'a'.ToString() + '1'.ToString());
        if(d == 2)
            Application.LoadLevel('u'.ToString() + 'v'.ToString() + 'a'.ToString() + 'c'.ToString());
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        // The window callback ignores its id and always passes 0. GUI.Window returns the
        // rectangle, which is stored back so the next frame draws with it.
        windowRect = GUI.Window(0, windowRect, (GUI.WindowFunction)((id) => DoMyWindow(0)), 'M'.ToString() + 'A'.ToString() + 'P'.ToString() + 'S'.ToString());
    }

    public virtual void DoMyWindow(int windowID)
    {
        // Fonts scale with window height. At 1080 the labels get 1080/25 = 43 and the buttons
        // 1080/16 = 67. Later lock overlays raise the label size again, and this line resets it on
        // each pass.
        skin.label.fontSize = (int)(windowRect.height / 25);
        skin.button.fontSize = (int)(windowRect.height / 16);
        // Tiles sit in a two-by-two grid: columns at width/30 and 16*width/30, rows at height/10
        // and height/10 + height/2.22, each width/2.4 by height/3. At 1920x1080 that is x 64 or
        // 1024 and y 108 or about 594, 800x360 each. The style is looked up by name in the current
        // skin.
        if(GUI.Button(new Rect((1 * windowRect.width) / 30, windowRect.height / 10, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), 'M'.ToString() + 'o'.ToString() + 'u'.ToString() + 'n'.ToString() + 't'.ToString() + 'a'.ToString() + 'i'.ToString() + 'n'.ToString() + '-'.ToString() + 'S'.ToString() + 'I'.ToString() + 'N'.ToString() + 'J'.ToString() + 'A'.ToString() + 'J'.ToString() + 'E'.ToString() + 'V'.ToString() + 'I'.ToString() + 'N'.ToString() + 'A'.ToString(), (GUIStyle)('p'.ToString() + 'l'.ToString() + 'a'.ToString() + 'n'.ToString() + 'i'.ToString() + 'n'.ToString() + 'a'.ToString()))) {
            Handheld.StartActivityIndicator();
            // Setting d both triggers the load in Update and shows the overlay further down this
            // pass.
            d = 1;
            // When vreal is 1, "stopavio" is forced to 1 before the map loads, whatever the toggle
            // showed.
            if(vreal == 1)
                PlayerPrefs.SetInt('s'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString() + 'a'.ToString() + 'v'.ToString() + 'i'.ToString() + 'o'.ToString(), 1);
            Handheld.StartActivityIndicator();
        }
        // && short-circuits, so the MULTI button is not even drawn unless inter is 1 and the
        // cached nivo exceeds 1.
        if(inter == 1 && nivo > 1 && GUI.Button(new Rect((1 * windowRect.width) / 6, (4.5f) * windowRect.height / 10, windowRect.width / 4, windowRect.height / 14), 'M'.ToString() + 'U'.ToString() + 'L'.ToString() + 'T'.ToString() + 'I'.ToString()))
            Application.LoadLevel('n'.ToString() + 'e'.ToString() + 't'.ToString());
        // The avion and dragon toggles, and their pictures, exist only while vreal is 0.
        if(vreal == 0) {
            if(avio == 2)
                GUI.DrawTexture(new Rect((5 * windowRect.width) / 30, (1 * windowRect.height) / 10, windowRect.width / 2.8f, (1f / 2.8f) * windowRect.height), avion);
            // The "start" and "stop" buttons share one small rectangle left of centre, and avio
            // picks which one appears. The "start" button needs no level check. Clicking it sets
            // avio to 2, so the "stop" check below passes in this same pass.
            if(avio == 1)
                if(GUI.Button(new Rect((1 * windowRect.width) / 30, (4.5f) * windowRect.height / 10, windowRect.width / 10, windowRect.height / 14), string.Empty, (GUIStyle)('s'.ToString() + 't'.ToString() + 'a'.ToString() + 'r'.ToString() + 't'.ToString()))) {
                    avio = 2;
                    PlayerPrefs.SetInt('s'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString() + 'a'.ToString() + 'v'.ToString() + 'i'.ToString() + 'o'.ToString(), 2);
                }
            // Example: with "nivoo" at 5 and avio 0, "stop" is shown. Clicking it stores 1, and
            // the next frame shows "start" instead.
            if(PlayerPrefs.GetInt('n'.ToString() + 'i'.ToString() + 'v'.ToString() + 'o'.ToString() + 'o'.ToString()) > 4)
                if(avio == 2 || avio == 0)
                    if(GUI.Button(new Rect((1 * windowRect.width) / 30, (4.5f) * windowRect.height / 10, windowRect.width / 10, windowRect.height / 14), string.Empty, (GUIStyle)('s'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString()))) {
                        avio = 1;
                        PlayerPrefs.SetInt('s'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString() + 'a'.ToString() + 'v'.ToString() + 'i'.ToString() + 'o'.ToString(), 1);
                    }

            // The dragon pair mirrors the avion pair in the right column but needs b (the "uvce"
            // unlock). zma 1 shows this button and the "Start dragon invasion" label. Clicking
            // stores 2.
            if(b == 1 && zma == 1) {
                if(GUI.Button(new Rect((16 * windowRect.width) / 30, (4.5f) * windowRect.height / 10, windowRect.width / 10, windowRect.height / 14), string.Empty, (GUIStyle)('z'.ToString() + 'm'.ToString() + 'a'.ToString() + 'j'.ToString()))) {
                    zma = 2;
                    PlayerPrefs.SetInt('z'.ToString() + 'm'.ToString() + 'a'.ToString() + 'j'.ToString(), 2);
                }
                if(b == 1)
                    GUI.Label(new Rect((5.1f * windowRect.width) / 30 + (16 * windowRect.width) / 30, (4.3f) * windowRect.height / 10, windowRect.width / 4, windowRect.height / 4), 'S'.ToString() + 't'.ToString() + 'a'.ToString() + 'r'.ToString() + 't'.ToString() + ' '.ToString() + 'd'.ToString() + 'r'.ToString() + 'a'.ToString() + 'g'.ToString() + 'o'.ToString() + 'n'.ToString() + ' '.ToString() + 'i'.ToString() + 'n'.ToString() + 'v'.ToString() + 'a'.ToString() + 's'.ToString() + 'i'.ToString() + 'o'.ToString() + 'n'.ToString());
            }

            // zma 2 or 0, with "nivoo" above 1, shows the other dragon button in the same
            // rectangle. Clicking stores 1 and flips the pair back.
            if(b == 1 && PlayerPrefs.GetInt('n'.ToString() + 'i'.ToString() + 'v'.ToString() + 'o'.ToString() + 'o'.ToString()) > 1)
                if(zma == 2 || zma == 0) {
                    if(GUI.Button(new Rect((16 * windowRect.width) / 30, (4.5f) * windowRect.height / 10, windowRect.width / 10, windowRect.height / 14), string.Empty, (GUIStyle)('z'.ToString() + 'm'.ToString() + 'a'.ToString() + 'j'.ToString() + 'n'.ToString() + 'e'.ToString()))) {
                        zma = 1;
                        PlayerPrefs.SetInt('z'.ToString() + 'm'.ToString() + 'a'.ToString() + 'j'.ToString(), 1);
                    }
                    if(b == 1)
                        GUI.Label(new Rect((5.1f * windowRect.width) / 30 + (16 * windowRect.width) / 30, (4.3f) * windowRect.height / 10, windowRect.width / 4, windowRect.height / 4), 'S'.ToString() + 't'.ToString() + 'o'.ToString() + 'p'.ToString() + ' '.ToString() + 'd'.ToString() + 'r'.ToString() + 'a'.ToString() + 'g'.ToString() + 'o'.ToString() + 'n'.ToString() + ' '.ToString() + 'i'.ToString() + 'n'.ToString() + 'v'.ToString() + 'a'.ToString() + 's'.ToString() + 'i'.ToString() + 'o'.ToString() + 'n'.ToString());
                }
        }
        // Covers the first tile with the poluprovidna texture and a "loading..." label, and
        // restarts the activity indicator on every pass while d is 1.
        if(d == 1) {
            GUI.DrawTexture(new Rect((1 * windowRect.width) / 30, (1 * windowRect.height) / 10, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), poluprovidna);
            GUI.Label(new Rect((2 * windowRect.width) / 30, (1 * windowRect.height) / 10, windowRect.width / 2.4f, (1f / 2.4f) * windowRect.height), 'l'.ToString() + 'o'.ToString() + 'a'.ToString() + 'd'.ToString() + 'i'.ToString() + 'n'.ToString() + 'g'.ToString() + '.'.ToString() + '.'.ToString() + '.'.ToString());
            Handheld.StartActivityIndicator();
        }
        // The warning appears only when the avion picture is also shown: "nivoo" above 4, avio 2
        // and vreal 0.
        if(PlayerPrefs.GetInt('n'.ToString() + 'i'.ToString() + 'v'.ToString() + 'o'.ToString() + 'o'.ToString()) > 4 && avio == 2 && vreal == 0)
            GUI.Label(new Rect((2 * windowRect.width) / 30, (6 * windowRect.height) / 10, windowRect.width / 2.4f, (1f / 2.4f) * windowRect.height), 'D'.ToString() + 'A'.ToString() + 'N'.ToString() + 'G'.ToString() + 'E'.ToString() + 'R'.ToString() + '!'.ToString() + '!'.ToString() + '!'.ToString());
        // A click has three outcomes. An unlocked map ("uvce" 1) loads "uvac". Otherwise, 40 or
        // more "lobanja" buys the unlock but does not load; a second click loads. With fewer than
        // 40, this window is hidden and kupi is shown. Example: 55 becomes 15 and "uvce" becomes
        // 1.
        if(GUI.Button(new Rect((16 * windowRect.width) / 30, (1 * windowRect.height) / 10, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), 'C'.ToString() + 'a'.ToString() + 'n'.ToString() + 'y'.ToString() + 'o'.ToString() + 'n'.ToString() + '-'.ToString() + 'U'.ToString() + 'V'.ToString() + 'A'.ToString() + 'C'.ToString(), (GUIStyle)('u'.ToString() + 'v'.ToString() + 'a'.ToString() + 'c'.ToString())))
            if(PlayerPrefs.GetInt('u'.ToString() + 'v'.ToString() + 'c'.ToString() + 'e'.ToString()) == 1) {
                // LoadLevel does not stop this method, so the lines after it still run in this
                // pass.
                Application.LoadLevel('u'.ToString() + 'v'.ToString() + 'a'.ToString() + 'c'.ToString());
                if(vreal == 1)
                    PlayerPrefs.SetInt('z'.ToString() + 'm'.ToString() + 'a'.ToString() + 'j'.ToString(), 1);
                Handheld.StartActivityIndicator();
            } else if(PlayerPrefs.GetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString()) >= 40) {
                PlayerPrefs.SetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString(), PlayerPrefs.GetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString()) - 40);
                PlayerPrefs.SetInt('u'.ToString() + 'v'.ToString() + 'c'.ToString() + 'e'.ToString(), 1);
            } else {
                // Deactivating this object stops its Update and OnGUI, so control passes to kupi.
                // meni stays as it was but still gets the 2 message.
                gameObject.active = false;
                kupi.active = true;
                meni.SendMessage('r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'g'.ToString() + 'i'.ToString() + 'r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'e'.ToString(), 2);
            }
        // The lock overlay runs after the button, so an unlock bought this pass removes it at
        // once. Raising the label font to height/14 (77 at 1080) also enlarges every later label
        // in this pass.
        if(PlayerPrefs.GetInt('u'.ToString() + 'v'.ToString() + 'c'.ToString() + 'e'.ToString()) < 1) {
            skin.label.fontSize = (int)(windowRect.height / 14);
            GUI.DrawTexture(new Rect((16 * windowRect.width) / 30, (1 * windowRect.height) / 10, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), poluprovidna);
            GUI.DrawTexture(new Rect((5 * windowRect.width) / 8, (1 * windowRect.height) / 10 + windowRect.height / 26, windowRect.width / 4, windowRect.height / 4), lobanja);
            GUI.Label(new Rect((17 * windowRect.width) / 30, (1 * windowRect.height) / 10 + windowRect.height / 6, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), '4'.ToString() + '0'.ToString() + ' '.ToString() + 's'.ToString() + 'k'.ToString() + 'u'.ToString() + 'l'.ToString() + 'l'.ToString() + 's'.ToString() + ' '.ToString());
        }
        // Shows the dragon picture and warning over the right-hand tile while the stored dragon
        // state is 2.
        if(vreal == 0) {
            if(zma == 2)
                GUI.Label(new Rect((16 * windowRect.width) / 30, (3 * windowRect.height) / 10, windowRect.width / 2.4f, (1f / 2.4f) * windowRect.height), ' '.ToString() + ' '.ToString() + 'D'.ToString() + 'A'.ToString() + 'N'.ToString() + 'G'.ToString() + 'E'.ToString() + 'R'.ToString() + '!'.ToString() + '!'.ToString() + '!'.ToString());
            if(zma == 2)
                GUI.DrawTexture(new Rect((19 * windowRect.width) / 30, (1.1f) * windowRect.height / 10, windowRect.width / 2.8f, (1f / 2.8f) * windowRect.height), zmaj);
        }
        // The close button is a square of side height/10 in the top-right corner; at 1920x1080 it
        // sits at x 1812 with side 108. It hides this window, shows meni and sends it 2.
        if(GUI.Button(new Rect(windowRect.width - windowRect.height / 10, 0f, windowRect.height / 10, windowRect.height / 10), 'X'.ToString())) {
            gameObject.active = false;
            meni.active = true;
            meni.SendMessage('r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'g'.ToString() + 'i'.ToString() + 'r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'e'.ToString(), 2);
        }
        // Uses the same three-way logic as the UVAC tile, with key "tara" and a price of 20.
        // Example: 25 "lobanja" leaves 5 and unlocks. With 19, kupi is shown.
        if(GUI.Button(new Rect((1 * windowRect.width) / 30, (1 * windowRect.height) / 10 + windowRect.height / 2.22f, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), 'M'.ToString() + 'o'.ToString() + 'u'.ToString() + 'n'.ToString() + 't'.ToString() + 'a'.ToString() + 'i'.ToString() + 'n'.ToString() + '-'.ToString() + 'T'.ToString() + 'A'.ToString() + 'R'.ToString() + 'A'.ToString(), (GUIStyle)('t'.ToString() + 'a'.ToString() + 'r'.ToString() + 'a'.ToString())))
            if(PlayerPrefs.GetInt('t'.ToString() + 'a'.ToString() + 'r'.ToString() + 'a'.ToString()) == 1) {
                Application.LoadLevel('t'.ToString() + 'a'.ToString() + 'r'.ToString() + 'a'.ToString());
                Handheld.StartActivityIndicator();
            } else if(PlayerPrefs.GetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString()) >= 20) {
                PlayerPrefs.SetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString(), PlayerPrefs.GetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString()) - 20);
                PlayerPrefs.SetInt('t'.ToString() + 'a'.ToString() + 'r'.ToString() + 'a'.ToString(), 1);
            } else {
                gameObject.active = false;
                kupi.active = true;
                meni.SendMessage('r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'g'.ToString() + 'i'.ToString() + 'r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'e'.ToString(), 2);
            }
        // Lock overlay for the bottom-left tile, drawn while "tara" is still below 1.
        if(PlayerPrefs.GetInt('t'.ToString() + 'a'.ToString() + 'r'.ToString() + 'a'.ToString()) < 1) {
            skin.label.fontSize = (int)(windowRect.height / 14);
            GUI.DrawTexture(new Rect((1 * windowRect.width) / 30, (1 * windowRect.height) / 10 + windowRect.height / 2.22f, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), poluprovidna);
            GUI.DrawTexture(new Rect((1 * windowRect.width) / 8, (1 * windowRect.height) / 10 + windowRect.height / 2.22f + windowRect.height / 26, windowRect.width / 4, windowRect.height / 4), lobanja);
            GUI.Label(new Rect((1 * windowRect.width) / 20, (1 * windowRect.height) / 10 + windowRect.height / 2.22f + windowRect.height / 6, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), '2'.ToString() + '0'.ToString() + ' '.ToString() + 's'.ToString() + 'k'.ToString() + 'u'.ToString() + 'l'.ToString() + 'l'.ToString() + 's'.ToString() + ' '.ToString());
        }
        // Uses the same three-way logic again, with key "golija" and the lowest price, 10.
        // Example: 10 "lobanja" leaves 0 and unlocks.
        if(GUI.Button(new Rect((16 * windowRect.width) / 30, (1 * windowRect.height) / 10 + windowRect.height / 2.22f, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), 'M'.ToString() + 'o'.ToString() + 'u'.ToString() + 'n'.ToString() + 't'.ToString() + 'a'.ToString() + 'i'.ToString() + 'n'.ToString() + '-'.ToString() + 'G'.ToString() + 'O'.ToString() + 'L'.ToString() + 'I'.ToString() + 'J'.ToString() + 'A'.ToString(), (GUIStyle)('g'.ToString() + 'o'.ToString() + 'l'.ToString() + 'i'.ToString() + 'j'.ToString() + 'a'.ToString())))
            if(PlayerPrefs.GetInt('g'.ToString() + 'o'.ToString() + 'l'.ToString() + 'i'.ToString() + 'j'.ToString() + 'a'.ToString()) == 1) {
                Application.LoadLevel('g'.ToString() + 'o'.ToString() + 'l'.ToString() + 'i'.ToString() + 'j'.ToString() + 'a'.ToString());
                Handheld.StartActivityIndicator();
            } else if(PlayerPrefs.GetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString()) >= 10) {
                PlayerPrefs.SetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString(), PlayerPrefs.GetInt('l'.ToString() + 'o'.ToString() + 'b'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'a'.ToString()) - 10);
                PlayerPrefs.SetInt('g'.ToString() + 'o'.ToString() + 'l'.ToString() + 'i'.ToString() + 'j'.ToString() + 'a'.ToString(), 1);
            } else {
                gameObject.active = false;
                kupi.active = true;
                meni.SendMessage('r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'g'.ToString() + 'i'.ToString() + 'r'.ToString() + 'a'.ToString() + 'n'.ToString() + 'j'.ToString() + 'e'.ToString(), 2);
            }
        // Lock overlay for the bottom-right tile. It repeats the right-column offsets used for
        // UVAC, shifted down by height/2.22.
        if(PlayerPrefs.GetInt('g'.ToString() + 'o'.ToString() + 'l'.ToString() + 'i'.ToString() + 'j'.ToString() + 'a'.ToString()) < 1) {
            skin.label.fontSize = (int)(windowRect.height / 14);
            GUI.DrawTexture(new Rect((16 * windowRect.width) / 30, (1 * windowRect.height) / 10 + windowRect.height / 2.22f, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), poluprovidna);
            GUI.DrawTexture(new Rect((5 * windowRect.width) / 8, (1 * windowRect.height) / 10 + windowRect.height / 2.22f + windowRect.height / 26, windowRect.width / 4, windowRect.height / 4), lobanja);
            GUI.Label(new Rect((17 * windowRect.width) / 30, (1 * windowRect.height) / 10 + windowRect.height / 2.22f + windowRect.height / 6, windowRect.width / 2.4f, (1f / 3f) * windowRect.height), '1'.ToString() + '0'.ToString() + ' '.ToString() + 's'.ToString() + 'k'.ToString() + 'u'.ToString() + 'l'.ToString() + 'l'.ToString() + 's'.ToString() + ' '.ToString());
        }
    }

    /// <summary>
    /// When run as a coroutine, it waits five seconds of scaled time, then sets c back to 0.
    /// </summary>
    public virtual System.Collections.IEnumerator ha()
    {
        yield return new WaitForSeconds(5);
        c = 0;
    }

    public virtual void Main()
    {
    }
}
