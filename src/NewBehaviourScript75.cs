/*
 * Keeps a creature idle and still until the avion-tagged object comes within udalj. It then plays
 * animi at speed 3, pitches for 2 seconds and moves forward at brzz per second. A 300-unit forward
 * raycast yaws it at 40 degrees per second while something is ahead, and tar's height stays pinned
 * at 4900. Start needs objects tagged avion and an assigned ptica.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript75 : MonoBehaviour
{
      public  float brz = 140;
       public float brzz = 140;
       public Transform tar;
       public float prom = 14F;
      public int a=0;
	   public float pro;
       void Update()
    {
      
  	     // gam is 1 only while fam runs. With rot 20 the pitch change totals about 40 degrees.
  	     if (gam==1) transform.Rotate((-rot) * Time.deltaTime,0,0);
	
      
	   
	 // ga is never reset to 0 here, so after the first approach the creature keeps moving at brzz.
	 if (ga==0) {anim.CrossFade("idle");brz=0;}
	   else { anim.CrossFade(animi); anim[animi].speed = 3; brz=brzz;}
	  RaycastHit hit;
		Ray ray = new Ray(transform.position,transform.forward);
		var distance = 300;
		
 // Each frame with a hit starts another okr. Each okr sets ge back to 0 two seconds after it
 // started.
 if (Physics.Raycast(ray,out hit,distance))
		{
			ge=1;
			StartCoroutine(okr());
			
		}
		if (ge==1) transform.Rotate(0,40 * Time.deltaTime,0);
		
		
		 // a stays 1 until fa ends, so a new prom in -30..30 is drawn every 3 to 12 seconds. pro
		 // moves toward it once per draw, not every frame.
		 if (a==0)
		 {
		a=1;
		prom=UnityEngine.Random.Range(-30F,30F);
		StartCoroutine(fa());
		pro = Mathf.Lerp(pro, prom,0.5f*Time.deltaTime);
		 }
		   if (oro)
		 {
		mag=(oro.position-transform.position).magnitude;
            if((oro.position-transform.position).magnitude<udalj)
			{
			if (ga==0)
			{
			// This runs only on the frame ga first becomes 1, and it cuts pro to a tenth.
			pro=pro/10;
			ga=1;
			StartCoroutine(fam());
			}
			}
		 }
		
		
		
		
		
      transform.Translate(0, 0,brz * Time.deltaTime);
	// Only tar's height is forced. Its x and z stay as they were.
	tar.position= new Vector3(tar.position.x,4900,tar.position.z);
		
	

    }
	  public Animation anim;
	   public GameObject centar;
	  public string ime = "ptica";
       public float udalj = 70F;
		 public float udaljc = 5000;
		 
		 public  string animi = "let";
		 public int ga = 0;
		 	 public int gam = 0;
		 	 	public int rot = 20;
		 public int ge = 0;
	public virtual IEnumerator fam()
		{
				gam=1;
			yield return new WaitForSeconds(2);
			gam=0;
		}
		public virtual IEnumerator okr()
		{
				
			yield return new WaitForSeconds(2);
			ge=0;
		}
	public virtual IEnumerator fa()
		{
			float delay = UnityEngine.Random.Range(3F,12F);
			yield return new WaitForSeconds(delay);
			a=0;
		}
	public virtual void Start () 
	{
		gameObject.name=ime;
		centar = GameObject.FindGameObjectWithTag("centar");
		// The Animation comes from the assigned ptica object, not from this one.
		anim = this.ptica.GetComponent<Animation>();
		// If no object carries the avion tag, the lookup returns null and reading .transform
		// throws.
		oro = GameObject.FindGameObjectWithTag("avion").transform;
		oro1 = GameObject.FindGameObjectWithTag("avion");
		orobrz = (NewBehaviourScript22)oro1.GetComponent(typeof(NewBehaviourScript22));
	}
	public Transform oro;
	public GameObject oro1;
	NewBehaviourScript22 orobrz;
	public GameObject ptica;
	public float animbrz = 2;
	public float mag;

	
	
	public virtual void kraj()
	{
	Destroy (gameObject);
	}												

}
