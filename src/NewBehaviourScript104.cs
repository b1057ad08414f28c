/*
 * Fades the object's material alpha toward zero once vre seconds have passed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript104 : MonoBehaviour {
	public float vre;	
	public int a;	
	public float nes;
	
	
	public NewBehaviourScript104() {
		 vre=6;
		 nes=1;
	}
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(vre);
		a=1;
	}
	
	public virtual void Update () {
	if(a==1){
		// Each frame alpha moves toward zero by nes*deltaTime of the remaining value; at 60 frames
		// per second with nes 1, alpha 1 drops to about 0.98 after one frame.
		Color color = GetComponent<Renderer>().material.color;
		color.a = Mathf.Lerp(GetComponent<Renderer>().material.color.a,0,nes*Time.deltaTime);
		GetComponent<Renderer>().material.color = color;
	}
	}
}
