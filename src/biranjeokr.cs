/*
 * Runs the control-scheme choice and tutorial overlay at level start. Start nearly freezes game
 * time, and OnGUI offers Play, which enables okret1 or okrettopa according to the "tilt" pref and
 * sets c to 1. A tutorial then shows overlay textures 1 to 5, advanced by the ">" button or
 * automatically by re. Update restores normal time once c reaches 6, or at once after Play when ge
 * is 1. When vreal is 1, a countdown chooses the touch scheme without the Play button.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class biranjeokr : MonoBehaviour {
public int bir;
public int a;
public GUISkin skin;
public GameObject cam;
public int b;
public Texture tex;
public Texture ob1;
public Texture ob2;
public Texture ob3;
public Texture ob4;
public Texture ob5;
public int c;
public int d;
public int h;
public int ge;

public Texture texcontr;
public int vr;
public float tim;
public int vir;
public GameObject okjoi;

public int time1=10;

public void Start () {

okjoi=GameObject.FindGameObjectWithTag("okret");

cam=GameObject.Find("Camera");

// Time.time and WaitForSeconds both follow timeScale, so at 0.001 one game second lasts about 1000
// real seconds.
Time.timeScale=0.001f;
tim=Time.time;

vr=PlayerPrefs.GetInt("vreal");
        	// ge 1 lets Update skip the tutorial and resume time as soon as fa sets a to 2.
        	if (PlayerPrefs.GetInt("novac1")>300 || vr==1)
       	 ge=1;
Screen.sleepTimeout = -1;

PlayerPrefs.SetInt("biranje",1);

bir=PlayerPrefs.GetInt("biranje");

if (bir==2)
{
(GetComponent<okret1>()).enabled=true;

(GetComponent<okrettopa>()).enabled=false;

(GetComponent<RotationConstraint>()).enabled=false;

PlayerPrefs.SetInt("biranje",2);

okjoi.active=false;
a=1;
}

if (bir==3)
{
(GetComponent<okret1>()).enabled=false;

(GetComponent<okrettopa>()).enabled=true;

PlayerPrefs.SetInt("biranje",3);

a=1;
}

}

public void Update () {

// Seconds left on the countdown: 0.011 game seconds at timeScale 0.001 is about 11 real seconds,
// so time1 falls from 11 toward 0.
time1=(int)(1000*(0.011f +tim-Time.time));

if (vr==1)
{
vir=1;
// 0.01 game seconds after Start (about 10 real seconds) the touch scheme is chosen automatically.
if (tim+0.01f<=Time.time)
{
vir=0;

(GetComponent<okret1>()).enabled=true;

(GetComponent<okrettopa>()).enabled=false;

(GetComponent<RotationConstraint>()).enabled=false;

PlayerPrefs.SetInt("biranje",2);

Screen.lockCursor=true;

if (c==0)
c=1;

a=1;
fa();
}
}

// Setting c to 7 and ge to 2 makes this block run only once, because neither condition can hold
// again afterward.
if (c==6 || (a==2 && ge==1))
{
Time.timeScale = 1;
c=7;
ge=2;
cam.SendMessage("oko1");
gameObject.SendMessage("poj");
Screen.lockCursor=true;
}
}

public void OnGUI() {

GUI.skin=skin;
GUI.skin.button.fontSize=Screen.height/10;
skin.label.fontSize=Screen.height/14;
GUI.skin.GetStyle("tilt").fontSize=Screen.height/10;
GUI.skin.GetStyle("touch").fontSize=Screen.height/10;

if (vir==1)
GUI.Label(new Rect((Screen.width/8),Screen.height/3,2*Screen.width/8,Screen.height/2),
"Game will start in "+time1.ToString("f0")+" sec");

if (bir<2)
{
if (a==0)
Time.timeScale=0.001f;

if (a==0 && vr==0)
{
if (GUI.Button (new Rect(4*Screen.width/5,8*Screen.height/10,Screen.width/6,Screen.height/8),
"Play"))
{
// A "tilt" value of 0 selects okret1 and hides the okret object, while 1 selects okrettopa and
// stores biranje 3.
if (PlayerPrefs.GetInt("tilt")==0)
{					

(GetComponent<okret1>()).enabled=true;

(GetComponent<okrettopa>()).enabled=false;

okjoi.active=false;



PlayerPrefs.SetInt("biranje",2);

Screen.lockCursor=true;

if (c==0)
c=1;

a=1;
fa();
}

if (PlayerPrefs.GetInt("tilt")==1)
{
(GetComponent<okret1>()).enabled=false;

(GetComponent<okrettopa>()).enabled=true;

PlayerPrefs.SetInt("biranje",3);

a=1;

if (c==0)
c=1;

Screen.lockCursor=true;

 

fa();
}

}

}
}

// a is 1 or 2 after a scheme is chosen, so the full-screen backdrop only shows in that state.
if (a==1)
 GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height), tex);

if (c==1)
{

GUI.DrawTexture(new Rect(0,Screen.height/3,Screen.width,Screen.height/3),ob1);
// d keeps a single re coroutine running for each overlay step.
if (d==0)
{
d=1;
StartCoroutine(re());
}
}

if (c==2)
{

GUI.DrawTexture(new Rect(0,2*Screen.height/3,Screen.width,Screen.height/3),ob2);

if (d==0)
{
d=1;
StartCoroutine(re());
}
}

if (c==3)
{

GUI.DrawTexture(new Rect(0,2*Screen.height/3,Screen.width,Screen.height/3),ob3);

if (d==0)
{
d=1;
StartCoroutine(re());
}
}

if (c==4)
{

GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height/3),ob4);

if (d==0)
{
d=1;
StartCoroutine(re());
}
}

if (c==5)
{

GUI.DrawTexture(new Rect(0,Screen.height/4,Screen.width,Screen.height/3),ob5);

if (d==0)
{
d=1;
StartCoroutine(re());
}
}

// The button shows only while an overlay step from 1 to 5 is active, and pressing it on step 5
// moves c to 6, which ends the tutorial in Update.
if (c<6 && c!=0)
{
if (GUI.Button(new Rect(Screen.width-Screen.height/6.8f,Screen.height-Screen.height/6.8f,Screen.height/7,Screen.height/7),">"))
c++;
}

}

public void fa()
{
// a = 2 is the state that Update checks to end the pause for players with ge 1.
a=2;
}

public void mi()
{

c++;
}

/// <summary>
/// h records the step before waiting; if the "&gt;" button changed c during the wait (about 8 real
/// seconds at timeScale 0.001), c is not advanced again, so the player skips only one step.
/// </summary>
public IEnumerator re()
{
h=c;

yield return new WaitForSeconds(0.008f);
if (h==c)
	c++;

// Clearing d lets OnGUI start the next re for the following step.
d=0;
}
}
