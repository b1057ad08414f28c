using UnityEngine;

public class NewBehaviourScript14 : MonoBehaviour {
public Transform targ;
	// Use this for initialization
	void  Start (){
	}
	
	// Update is called once per frame
	void Update () {
	if (GameObject.FindGameObjectWithTag("Enemy")){
	targ= GameObject.FindGameObjectWithTag("Enemy").transform;

	transform.LookAt(targ);}
	}
	}
