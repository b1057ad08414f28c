/*
 * After 0.2 seconds, Star sets this object's local scale to fixed x and y values with sca as z,
 * and moves it to x -0.29, y -0.485.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript35 : MonoBehaviour
{

public float sca=1f;

public NewBehaviourScript35()
{
	sca = 1;
}

public IEnumerator  Star (){
	yield return new WaitForSeconds (0.2f);
	transform.localScale = new Vector3(0.00085f,0.0007f,sca);
	transform.position = new Vector3(-0.29f, transform.position.y, transform.position.z);
	transform.position = new Vector3(transform.position.x, -0.485f, transform.position.z);
}

public void  Update (){
}

public void  Main (){
}

}
