/*
 * Four seconds after start, Start sets a to 1 and takes one step toward zero on the material alpha
 * and on both particle energies. Update then keeps fading the alpha every frame while a is 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript4 : MonoBehaviour
{

public int a;

public NewBehaviourScript4()
{
}

public IEnumerator  Start (){
	yield return new WaitForSeconds(4);
	a=1;
	var color= transform.GetComponent<Renderer>().material.color;
	color.a = Mathf.Lerp(transform.GetComponent<Renderer>().material.color.a, 0, Time.deltaTime);
	transform.GetComponent<Renderer>().material.color=color;
	GetComponent<ParticleEmitter>().minEnergy=Mathf.Lerp(GetComponent<ParticleEmitter>().minEnergy,0 , Time.deltaTime);
	GetComponent<ParticleEmitter>().maxEnergy=Mathf.Lerp(GetComponent<ParticleEmitter>().maxEnergy,0 , Time.deltaTime);
}

public void  Update (){
	if(a==1){
	var color= transform.GetComponent<Renderer>().material.color;
	// Each step moves alpha a deltaTime fraction of the way to 0: at 0.02 s, 1.0 becomes 0.98.
	color.a = Mathf.Lerp(transform.GetComponent<Renderer>().material.color.a, 0, Time.deltaTime);
	transform.GetComponent<Renderer>().material.color=color;
	}
}

public void  Main (){
}

}
