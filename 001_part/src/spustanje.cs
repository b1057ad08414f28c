using UnityEngine;
using System.Collections;

[System.Serializable]
public class spustanje : MonoBehaviour {

	public float visk = -200;
	public GameObject pl;
	public int a;
	public float viscoll = 1.65f;

	
	
	
	
	public virtual IEnumerator  Start (){
	
		pl = GameObject.FindGameObjectWithTag("Player");
	
		yield return new WaitForSeconds(0.1f);
		
		RaycastHit hit;
		if (Physics.Raycast(transform.position, - Vector3.up, out hit)) {

			float k = hit.point.y + 5;
			Vector3 pos = transform.position;
			pos.y = k;
			transform.position = pos;
			transform.localEulerAngles = hit.normal;
			
			
			
			a = 1;


	}}
	
	public virtual void  Update (){
	
		if (transform.position.y < visk)
		
		pl.SendMessage("udar", 20);
		
		if (a == 1){
		
		BoxCollider collider = GetComponent(typeof(BoxCollider)) as BoxCollider;
		float b = Mathf.Lerp( collider.center.y , viscoll,0.94f * Time.deltaTime);
		Vector3 ki = collider.center;
		ki.y = b;
		collider.center = ki;
		
		StartCoroutine (rr());
		
		
		}
	
	}
	
	public virtual IEnumerator  rr (){
		yield return new WaitForSeconds (4.5f);
		a = 2;
	}
}
