/*
 * Spins the object about its local z axis at brz degrees per second.
 */
using UnityEngine;

public class NewBehaviourScript25 : MonoBehaviour {

	public float brz=240f;

	void Start () {
	
	}
	
	
	void Update () {

	transform.Rotate(0, 0, brz*Time.deltaTime);
	}
}
