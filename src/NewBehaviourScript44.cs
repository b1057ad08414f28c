/*
 * While a collider stays in this trigger, cev aims at it if it has a rigidbody (a = 1); otherwise
 * cev's local rotation resets to zero (a = 2).
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript44 : MonoBehaviour
{

public Transform cev;
public int a;

public NewBehaviourScript44()
{
}

public void  Start (){
}

public void  Update (){
}

public void  OnTriggerStay ( Collider other ){
	if(other.GetComponent<Rigidbody>()){
	a=1;
	cev.LookAt(other.transform);
	}
	if(!other.GetComponent<Rigidbody>()){
	a=2;
	cev.localEulerAngles=new Vector3(0,0,0);
	}
}

public void  Main (){
}

}
