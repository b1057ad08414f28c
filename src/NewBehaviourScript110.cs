/*
 * Names the object and removes it on start depending on saved level, distance and the "stopavio"
 * flag. A survivor becomes an enemy later.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript110 : MonoBehaviour {
	public string ime="raketa";
	public int a;
	public GameObject orao;
	public int nivo;
	public GameObject rake;
	public int mult;
	
	public virtual void Start () {
		name=ime;
		nivo=PlayerPrefs.GetInt("nivoo");
		mult=PlayerPrefs.GetInt("multip");
		
		if(a==1){
		int n =Random.Range(0, 3);
		// Two of the three rolls remove it when a is 1. It is also removed below level 4, beyond
		// 12000 units from "centar", or when "stopavio" is 1.
		if(n< 2) Destroy(gameObject);
		}
	if(nivo< 4) Destroy(gameObject);
	GameObject cent =GameObject.FindGameObjectWithTag("centar");
		if((transform.position-cent.transform.position).magnitude>12000) Destroy(gameObject);
		
		 if(PlayerPrefs.GetInt("stopavio")==1)  Destroy(gameObject);
		
		
		 
	}
	
	public virtual void Update () {
	// Only when "multip" is 0 does it follow the live level from orao's lov. Above level 4 it
	// activates rake and tags itself "Enemy".
	if(mult==0){
	nivo=((lov)orao.GetComponent(typeof(lov))).nivo;
	if(nivo>4){
	rake.active=true;
	tag="Enemy";
	}
	}
	
	}
	
	public virtual void kraj () {
		Destroy(gameObject);
			}


	}
