/*
 * Each frame it copies the yaw and the x and z position of "top", keeping its own height, pitch
 * and roll.
 */
using UnityEngine;

public class NewBehaviourScript16 : MonoBehaviour {
public Transform top;
	// Use this for initialization
	void  Start (){
	top = GameObject.FindGameObjectWithTag("top").transform;
	}
	// Update is called once per frame
	void Update () {
	// Looking "top" up every frame follows a replacement once the old one is gone.
	if (GameObject.FindGameObjectWithTag("top")){
	top = GameObject.FindGameObjectWithTag("top").transform;
	
Vector3 angles=transform.eulerAngles;
angles.y=top.eulerAngles.y;
transform.eulerAngles=angles;
Vector3 pos=transform.position;
pos.x=top.position.x;
transform.position=pos;
pos=transform.position;
pos.z=top.position.z;
transform.position=pos;}
	}
	}
