/*
 * Moves forward at brz units per second. While the left mouse button is held over an object tagged
 * kamila, that object is sent skok. Here, skok plays the jump, then after 0.7 s switches to a
 * triple-speed run with brz 4.9.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript29 : MonoBehaviour {

	public float brz=5; 

	void Start () {
	
 
	}
	
	void Update () {
	
	transform.Translate (0, 0, brz*Time.deltaTime);	
		
	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
	RaycastHit hit = new RaycastHit();
	
	if (Physics.Raycast(ray, out hit, 100) && Input.GetMouseButtonDown(0) && hit.transform.tag == "kamila")
	hit.transform.SendMessage("skok");
	
	}
	
	
	 IEnumerator skok() {
	GetComponent<Animation>().Play("skok");
	yield return new WaitForSeconds (0.7f);
	GetComponent<Animation>().CrossFade("run");
	GetComponent<Animation>()["run"].speed=3;
	brz=4.9f;
	
	}
	
}
