/*
 * Enables this object's collider start seconds after it starts. promena moves the object to layer
 * 9 and promena1 moves it to layer 8.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript8 : MonoBehaviour
{
       public  float radijus = 38;
    
     public int a= 0;
    
     public float start = 4F;
  

	public virtual IEnumerator Start () 
	{
		yield return new WaitForSeconds(start);
		gameObject.GetComponent<Collider>().enabled=true;
	}
	

	public virtual void Update () 
	{
	}
	
	public virtual void promena ()
	{
		gameObject.layer = 9;
	}	
	public virtual void promena1 ()
	{
		gameObject.layer = 8;
	}

}
