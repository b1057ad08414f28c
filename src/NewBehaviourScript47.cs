/*
 * Once b turns 1 a second after start, Update destroys this object as soon as its renderer is not
 * visible; kraj destroys it at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript47 : MonoBehaviour
{

public int a;
public int b;
public GameObject tenk;

public NewBehaviourScript47()
{
	a=1;
}

public IEnumerator  Start (){
	yield return new WaitForSeconds(1);
	b=1;
}

public void  Update (){
	if(b==1 && !GetComponent<Renderer>().isVisible){
	Destroy (gameObject);
	}
}

public void kraj ()
{
	Destroy (gameObject);
}

public void  Main (){
}

}
