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
		
		float tmpFlt0 = transform.localPosition.z + 150;
		float tmpFlt = tmpFlt0;
		Vector3 tmpVec29 = transform.localPosition;
		Vector3 tmpVec30 = tmpVec29;
		tmpVec30.z = tmpFlt;
		Vector3 vector3 = tmpVec30;
		tmpVec29 = vector3;
		transform.localPosition = tmpVec29;
	}
	
	public virtual void Update () {
		transform.Translate(0,0,brz*Time.deltaTime);
	}
}
