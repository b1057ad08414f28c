/*
 * Destroys its game object vreme seconds after start, 8 by default; Update is empty.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript3 : MonoBehaviour {
	public float vreme=8;

	// Use this for initialization
	 IEnumerator Start () {
	
		yield return new WaitForSeconds(vreme);
	Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
