/*
 * Picks the creature animation from its local yaw.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript10 : MonoBehaviour {
	public Animation anim;
	
	public NewBehaviourScript10() {
	}

	public virtual void Start () {
	anim = GetComponent<Animation>();
	}
	
	public virtual void Update () {
	// localEulerAngles runs from 0 to 360, so a small left turn that reads as 340 also plays
	// "let".
	if(transform.localEulerAngles.y>20) anim.CrossFade("let");
	else anim.CrossFade("idle");

	}
}
