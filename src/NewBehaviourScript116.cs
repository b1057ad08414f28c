/*
 * Flies a bird forward every frame and yaws away from obstacles found by a forward raycast. When
 * the object tagged "avion" comes within udalj, it speeds up and turns toward the transform tagged
 * bran, and it is destroyed within 40 units of it. ge and a are latches set in Update and cleared
 * by the okr and fa coroutines.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript116 : MonoBehaviour {

public	 float brz = 140.0f;
public	 float brzz = 140.0f;
public	 int brz1 = 220;
public	 Transform tar;
public	 float prom = 14.0f;
public	 int a;
public	 float pro;
public	 Transform oro;
public	 GameObject oro1;
public	 GameObject ptica;
public	 float animbrz = 2.0f;
public	 float mag;
public	 float udalj = 70.0f;
public	 float udaljc = 5000.0f;
public	 string ime = "ptica";
public	 int ge;
public	 float angle;
public	 Transform brana;
public	 string bran = "brana";
public	 GameObject kor;
public	 int okrr;
public	 LayerMask mask;
public	 Animation anim;
public	 GameObject centar;
public	 int roto = 40;
public	 float diss = 1.0f;
public	 float diss1 = 1.0f;

/// <summary>
/// If the "zima" preference is 2, the object is queued for destruction. Otherwise, after 6 s, kor
/// is activated and the tag becomes "Enemy".
/// </summary>
public virtual IEnumerator Start () {
	if(PlayerPrefs.GetInt("zima") == 2)
        Destroy(gameObject);
	brana = GameObject.FindGameObjectWithTag(bran).transform;
	name = ime;
	
	centar = GameObject.FindGameObjectWithTag("centar");
	if(GameObject.FindGameObjectWithTag("avion"))
	{
	oro = GameObject.FindGameObjectWithTag("avion").transform;
	oro1 = GameObject.FindGameObjectWithTag("avion");
	}
	    	yield return new WaitForSeconds(6);
	    	kor.active = true;
		tag="Enemy";
	}



public virtual void Update () {

RaycastHit hit;

var ray = new Ray(transform.position, transform.forward);

// Raycasts up to 300 units against mask. If the hit came closer than flying straight on would
// bring it, the turn leads toward the obstacle and roto flips sign, reversing the turn direction. Each hit sets ge and starts an okr, so yawing (40 degrees
// per second at the default) continues until some okr clears ge two seconds later.
if(Physics.Raycast(ray, out hit, 300, mask.value))
{
diss = hit.distance;

if(diss < diss1 - brz * Time.deltaTime)
	roto = -roto;

diss1 = hit.distance;

ge = 1;
StartCoroutine(okr());
}

// When okrr is 1, the bird turns toward brana every frame, on top of any other turning.
if(okrr == 1)
{
var rotation1 = Quaternion.LookRotation(brana.position - transform.position);
	    	transform.rotation = Quaternion.Slerp(transform.rotation, rotation1 , 1.5f * Time.deltaTime);
}

if(ge == 1)
transform.Rotate(0, roto * Time.deltaTime,0);



// Every 3 to 12 s a new random prom in -30..30 is picked. pro eases toward it only on that one
// frame.
if(a == 0)
{
	a = 1;
	prom = Random.Range (-30f,30f);
	StartCoroutine(fa());
	pro = Mathf.Lerp(pro, prom, 0.5f * Time.deltaTime);
}

if (oro){
	mag = (oro.position - transform.position).magnitude;
	Vector3 direction_vec = oro.position - transform.position;
	Vector3 forward_vec = transform.forward;
	angle = Vector3.Angle(direction_vec, forward_vec);
	
	// Flees when the plane is within udalj (70) and not within 5 degrees of straight behind. The
	// turn toward brana is skipped while ge is set.
	if((oro.position - transform.position).magnitude < udalj && !(angle >= 175))
		{
		brz = brz1;
		
		var rotation = Quaternion.LookRotation(brana.position - transform.position);
		if(ge != 1)
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation , 1.5f * Time.deltaTime);
		
		if((transform.position - brana.position).magnitude < 40)		
			ro();		
		}
	}
	else
	{
	// Speed resets to brzz only when no plane was found. With a plane present but out of range,
	// brz keeps its last value, for example 220 after a flee.
	brz = brzz;
	}
	
	transform.Translate(0,0,brz * Time.deltaTime);
	
        // Pins tar at world height 4900 every frame.
        Vector3 tarPos = tar.position;
        tarPos.y   =  4900;
        tar.position = tarPos;
}

public virtual IEnumerator okr () {
yield return new WaitForSeconds(2);
ge = 0;
}

public virtual IEnumerator fa () {
var delay = Random.Range (3f,12f);
yield return new WaitForSeconds(delay);
	a = 0;
}
public virtual void ro () {
Destroy(gameObject);
}
public virtual void kraj () {
Destroy(gameObject);
}
}
