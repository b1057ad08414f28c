/*
 * Flies an enemy aircraft at a constant speed brz, because nothing here changes it. When samolet
 * is true it steers at targ and, once within 30 units of the "cilj" object, damages the player
 * once, enables cam and spawns an effect. When false it circles with random banking and steers
 * toward the object tagged "zero". Start sets altitude and heading, and after 20 seconds sets dd
 * so that Update can return to samolet mode beyond 200 units. The coroutines dr and gr time the
 * turn changes and steering windows.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class avionv1 : MonoBehaviour {
public float brz = 50;
public Transform targ;
public int zivot = 10;
public GameObject dim;
public Transform raspad;
public Transform raspad1;
public Transform player;
public Transform avion;
public float okr = 20;

public int a;
public float damping = 1.2f;

public bool samolet=true;


public bool colider=true;

public int dd=0;

public int kk=0;
public string cilj = "cilj";
private int sam;
private int stu;
public float vis = 25;
public GameObject spawn;
public GameObject cam;
public IEnumerator Start () {



	spawn=GameObject.Find("spawn");
	// Integer Random.Range gives -50 to 49, so the altitude spreads up to 50 units around vis.
	int ho = Random.Range(-50,50);

	Vector3 c = transform.position;

	c.y=vis+ho;

	transform.position=c;

		int srk = Random.Range(-15,15);

	targ = GameObject.Find (cilj).transform;
	player=GameObject.FindGameObjectWithTag("Player").transform;

	Vector3 e = transform.localEulerAngles;

	e.y+=srk;

	transform.localEulerAngles=e;
	yield return new WaitForSeconds(20);
	dd=1;
}

public void Update () {

		// Ignores collisions between this plane and every other Enemy-tagged collider, so
		// OnCollisionEnter fires only for other objects.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("Enemy");
			foreach( GameObject ud in objs ) {
  				if( ud != this.gameObject ) {
     					if( ud.GetComponent<Collider>() )
        					Physics.IgnoreCollision( ud.transform.GetComponent<Collider>(),this.GetComponent<Collider>());
 		 		}
		}
		if (samolet==true)
		{
		
		// brz is never changed in this class, so a plane at the default 50 moves 1 unit in a 0.02
		// s frame.
		transform.Translate(0,0,brz*Time.deltaTime);
Quaternion rot = Quaternion.LookRotation(targ.position - transform.position);
// Steering stops within 28 units, which keeps the plane from orbiting the point once it arrives.
if ((targ.position-transform.position).magnitude>28)
		transform.rotation = Quaternion.Slerp(transform.rotation, rot, 3*Time.deltaTime*damping);

			// stu is set after the first hit, so damage, cam and the effect happen once even if
			// the plane lingers within 30 units.
			if ((targ.position-transform.position).magnitude<30 && cilj=="cilj" && stu==0)
		{
		player.SendMessage("udar",20);
		cam.active=true;
		// Unparenting cam keeps it in place when this plane is later destroyed.
		cam.transform.parent=null;
		Instantiate(raspad1,targ.position-new Vector3(0,60,0),transform.rotation);
		stu=1;
		}
		}
		else
		{
		transform.Translate(0,0,brz*Time.deltaTime);

		Vector3 m = avion.localEulerAngles;

		m.z=Mathf.Lerp(avion.localEulerAngles.z,-okr,Time.deltaTime);

		avion.localEulerAngles=m;

		transform.Rotate(0,okr*Time.deltaTime,0);

		// From here on, targ stays the "zero" object, including for the samolet check at the end
		// of Update.
		targ = GameObject.FindGameObjectWithTag("zero").transform;

if ((targ.position-transform.position).magnitude>1000)
	{
	Quaternion rot1 = Quaternion.LookRotation(targ.position - transform.position);
  	transform.rotation = Quaternion.Slerp(transform.rotation, rot1, Time.deltaTime*damping);
		}

// kk is 0 for the first 3 seconds of each gr run, so close steering happens only in those windows
// and at half damping.
if ((targ.position-transform.position).magnitude<=500 && kk==0)
	{
	Quaternion rot2 = Quaternion.LookRotation(targ.position - transform.position);
  	transform.rotation = Quaternion.Slerp(transform.rotation, rot2, Time.deltaTime*damping/2);
		}
		
		}

// a stays 1 until dr finishes its 1 to 8 second wait, so only one dr and gr pair runs at a time.
if (a==0)
	{
StartCoroutine(dr());
a=1;
StartCoroutine(gr());
	}

if ((targ.position-transform.position).magnitude>=200)
{
if (dd==1)
samolet=true;
}



}

public IEnumerator gr() 
{
kk=0;
yield return new WaitForSeconds(3);
kk=1;
}

public void udar(int riba)
{
zivot-=riba;
// The default zivot of 10 is already below 18, so the smoke shows from the first hit.
if (zivot<=18)
dim.active=true;
// zivot + riba is the health before this hit, so the death branch runs only on the hit that
// crosses zero.
if (zivot<=0 && zivot+riba>0)
{
Destroy(gameObject);
Instantiate(raspad,transform.position,transform.rotation);
player.SendMessage("brojac",1);
GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
spawn.SendMessage("pogodak",1);
}
}

public IEnumerator dr() 
{
float ti = Random.Range(1f,8f);
yield return new WaitForSeconds(ti);
a=0;
okr = Random.Range(-40f,40f);
}

public void OnCollisionEnter () {
// colider can be cleared to stop collisions from destroying the plane.
if (colider==true)
{
Destroy(gameObject);
Instantiate(raspad1,transform.position,transform.rotation);	
spawn.SendMessage("pogodak",1);
player.SendMessage("brojac",1);
}
}
}
