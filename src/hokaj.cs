/*
 * Assists aiming by turning this object toward the nearest "Enemy"-tagged object within 30 degrees
 * of oro's forward, while zooming camgl in and fading oko's material in. The on-screen button or
 * the middle mouse button sets a to 1 and opens a 0.35 s scan window through h, in which Update
 * picks the target; steering lasts until a returns to 0. The dr coroutine, restarted whenever c
 * returns to 0, toggles d, and d with reg decides whether the button arms aiming or only starts
 * re. No button shows until oko1 sets ll.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class hokaj : MonoBehaviour
{
    public Camera camgl;
    public int       a; 
public int b;
public int c;
public int d;
public int g;
public int h;
public int m;
public int reg=1;
public GUISkin skin;
public GUISkin skin1;
public float damping =2.0f;
public GameObject oko;
public Transform oro;
public Renderer rend;
public Texture tex;
public Texture tex1;
public GameObject closest=null;
public int ul;
public float ugao;
public float vreme;
public Texture xtex;
public int ll;
public int hoc;
public int bojanka;
public float damm =1f;
public float jil=2.5f;
public int vreal;
public void Start () {
vreal=PlayerPrefs.GetInt("vreal");
bojanka=PlayerPrefs.GetInt("boja");
// hoc lengthens the d=1 phase of dr for region 1: with boja 3 and a stored value of 1, hoc is 8,
// giving 28 s on and 32 s off.
if(bojanka==2)hoc=7*PlayerPrefs.GetInt("hokaj12");
if(bojanka==3)hoc=8*PlayerPrefs.GetInt("hokaj13");
if(bojanka==4)hoc=8*PlayerPrefs.GetInt("hokaj14");
if(bojanka==5)hoc=8*PlayerPrefs.GetInt("hokaj15");
if(bojanka==6)hoc=8*PlayerPrefs.GetInt("hokaj16");
reg=PlayerPrefs.GetInt("regija");
rend=oko.GetComponent<Renderer>();

tex=rend.material.mainTexture;
// && binds tighter than ||, so the script disables itself when nivoo is below 1 and reg below 3,
// or in vreal or multiplayer mode.
if(PlayerPrefs.GetInt("nivoo")<1 && reg<3 || vreal==1 || PlayerPrefs.GetInt("multip")==1)this.gameObject.GetComponent<hokaj>().enabled=false;
}
public void Update () {
if(vreal==1)return;




// While idle, vreme tracks the clock; once a turns 1 it freezes, so aiming ends jil seconds later
// (armed at about 10 s, cleared after about 12.5 s with the default).
if(a==0)vreme=Time.timeSinceLevelLoad;
if (Time.timeSinceLevelLoad>vreme+jil)a=0;
if(c==0)
    {
        StartCoroutine(dr());
        c=1;
    }
    if(reg==1 && ul<=2)d=1;
    if(reg==2 && ul<=4)d=1;
    Vector3 forW = oro.transform.forward;
    GameObject[] gos;
    gos = GameObject.FindGameObjectsWithTag("Enemy");
    float distance=Mathf.Infinity;
    Vector3 position = transform.position;
    // Nearest is judged by squared distance from this object, while the cone is measured from oro;
    // closest is only ever replaced, never cleared.
    if(h==1 && b==0)foreach (GameObject go in gos)

              {
        if (Vector3.Angle(go.transform.position - oro.position, forW)<30)
                {

            Vector3 diff = (go.transform.position - position);

            float curDistance = diff.sqrMagnitude;

            if (curDistance < distance)
                            {



                closest = go;

                distance = curDistance;

            }
        }
            }
            if(closest)

    {
    if(Vector3.Angle(closest.transform.position - oro.position, forW)>30)a=0;



    ugao=Vector3.Angle(closest.transform.position - oro.position, forW);
}
   Color temp;
   if(b==0&&a==1 && closest )

{
damping=Mathf.Lerp(damping,12,1.20f*Time.deltaTime);
        Quaternion rotation = Quaternion.LookRotation(closest.transform.position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime*damping);

   camgl.GetComponent<Camera>().fieldOfView=Mathf.Lerp(camgl.GetComponent<Camera>().fieldOfView,26,damm*Time.deltaTime);
   oko.active=true;
   
   
temp=rend.material.color;
temp.a=Mathf.Lerp (rend.material.color.a,0.84f,2*Time.deltaTime);
rend.material.color=temp;
}

else a=0;

// Leaving aim snaps the view back to 80 degrees and hides the fade at once, unlike the gradual
// zoom-in.
if(a==0)
{
camgl.GetComponent<Camera>().fieldOfView=80;

temp=rend.material.color;
temp.a=0;
rend.material.color=temp;
}
}
public void OnGUI(){
if(vreal==1)return;
if(reg==3 || d==1)GUI.skin=skin;else GUI.skin=skin1;
if(ll==1 ){

// The two button conditions exclude each other, so at most one button is drawn per pass; a held
// middle button restarts nothing while a is 1.
if ((reg==3 || d==1) && (GUI.Button (new Rect (Screen.width/38+Screen.height/3.9f, 26.7f*Screen.height/38,Screen.height/4.3f, Screen.height/4.3f),"")|| Input.GetMouseButton(2)))
        {
       if(a==0)
        {
        a=1;
        StartCoroutine(mi());
        }
        }
        
   if(reg!=3 && d==0 && (GUI.Button (new Rect (Screen.width/38+Screen.height/3.9f, 26.7f*Screen.height/38,Screen.height/4.3f, Screen.height/4.3f),"")|| Input.GetMouseButton(2)))
        {

        StartCoroutine(re());
}
}
}
public IEnumerator fa(){
yield return new WaitForSeconds (0.1f);
m=1;
yield return new WaitForSeconds (jil);
a=0;
oko.active=false;
m=0;
}

public IEnumerator dr(){
d=1;
if(reg==2)  {      yield return new WaitForSeconds (40);
d=0;
yield return new WaitForSeconds (20);
     c=0;

    }
if(reg==1)  {

    yield return new WaitForSeconds (20+hoc);
d=0;
yield return new WaitForSeconds (40-hoc);
     c=0;
    }

}
public IEnumerator re(){
g=1;
yield return new WaitForSeconds (jil);
g=0;
}
public IEnumerator mi(){

h=1;
yield return new WaitForSeconds (0.35f);
h=0;
}

public void ulov(){
ul++;
}
public void oko1(){
ll=1;
}
}
