using UnityEngine;
using System.Collections;

public class NewBehaviourScript124 : MonoBehaviour {
public GameObject orao;
public int a;
	// Use this for initialization
	IEnumerator  Start (){
	this.name="oblak";
	orao = GameObject.FindGameObjectWithTag("avion");
yield return new WaitForSeconds(0.2f);
a=1;
	}
	
	// Update is called once per frame
	void Update () {
	if (a==1){
	transform.LookAt(orao.transform);}
	}
	public void kraj () {
 Destroy(gameObject);
	}
	}
