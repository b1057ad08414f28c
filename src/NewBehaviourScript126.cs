/*
 * Homing missile. Its speed eases toward brz1, and a mask raycast within rastoj locks onto the hit
 * transform. It explodes into eks near an "ava" object (within 300) or a mask1 surface (within
 * 250). Otherwise it self-destructs after 12 seconds.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript126 : MonoBehaviour {
		public float brz=300;
	// Use this for initialization
public int brz1=8000;
public Transform eks;
public LayerMask mask;
public LayerMask mask1;
 public float damping = 2;
public int rastoj=5600;
public Transform avio;
public GameObject avioncent;
public int a;
public GameObject orao;
public int mag=400;	
IEnumerator Start () {
avioncent = GameObject.FindGameObjectWithTag("avioncent");
    orao = GameObject.FindGameObjectWithTag("avion");
yield return new WaitForSeconds(12);
  Destroy(gameObject);      



	}
	
	// Update is called once per frame
	void Update () {

// With t = deltaTime, each frame closes about deltaTime of the gap; at 60 fps the speed rises from
// 300 by roughly 128 in the first frame.
brz = Mathf.Lerp(brz,brz1,Time.deltaTime);
         //move forward continuously
        
		transform.Translate(0,0, brz * Time.deltaTime);


	Vector3 fwd = transform.TransformDirection(Vector3.forward);

        RaycastHit hitForward;
        bool didHit = Physics.Raycast(transform.position, fwd, out hitForward, rastoj,mask.value);
		Quaternion rotation;
        if (didHit) {

			 
			avio=hitForward.transform;
			
			    rotation = Quaternion.LookRotation(avio.position - transform.position);
            //Rotate it
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
        }
	// Once avio is set it stays locked even when later raycasts miss. This LookAt overrides the
	// Slerp above, so the turn toward the target is instant.
	if (avio){
		transform.LookAt(avio);
		a=1;
		}
		
		GameObject[] enem = GameObject.FindGameObjectsWithTag("ava");
if(GameObject.FindGameObjectWithTag("ava")){
for(var i = 0; i < enem.Length; i++){
if((transform.position-enem[i].transform.position).magnitude<300){
// The target gets "kraja" and orao gets "krajzmaj" before the explosion is spawned.
enem[i].SendMessage("kraja");
Destroy(this.gameObject);
Instantiate (eks, transform.position, transform.rotation);
orao.SendMessage("krajzmaj");
}}}

	 RaycastHit hit;

        Ray ray = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(ray, out hit, 250,mask1.value))
        {

            Destroy(this.gameObject);
            Instantiate(eks, hit.point, transform.rotation);

        }
	}
}
