/*
 * Places a GUITexture icon near the screen's left edge, sized from screen height, and lets callers
 * swap its texture between tex and tex1 through prom and prom1.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript114 : MonoBehaviour {

public	 Texture tex;
public	 Texture tex1;
public	 int scree;
public	 float a = 2000.0f;

public virtual void Awake () {
GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 38,6 * Screen.height / 18 - Screen.height / 3.7f,Screen.height / 4.3f,Screen.height / 4.3f);
}

public virtual void Update () {
}

public virtual void prom () {
GetComponent<GUITexture>().texture = tex;
}

public virtual void prom1 () {
GetComponent<GUITexture>().texture = tex1;
}
}
