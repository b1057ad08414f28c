/*
 * Spins a spawner and instantiates the lovi prefab while the avion-tagged object is near and fewer
 * than broj Enemy-tagged objects exist. The saved regija picks the first prefab. Once imebroj is
 * at or below the level read from lov, spawns alternate between loviplac and lovirate. Each spawn
 * sets a to 1 until re clears it. After more than sbroj spawns the component disables itself.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript74 : MonoBehaviour
{
     public Transform lovi;
	 public Transform lovibesp;
	 public Transform lovirate;
	 public Transform loviplac;
	
     public int broj = 10;
	 public int sbroj = 5;
      public Transform oro;
     public float udalj = 3100F;
	 public int ud = 2000;
	
	 public int a=0;
	 int b=0;
	
	 public int vre = 12;
	 public float timepocetak;
	 public  int bbr = 0;
	 
	 public float distanc;
	 public  GameObject closest;
	 public int vred = 8;
	 public int imebroj;
	 public int nivo;
	 public GameObject orao;
	 public int gg = 0;
	public virtual void Start () 
	{
		orao = GameObject.FindGameObjectWithTag("avion");
		oro = GameObject.FindGameObjectWithTag("avion").transform;
		
		// Regions 1 and 2 choose fixed prefabs. Above 2, loviplac is used and gg is set, so
		// Update's level check skips the switch. A missing key reads 0 and keeps the inspector
		// value.
		if (PlayerPrefs.GetInt("regija")==1)lovi = lovibesp;
		if (PlayerPrefs.GetInt("regija")==2) lovi=lovirate;
		if (PlayerPrefs.GetInt("regija")>2) 
		{
		 lovi=loviplac;
		 gg=1;
		}
	}
	

	public virtual void Update () 
	{
		if(orao) nivo = orao.GetComponent<lov>().nivo;
	
		// While a is 1, during the cooldown after a spawn, rotation and spawning pause.
		if (a==1) return;
		if (imebroj<=nivo&&gg==0)
		{
		 lovi=loviplac;
		 gg=1;
		}
		if (!lovi) return;
		transform.Rotate(0, 20 * Time.deltaTime, 0);
		var enemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		if(enemies.Length >= broj) return;		
        // distanc ends as the distance to the nearest Enemy. With no enemies it stays Infinity,
        // which passes the later > 400 test.
        float distance = distanc = Mathf.Infinity;
       foreach (var go in enemies) 
        {
            Vector3 diff = go.transform.position - transform.position;
            float curDistance = diff.magnitude;
            if (curDistance < distance) 
            {
                closest = go;
                distance = curDistance;
				distanc = distance;
            }
        }
		
		if (oro)
		if (enemies.Length<broj)
		{
			
			// A spawn needs the player within udalj+ud (5100 with defaults), a clear cooldown, bbr
			// at most sbroj, and no enemy within 400 units.
			if ((transform.position-oro.position).magnitude<udalj+ud&&a==0&&bbr<=sbroj&&distanc>400)
			{

                bbr = 1+bbr;
				a=1;
				StartCoroutine(re());
				Instantiate(lovi,transform.position,transform.rotation);
				
				// Once the level allows it, each spawn flips lovi between loviplac and lovirate.
				if (gg==1&&imebroj<=nivo)
				if (lovi==loviplac)
				{lovi=lovirate;}
				else lovi=loviplac;
			
			}
			
			
		}
		// With sbroj 5, spawns happen at bbr 0 through 5. The sixth spawn makes bbr 6, which
		// disables the component in the same frame.
		if(bbr>sbroj) GetComponent<NewBehaviourScript74>().enabled = false;

		
		
	}										 
	
	public virtual IEnumerator re()
	{
		// Update returns before refreshing distanc while a is 1, so this test sees the value from
		// the spawning frame. With vre 12 the second clear comes 36 s after the spawn.
		yield return new WaitForSeconds(vre);
		if (distanc>400)a=0;
		yield return new WaitForSeconds(2*vre);
		a=0;
		
	}	
	
	public virtual void nivniv()
	{
 // While orao exists, Update overwrites nivo from lov every frame, so this increment lasts only
 // until the next frame.
 nivo = 1+nivo;
 
	}												
       
}
