/*
 * Explosion that deals damage once at start, clears nearby enemies and destroys itself after 6
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript129 : MonoBehaviour {
public int a;
public int b;
	// Use this for initialization
	IEnumerator Start () {
	GameObject[] enem = GameObject.FindGameObjectsWithTag("Enemy");
var orao = GameObject.FindGameObjectWithTag("avion");
	var gnezdo = GameObject.FindGameObjectWithTag("gnezdo");

// Within 899 units of "gnezdo", "avion" takes 40, and b = 1 blocks the distance damage below.
if((gnezdo.transform.position-transform.position).magnitude<899){
	if (b==0){
	b=1;

	orao.SendMessage("udari",40);
	}
	}
	
 for (var i = 0; i < enem.Length; i++){
if((enem[i].transform.position-transform.position).magnitude<950){

  enem[i].SendMessage("kraj");	
	}
  }
	
	
	
	
	 if((orao.transform.position-transform.position).magnitude<1200){
		if (b==0){
		b=1;
		if (a==0){
		// Damage falls with distance: at 300 units it is 1500/300 = 5, capped at 8 when closer
		// than 187.5 units. A nonzero a gives a flat 2 instead.
		var uda = 1500/(orao.transform.position-transform.position).magnitude;
  if (uda>8){uda=8;}
  orao.SendMessage("udari",uda);}
  else{
  orao.SendMessage("udari",2);
  }
  }}
  
  
   
	yield return new WaitForSeconds(6);
	
  Destroy(this.gameObject);    
  
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
