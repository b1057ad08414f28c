/*
 * Moves the object forward at brz units per second, then removes it two seconds after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript1 : MonoBehaviour {
	
	public float brz=200;
	
	public virtual IEnumerator Start () {
		// Destroy only takes effect at the end of the frame, so the local z shift of 150 below
		// still runs on this object.
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
		
		Vector3 localPosition = transform.localPosition;
		localPosition.z = transform.localPosition.z + 150;
		transform.localPosition = localPosition;
	}
	
	public virtual void Update () {
		transform.Translate(0,0,brz*Time.deltaTime);
	}
}
