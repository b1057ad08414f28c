/*
 * Turns the object around its y axis at ugao degrees per second while a forward ray within udalj
 * hits a layer in mask.
 */
using UnityEngine;

public class obilazak : MonoBehaviour {
public LayerMask mask;
public float udalj;
	public float ugao;
	public obilazak(){
		udalj=300;ugao=30;
	}
	void Start() {
	
	}
	
	void Update() {
		RaycastHit hit;
					Ray ray = new Ray(this.transform.position, transform.forward);
					if(Physics.Raycast ( ray, out hit,udalj,mask.value  )) { 
					
					this.transform.Rotate(  0,ugao*Time.deltaTime,  0 );
					}
	}
}
