/*
 * Flies a shell forward that slows down and pitches over for nes seconds, then removes it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript102 : MonoBehaviour {
	public float brz;
	public float rot;
	public float nes;
	
	public NewBehaviourScript102() {
	brz=500;
	rot=20;
	nes=6;
	}
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(nes);
		Destroy(gameObject);
	}
	
	public virtual void Update () {
	// Both the pitch rate and the speed decay by 3*deltaTime each frame.
	rot=Mathf.Lerp(rot,0,3*Time.deltaTime);
	transform.Translate(0,0,brz*Time.deltaTime);
	transform.Rotate(rot*Time.deltaTime,0,0);
	// Snapping below 20 to zero stops the endless approach that the Lerp alone would give.
	if(brz<20)brz=0;
	brz=Mathf.Lerp(brz,0,3*Time.deltaTime);
	}
	}
