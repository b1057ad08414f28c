/*
 * Start and Update are both empty, so this behaviour does nothing.
 */
using UnityEngine;

public class NewBehaviourScript24 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
