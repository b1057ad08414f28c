/*
 * Each frame, spins brod 20 degrees per second about z and moves this object down 5 units per
 * second. Start enables eks2 after 0.6 s when a is 1, and stops both smoke emitters 3 s later. It
 * destroys this object 4 s after that, 7.6 s in total.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript46 : MonoBehaviour
{

public GameObject smok;
public GameObject smok1;
public Transform brod;
public GameObject eks2;
public int a;

public NewBehaviourScript46()
{
}

public IEnumerator  Start (){
	yield return new WaitForSeconds(0.6f);
	if(a==1){
	eks2.active=true;
	}
	yield return new WaitForSeconds(3);
	smok.GetComponent<ParticleEmitter>().minEmission=0;
	smok.GetComponent<ParticleEmitter>().maxEmission=0;
	smok1.GetComponent<ParticleEmitter>().minEmission=0;
	smok1.GetComponent<ParticleEmitter>().maxEmission=0;
	yield return new WaitForSeconds(4);
	Destroy(gameObject);
}

public void  Update (){
	brod.Rotate(0, 0, 20 * Time.deltaTime);
	transform.Translate(0, -5 * Time.deltaTime, 0);
}

public void  Main (){
}

}
