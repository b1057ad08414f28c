/*
 * Outside 200..3800 on x or z, it turns the object toward centar. Outside 250..3750 it sets a to
 * 2, which shows the wind warning. Each dor started resets a to 0 two seconds later.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript136 : MonoBehaviour {
public Transform centar;
public int dist=1800;
public int a;
	// Use this for initialization
	public GUISkin skin;
	
	void Start () {
centar = GameObject.FindGameObjectWithTag("centar").transform;

	}
	
	// Update is called once per frame
	void Update () {
	if(transform.position.x<200||transform.position.z<200||transform.position.x>3800||transform.position.z>3800){
	transform.LookAt(centar);
	// a = 1 is always overwritten by a = 2 below, since this region lies outside the inner band
	// too.
	a=1;
	StartCoroutine(dor());
	}
	// Inside the inner square the frame ends here. Between 200 and 250 only the warning shows.
	if(transform.position.x>=250){if(transform.position.z>=250){if(transform.position.x<=3750){if(transform.position.z<=3750){

	return;}}}}
	a=2;
	StartCoroutine(dor());
	}
	
	public IEnumerator dor () { 
	yield return new WaitForSeconds(2);
	a=0;

	}
	
	void OnGUI(){
	

GUI.skin=skin;
skin.label.fontSize=Screen.height/20;


if (a==2){
GUI.Label(new Rect(Screen.width/8,Screen.height/2,Screen.width/4,Screen.height/2),"Dangerous wind area!");
GUI.Label(new Rect(Screen.width/8+Screen.width/2,Screen.height/2,Screen.width/4,Screen.height/2),"Dangerous wind area!");

}
}	
}
