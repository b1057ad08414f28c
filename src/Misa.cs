/*
 * Moves the object forward while the right mouse button is held, fires metak on a left click, and
 * destroys nearby "zabica" targets.
 */
using UnityEngine;

[System.Serializable]
public class Misa : MonoBehaviour {
	
	public float brz;
	public Transform exp;
	public Transform metak;
	
	public Misa(){
		brz=3;
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		if(Input.GetMouseButton(1))transform.Translate(0,0,Time.deltaTime*brz);
		
		GameObject[] zabi=GameObject.FindGameObjectsWithTag("zabica");
		foreach (GameObject zabica in zabi) {
		// Every frame, each target within 24 units is sent "kraj" and gets an explosion, so a
		// target that stays in range gets one every frame.
		if((transform.position-zabica.transform.position).magnitude<24){
			zabica.SendMessage("kraj");
			Instantiate(exp,zabica.transform.position,zabica.transform.rotation);
		}
		}
		
		if(Input.GetMouseButtonDown(0))Instantiate(metak,transform.position,transform.rotation);
	}
	
}
