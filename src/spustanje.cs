/*
 * Drops the object onto the ground just after start, then eases its box collider's centre height
 * toward viscoll; below visk it sends udar with 20 to the Player.
 */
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

			Vector3 pos = transform.position;
			pos.y = hit.point.y + 5;
			transform.position = pos;
			// a stays 0 when the ray misses, so the collider is never adjusted.
			transform.localEulerAngles = hit.normal;
			
			
			
			a = 1;


	}}
	
	public virtual void  Update (){
	
		if (transform.position.y < visk)
		
		pl.SendMessage("udar", 20);
		
		if (a == 1){
		
		BoxCollider collider = GetComponent(typeof(BoxCollider)) as BoxCollider;
		Vector3 ki = collider.center;
		// Factor 0.94*deltaTime, about 0.016 at 60 fps, closes roughly 1.6% of the remaining gap
		// per frame.
		ki.y = Mathf.Lerp( collider.center.y , viscoll,0.94f * Time.deltaTime);
		collider.center = ki;
		
		StartCoroutine (rr());
		
		
		}
	
	}
	
	public virtual IEnumerator  rr (){
		yield return new WaitForSeconds (4.5f);
		a = 2;
	}
}
