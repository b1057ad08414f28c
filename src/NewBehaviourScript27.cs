/*
 * Each frame finds the object tagged Player and slerps toward facing it, covering about
 * deltaTime*damping of the remaining turn.
 */
using UnityEngine;

public class NewBehaviourScript27 : MonoBehaviour {

	public float damping = 2;

	void Start () {

	} 

	void Update () {
	Transform playerT = GameObject.FindGameObjectWithTag("Player").transform;
	Quaternion look = Quaternion.LookRotation(playerT.position - transform.position);
	transform.rotation = Quaternion.Slerp(transform.rotation, look, Time.deltaTime*damping);
	}
}
