/*
 * Floats this object upward while spinning for vrem seconds, spins in place for vrem1 seconds,
 * then stops.
 */
using UnityEngine;
using System.Collections;

public class poskok : MonoBehaviour {
	
	public int a;
	public float pos=12;
	public float rot=23;
	public float vrem=1;
	public float vrem1=2;
	
	IEnumerator Start () {
		
		yield return new WaitForSeconds(vrem);
		a=1;
		yield return new WaitForSeconds(vrem1);
		a=2;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(a==0)
		{
		// With the defaults the object rises 12 units and turns 23 degrees per second.
		transform.Translate(0, pos*Time.deltaTime, 0);
		transform.Rotate(0, 0, rot*Time.deltaTime);
		}
		
		if(a==1)
		transform.Rotate(0, 0, rot*Time.deltaTime);
	}
}
