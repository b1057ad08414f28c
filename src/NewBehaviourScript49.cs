/*
 * After 1.8 seconds, activates tenk and retags this object as Enemy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript49 : MonoBehaviour
{

public GameObject tenk;

public NewBehaviourScript49()
{
}

public IEnumerator  Start (){
	yield return new WaitForSeconds(1.8f);
	this.tenk.active=true;
	gameObject.tag="Enemy";
}

public void  Update (){
}

public void  Main (){
}

}
