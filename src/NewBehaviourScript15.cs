/*
 * Camera overlay that draws health bars over visible nearby "vuk", "suparnik", "medved" and "zmaj"
 * objects. It also draws markers over "Enemy" objects within 55 degrees of view. The first time
 * money novac passes 1200, markers switch off, "marker" is saved as 3, and la shows text1 while
 * time is nearly stopped.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript15 : MonoBehaviour {
public Texture tex;
public Texture text;
public Texture text1;
public Texture textpoz;
public Texture texvuk;
public int a;
public int b;
public int c;
public float[] dis;
public float[] vel;
public int novac;
public GameObject orao;
	// Use this for initialization
	void Start () {
	novac=PlayerPrefs.GetInt("novac1");   
	// A saved marker above 2 keeps markers off and skips the money check.
	if (PlayerPrefs.GetInt("marker")>2){a=1;}
	}
	
	// Update is called once per frame
	void Update () {
	if (a==1){
	return;}
	
	if (novac>1200){if(c==0){
	a=1;
	c=1;
	PlayerPrefs.SetInt("marker", 3);
	StartCoroutine(la());
	}}
	
	}
	
	public void nov(int am){novac=novac+am;
	}
	
void OnGUI (){

// c is 7 only during la's pause.
if (c==7){
GUI.DrawTexture( new Rect(0,0,Screen.width,Screen.height),text1 );
}


GameObject go;
int zi=0;
float zf=0;
Vector3 myVectsss3;

if (GameObject.Find("vuk")){
go = GameObject.Find("vuk");
 
if(orao){
// The bar width comes from lov.vucko. Without orao, zi stays 0 and only the background shows.
zi=orao.GetComponent<lov>().vucko;
} 
 // Screen y counts from the bottom, so 0.95 × height − y puts the bar 5% of the height above the
 // creature.
 myVectsss3 = GetComponent<Camera>().WorldToScreenPoint (go.transform.position);
 if (go.GetComponentInChildren<Renderer> ()){if(go.GetComponentInChildren<Renderer> ().isVisible)
{ if ((go.transform.position-transform.position).magnitude<1200){
 

	
		// The background spans 15 ninetieths of the width, so a value of 15 fills it.
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,15*Screen.width/90,Screen.height/80),textpoz );
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,zi*Screen.width/90,Screen.height/80),texvuk );
		}}
}}
if (GameObject.Find("suparnik")){
go = GameObject.Find("suparnik");
 
if(orao){
zi=orao.GetComponent<lov>().vucko;
} 
 myVectsss3 = GetComponent<Camera>().WorldToScreenPoint (go.transform.position);
 if (go.GetComponentInChildren<Renderer> ()){if(go.GetComponentInChildren<Renderer> ().isVisible)
{ if ((go.transform.position-transform.position).magnitude<2200){
 

	
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,15*Screen.width/90,Screen.height/80),textpoz );
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,zi*Screen.width/90,Screen.height/80),texvuk );
		}}
}}

if (GameObject.Find("medved")){
go = GameObject.Find("medved");
 
if(orao){
zf=orao.GetComponent<lov>().meda;
} 
 myVectsss3 = GetComponent<Camera>().WorldToScreenPoint (go.transform.position);
 if (go.GetComponentInChildren<Renderer> ()){if(go.GetComponentInChildren<Renderer> ().isVisible)
{ if ((go.transform.position-transform.position).magnitude<1200){
 

	
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,15*Screen.width/90,Screen.height/80),textpoz );
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,zf*Screen.width/90,Screen.height/80),texvuk );
		}}
}}
if (GameObject.Find("zmaj")){
go = GameObject.Find("zmaj");
 if(go){
// zmaj reads zivot from its own zmajko and is shown out to 9200 units.
zf=go.GetComponent<zmajko>().zivot;
}
 myVectsss3 = GetComponent<Camera>().WorldToScreenPoint (go.transform.position);
 if (go.GetComponentInChildren<Renderer> ()){if(go.GetComponentInChildren<Renderer> ().isVisible)
{ if ((go.transform.position-transform.position).magnitude<9200){
 

	
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,15*Screen.width/90,Screen.height/80),textpoz );
		GUI.DrawTexture(new Rect(myVectsss3.x,(9.5f*Screen.height/10-myVectsss3.y) ,zf*Screen.width/90,Screen.height/80),texvuk );
		}}
}}
if (a==1){
return;}
var opit = GameObject.FindGameObjectWithTag("Enemy");
if(opit){
var enem = GameObject.FindGameObjectsWithTag("Enemy");
 for (var i = 0; i < enem.Length; i++){
 Vector3 myVectsss2 = GetComponent<Camera>().WorldToScreenPoint (enem[i].transform.position);
  var relative = enem[i].transform.position - transform.position; 
 
   var angle2 = Vector3.Angle(relative, transform.forward);
  
  if(angle2<55f)
  { 
 // dis and vel are indexed like the Enemy list and need at least that many entries.
 dis[i]=1500/(transform.position-enem[i].transform.position).magnitude;

		

 // At 500 units dis is 3, and a 1080 px screen gives 1080/11 ≈ 98. The size is capped at 135, an
 // eighth of the height.
 vel[i]=Screen.height/(14-dis[i]);
 if (vel[i]>Screen.height/8){vel[i]=Screen.height/8;}

		
   GUI.DrawTexture(
new Rect(myVectsss2.x - 0.5f*vel[i],
 Screen.height -myVectsss2.y - 0.5f*vel[i],
 vel[i],vel[i]),
tex );}

}}
							}
		 public void minus () {
		 a=1;
		 }	
	/// <summary>
	/// At timeScale 0.001, the 0.004-second wait lasts about 4 real seconds; then time resumes with
	/// markers off.
	/// </summary>
	public IEnumerator la () {
	yield return new WaitForSeconds(3);
	c=7;
	Time.timeScale=0.001f;
	yield return new WaitForSeconds(0.004f);
	c=3;
			a=1;
			Time.timeScale=1;

	}
	
	}
