/*
 * Shows a full-screen backdrop with a name prompt and a 20-character text area, starting from the
 * name stored under "ime" unless that is empty.
 */
using UnityEngine;
[System.Serializable]
public class imee : MonoBehaviour
{
  public GUISkin skin;
    public string ime="guest";
public Texture tex;
 public void Start () {
if(!string.IsNullOrEmpty(PlayerPrefs.GetString("ime")))ime = PlayerPrefs.GetString("ime");
 }
public void Update () {
}
public void OnGUI () {
  GUI.skin=skin;
skin.label.fontSize=Screen.height/16;
skin.textArea.fontSize=Screen.height/12;
    GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
GUI.Label (new Rect((Screen.width/10), 7.3f*Screen.height/9,Screen.width/2, Screen.height/10),"Write your name");
ime=GUI.TextArea(new Rect((Screen.width/10), 8*Screen.height/9,Screen.width/2, Screen.height/10),ime,20);
// Saved on every GUI pass, so each keystroke is stored at once.
PlayerPrefs.SetString("ime",ime);
}
}
