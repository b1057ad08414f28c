/*
 * Blast that sends "kraj" to each "Enemy" within 2000 units when it starts. It widens in x and y,
 * stops emitting after 3 seconds and destroys itself 4 seconds later.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript123 : MonoBehaviour {
	
	// Use this for initialization
	public ParticleSystem partic;
	IEnumerator Start () {
GameObject[] enem = GameObject.FindGameObjectsWithTag("Enemy");
  for (var i = 0; i < enem.Length; i++){
if((enem[i].transform.position-transform.position).magnitude<2000){

  enem[i].SendMessage("kraj");}
}
		partic = GetComponent<ParticleSystem>();

yield return new WaitForSeconds(3);
partic.emissionRate=0;
yield return new WaitForSeconds(4);
Destroy(this.gameObject);
}
	
	// Update is called once per frame
	void Update () {
Vector3 scale=transform.localScale;
// With t = 0.9 × deltaTime, each frame closes that fraction of the gap to 25, so the scale slows
// as it nears 25.
scale.x=Mathf.Lerp(transform.localScale.x ,25 ,0.9f*Time.deltaTime);
transform.localScale=scale;
scale=transform.localScale;
scale.y=Mathf.Lerp(transform.localScale.y ,25 ,0.9f*Time.deltaTime);
transform.localScale=scale;
	}
}
