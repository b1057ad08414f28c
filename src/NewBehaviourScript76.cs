/*
 * Runs an animal forward at half brz. When the avion object is within udalj and not too far above
 * it, the animal turns toward it and plays napad. At close range it briefly enables a collider.
 * Start reveals the model and tags it Enemy after 4 seconds. Each call to kraj subtracts ziv from
 * zivot and destroys the object at zero.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript76 : MonoBehaviour
{
      public  float spi = 2;
      public string ime = "zec";
      public GameObject orao;
      public float udalj = 500;
	  public int a=0;
	  public int b=0;
	  public Animation anim;
     
   public float brz = 46f;
   public Collider col;
 public GameObject zivotinja;
     public virtual IEnumerator Start()
     {
		 gameObject.name=ime;
		 anim = zivotinja.GetComponent<Animation>();
		 col = zivotinja.GetComponent<Collider>();
		 orao = GameObject.FindGameObjectWithTag("avion");
		  // Until this wait ends, the object keeps its scene tag, so searches for Enemy-tagged
		  // objects miss it.
		  yield return new WaitForSeconds(4);
		  zivotinja.active=true;
		  tag = "Enemy";
	 }
	 public int zivot = 15;
	 public int ziv = 15;
	
	 public Transform tar;

    void Update()
    {
		if (tar)
		{
	  
	  // Centres tar horizontally under this object, then pins its world height at 4900.
	  tar.localPosition = new Vector3(0,tar.localPosition.y,0);
	   tar.position = new Vector3(tar.position.x,4900,tar.position.z);
		}
      // The default brz of 46 gives 23 units per second.
      transform.Translate(0, 0,brz * Time.deltaTime/2);  
	  
	  anim.CrossFade("run"); 
	  anim["run"].speed = spi/2;
	   if ((transform.position-orao.transform.position).magnitude<udalj)
		{
			// Height test example: with the player 200 units away, the player must be less than
			// 140 units higher than the animal.
			if ((1.4f*(transform.position-orao.transform.position).magnitude)/2>orao.transform.position.y-transform.position.y)
			{
		 var rot = Quaternion.LookRotation(orao.transform.position-transform.position);
		  transform.rotation = Quaternion.Slerp(transform.rotation,rot,Time.deltaTime*2);
		  // b stops si from restarting while it runs.
		  if (b==0)
		  {
		  b=1;
		  StartCoroutine(si());
		  }
		  anim.CrossFade("napad");  
		 // Within 50 units, col is enabled for 1 second. a blocks another enable until la resets
		 // it.
		 if ((transform.position-orao.transform.position).magnitude<50&&a==0) { col.enabled=true; a=1; StartCoroutine(la()); }
		}
		}
       
    }
	
	
	public virtual IEnumerator la()
	{
	yield return new WaitForSeconds(1);
		a=0;
		col.enabled=false;
		
	}
	public virtual IEnumerator si()
	{
	 // For 2.3 seconds the object sits on layer 8 with tag tle, then returns to layer 16 and
	 // Enemy.
	 gameObject.layer = 8;
	 gameObject.tag = "tle";
	 yield return new WaitForSeconds(2.3F);
	 gameObject.layer = 16;
	 gameObject.tag = "Enemy";
	 b=0;
	}
	
	public virtual void kraj()
	{
		// With both at 15, a single call destroys the object.
		zivot = zivot-ziv;
		if(zivot<=0)Destroy(gameObject);
	}
	
}
