using UnityEngine;

public class NewBehaviourScript17 : MonoBehaviour {

	// Use this for initialization
	void Start () {
gameObject.active=false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
