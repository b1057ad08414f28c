/*
 * Drives a ground animal that walks forward every frame and reacts to the object tagged "avion"
 * (held in orao). Within udalj it turns toward the plane and plays the attack animation, and
 * within udarudalj it sends "udari" with a damage value picked by facing angle. The int fields gr,
 * a, b and mm act as latches: Update sets them, and the dor and la coroutines clear them. kraja
 * replaces zivot and destroys the object at zero or below.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript113 : MonoBehaviour {

public	 GameObject zivotinja;
public	 float spi = 2.0f;
public	 string ime = "zec";
public	 GameObject orao;
public	 float udalj = 500.0f;
public	 int a;
public	 int b;
public	 Animation anim;
public	 SphereCollider col;
public	 float brz = 46.0f;
public	 float zivot = 15.0f;
public	 Transform tar;
public	 float udarudalj = 89.0f;
public	 int c;
public	 int gr;
public	 float vrem = 4.0f;
public	 float angle;
public	 int mm;
public	 string run = "run";
public	 string napad = "napad";

/// <summary>
/// Start runs as a coroutine: the references are fetched at once, so Update can use orao from the
/// first frame. Only after 35 seconds is zivotinja activated and the tag switched to "Enemy".
/// </summary>
public virtual IEnumerator Start () {
	name  =  ime;
	anim  =  zivotinja.GetComponent<Animation>();
      	col = zivotinja.GetComponent<SphereCollider>();
	orao  = GameObject.FindGameObjectWithTag("avion");
	yield return new WaitForSeconds(35);
	zivotinja.active = true;
	tag="Enemy";
	}


/// <summary>
/// Cycles gr through a timed window: it stays 1 for vrem seconds, becomes 2 for another vrem, then
/// returns to 0. With vrem 4, the rear-chase window opens 4 s after the start of each 8 s cycle.
/// </summary>
public virtual IEnumerator dor () {
	yield return new WaitForSeconds(vrem);
	gr = 2;
	yield return new WaitForSeconds(vrem);
	gr = 0;
}
public virtual void Update () {

	// gr is set to 1 before the coroutine starts, so only one dor runs at a time.
	if(gr == 0)
	{
	gr = 1;
	StartCoroutine(dor());
	}
	
	
	// Off screen, speed is zeroed. On the first such frame (mm 0) the rigidbody turns kinematic
	// and x/z rotation is levelled; later off-screen frames make it non-kinematic again. Coming
	// back into view sets speed to 120 and resets mm, overriding the inspector brz.
	if(!GetComponent<Renderer>().isVisible){
		brz = 0;
		if(mm == 0){
		transform.GetComponent<Rigidbody>().isKinematic = true;
		Vector3 euler = transform.localEulerAngles;
		euler.x = 0;
		transform.localEulerAngles = euler;
		euler = transform.localEulerAngles;
		euler.z = 0;
		transform.localEulerAngles = euler;
		mm = 1;
		}
		
		else
		transform.GetComponent<Rigidbody>().isKinematic = false;
	}
	else{
	brz = 120;
	mm = 0;
	}
	
	
	// Keeps tar directly above this object: its local x and z are zeroed, then its world height is
	// forced to 4900.
	if(tar){
	Vector3 localPos = tar.localPosition;
	localPos.x =  0;
	tar.localPosition = localPos;
	localPos = tar.localPosition;
	localPos.z =  0;
	tar.localPosition = localPos;
	Vector3 pos = tar.position;
	pos.y   =  4900;
	tar.position = pos;
	}
	
	// Moves at half of brz, so on screen (brz 120) that is 60 units per second.
	transform.Translate(0,0, brz * Time.deltaTime / 2);
	
	anim.CrossFade(run);
	anim[run].speed = spi / 2;

	Vector3 direction_vec = orao.transform.position - transform.position;
	Vector3 forward_vec = transform.forward;
	// The angle runs from 0 to 180 degrees between the facing direction and the direction to the
	// plane.
	angle = Vector3.Angle(direction_vec, forward_vec);

	
	// Chases when in range with the plane within 140 degrees of forward. When the plane is further
	// behind, it chases only while gr is 2.
	if((transform.position - orao.transform.position).magnitude < udalj && angle < 140 || (transform.position - orao.transform.position).magnitude < udalj && !(angle < 140) && gr == 2)
		{
		
		var rotation = Quaternion.LookRotation(orao.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation , Time.deltaTime * 2.0f);
		
		// The b latch makes si run only once per object.
		if(b == 0)
		{b = 1;
		si();
		}
		
		anim.CrossFade(napad);
		// The first matching branch sets a, so at most one fires per cooldown. Angle below 25
		// sends 19, and 25 up to 50 sends 9. Above 90 no damage is sent but the cooldown still
		// starts. From 50 to 90 nothing latches, so a hit can come on a later frame.
		if((transform.position - orao.transform.position).magnitude < udarudalj)		
		{
			if(a == 0 && !(angle >= 25)){
			orao.SendMessage("udari",19);
			col.enabled = true;
			a = 1;
			StartCoroutine(la());
			}
			if(a == 0 && !(angle >= 50)){
			orao.SendMessage("udari",9);
			col.enabled = true;
			a = 1;
			StartCoroutine(la());
			}
			if(a == 0 && angle > 90){			
			a = 1;
			StartCoroutine(la());
			}
		}
	
		}
		
		// Within udarudalj + 50 (139 by default) the collider radius shrinks to 0.01, otherwise it
		// is 0.3. Both branches leave the collider disabled.
		if((transform.position - orao.transform.position).magnitude < (udarudalj + 50))
		{
		RigidbodyConstraints constraints = gameObject.GetComponent<Rigidbody>().constraints;
        	constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        	gameObject.GetComponent<Rigidbody>().constraints = constraints;
        	col.enabled = false;
        	col.radius = 0.01f;
        	}
        	else
        	{
        	col.enabled = false;
        	col.radius = 0.3f;
		}
}

/// <summary>
/// Cooldown: after 3 seconds a is cleared so Update can send "udari" again.
/// </summary>
public virtual IEnumerator la () {
	yield return new WaitForSeconds(3);
	a = 0;
	col.enabled = false;
}
public virtual void si () {

}
public virtual void kraj () {
Destroy(gameObject);
}

/// <summary>
/// ziv replaces zivot rather than being subtracted from it. The object is destroyed when the value
/// is 0 or less, after its x/z tilt is levelled.
/// </summary>
public virtual void kraja (float ziv) {

Vector3 euler = transform.localEulerAngles;
euler.z = 0;
transform.localEulerAngles = euler;
euler = transform.localEulerAngles;
euler.x = 0;
transform.localEulerAngles = euler;
zivot = ziv;
if(zivot <= 0)
Destroy(gameObject);
}
}
