/*
 * Keeps a charge count a. Reaching an "oblak" within 90 units adds a charge and removes that
 * object. Joystick deflection past 0.01, or the right mouse button when not on Android, spends a
 * charge and fires munja. b and re limit firing to once per half second.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript125 : MonoBehaviour {
public Joystick pucka1;
public GameObject joi;
public int a;
public int b;
public Transform munja;
public GameObject eloro;
	// Use this for initialization
	public GameObject ele;
	 public float alfa = 0.1f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Material[] dum1=ele.GetComponent<Renderer>().materials;
for (var i = 0; i < dum1.Length; i++) {
// Material alpha follows the charges, e.g. a = 3 gives 0.6.
alfa=0.2f*a;
if ((dum1[i].name)=="elek (Instance)"){
Color col=dum1[i].color;
col.a=alfa;
dum1[i].color=col;
}
}

GameObject[] enem = GameObject.FindGameObjectsWithTag("Enemy");
  for (var i = 0; i < enem.Length; i++){
if(enem[i].name=="oblak")
{if ((transform.position-enem[i].transform.position).magnitude<90){
// joi gets "prom" only on the step from zero charges to one.
if (a<1){
joi.SendMessage("prom");}
	a++;
 enem[i].SendMessage("kraj");
}
}
}

if(a>0){if(b==0){
eloro.active=true;
  if(pucka1.position.x>0.01||pucka1.position.x<-0.01||pucka1.position.y>0.01||pucka1.position.y<-0.01
  ||(Input.GetMouseButton(1)&&Application.platform!=RuntimePlatform.Android))
 {b=1;
 StartCoroutine(re());
 a=a-1;
 // Spending the last charge sends "prom1" and hides eloro.
 if (a<1){
joi.SendMessage("prom1"); eloro.active=false;}

Instantiate (munja, transform.position, transform.rotation);}}
 else{
 eloro.active=false;}
 }
	}
	
	public IEnumerator re () { 
	yield return new WaitForSeconds(0.5f);
	b=0;

	}
	/// <summary>
	/// Adds bb charges from outside, always notifying joi first.
	/// </summary>
	public void raketaa (int bb) { 
joi.SendMessage("prom");
	a+=bb;

	}
}
