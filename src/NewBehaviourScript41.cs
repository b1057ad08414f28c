/*
 * Every frame, if an object tagged avion exists, this object rotates to face it; otherwise its
 * rotation stays unchanged.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript41 : MonoBehaviour
{

public NewBehaviourScript41()
{
}

public void  Start (){
}

public void  Update (){
	Transform tacka = null;
	if(GameObject.FindGameObjectWithTag("avion")){
	 tacka = GameObject.FindGameObjectWithTag("avion").transform;
	}
	if(tacka){
	transform.LookAt(tacka);
	}
}

public void  Main (){
}

}
