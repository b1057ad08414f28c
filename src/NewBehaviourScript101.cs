/*
 * Steers a homing rocket that accelerates, locks onto whatever its forward ray hits on mask, and
 * lives at most 12 seconds. Each frame it checks "ava" objects for a hit. On a hit it notifies the
 * target, both tagged player objects, and the saved "avionkraj" counter. A hit on mask1 geometry
 * within 250 units ends it with an explosion.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript101 : MonoBehaviour {
	public float brz;
	public int brz1;
	public Transform eks;
	
	public LayerMask mask;
	
	public LayerMask mask1;
	public float damping;
	public int rastoj;
	public Transform avio;
	public GameObject avioncent;
	public int a;
	public GameObject orao;
	
	public NewBehaviourScript101() {
	brz=300;
	brz1=8000;
	damping = 2.0f;
	rastoj=5600;
	}
	
	public virtual IEnumerator Start () {
		avioncent=GameObject.FindGameObjectWithTag("avioncent");
		
		orao=GameObject.FindGameObjectWithTag("avion");
		yield return new WaitForSeconds(12);
		Destroy(gameObject);
	}
	  

	  public virtual void Update () {
	  
	// Speed eases from 300 toward 8000 by a fraction of deltaTime each frame, so it climbs fastest
	// at first.
	brz=Mathf.Lerp(brz,brz1,Time.deltaTime);
	transform.Translate(0,0,brz*Time.deltaTime);
	Vector3 fwd = transform.TransformDirection (Vector3.forward);
	RaycastHit hit = default(RaycastHit);
	Quaternion rotation;
	// A locked target is kept after the ray stops hitting. LookAt then snaps the rocket straight
	// at it, which overrides the damped Slerp turn.
	if (Physics.Raycast (transform.position, fwd, out hit, rastoj, mask.value)){
	avio=hit.transform;
	rotation = Quaternion.LookRotation (avio.position - transform.position);
	transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * damping);
	
	}
	if(avio)
	{
	 	 transform.LookAt(avio);
		 a=1;
	}
	
	GameObject[] ava=GameObject.FindGameObjectsWithTag("ava");
				if(GameObject.FindGameObjectWithTag("ava")){
			int i; for(i=0; i<ava.Length; i++){
			// Within 300 units it sends "kraja" to the target, adds one to the saved "avionkraj"
			// count, and sends "avio" and "krajaviii" to the two player objects.
			if((transform.position-ava[i].transform.position).magnitude<300.0){ava[i].SendMessage("kraja");
			Destroy(gameObject);
			PlayerPrefs.SetInt("avionkraj",PlayerPrefs.GetInt("avionkraj")+1);
			avioncent.SendMessage("avio");
			orao.SendMessage("krajaviii");
			}
			}
			}
	
	RaycastHit hit1;
	hit1 = default(RaycastHit);
	var ray = new Ray(transform.position, transform.forward);
	if (Physics.Raycast(ray,out hit1,250f,mask1.value)){
	
	Destroy(gameObject);
	Instantiate(eks,hit1.point,transform.rotation);
	}
	
	
	  }
}
