/*
 * Projectile that flies straight ahead each frame and destroys itself after 10 seconds. At spawn
 * it turns toward the object tagged "avion", but only if that object lies within 80 degrees of its
 * heading.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript122 : MonoBehaviour {

	// Use this for initialization
	public float brz=800;
	public Transform vatr;
public GameObject orao;
IEnumerator Start () {
        orao = GameObject.FindGameObjectWithTag("avion");
var targetDir = orao.transform.position - transform.position;
var forward = transform.forward;
var angle = Vector3.Angle(targetDir, forward);

if (angle<80){
transform.LookAt(orao.transform);}
yield return new WaitForSeconds(10);

  Destroy(gameObject);      
	}
	public int mag=400;
	// Update is called once per frame
	void Update () {
// Within mag units (400 by default) of the target, it sends "udari" with 8, removes itself and
// leaves vatr behind.
if((orao.transform.position-transform.position).magnitude<mag)
{orao.SendMessage("udari",8);
Destroy(this.gameObject);
Instantiate (vatr, transform.position, transform.rotation);
} 

transform.Translate (0, 0, brz * Time.deltaTime);

 RaycastHit hit;

        Ray ray = new Ray(transform.position, transform.forward);
		Quaternion rot;
        // Any surface within 650 units ahead gets a vatr aligned to the hit normal, every frame.
        if (Physics.Raycast(ray, out hit, 650))
        {
            rot = Quaternion.LookRotation(hit.normal);

            Instantiate(vatr, hit.point, rot);

        }
	}
}
