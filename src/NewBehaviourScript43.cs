/*
 * Keeps bullet's collider from colliding with this one, and each physics step pushes any rigidbody
 * inside this trigger upward with force 20.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript43 : MonoBehaviour
{

public Transform bullet;

public NewBehaviourScript43()
{
}

public void  Start (){
	Physics.IgnoreCollision (bullet.GetComponent<Collider>() ,GetComponent<Collider>());
}

public void  Update (){
}

public void  OnTriggerStay ( Collider other ){
	if(other.attachedRigidbody){
		other.attachedRigidbody.AddForce(Vector3.up * 20);
	}
}

public void  Main (){
}

}
