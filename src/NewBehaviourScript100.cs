/*
 * Names the object and may remove it on start. It also answers "kraj" by destroying itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript100 : MonoBehaviour {
	public string ime="raketa";
	public int a;
	
	public virtual IEnumerator Start () {
		// With a set to 1, two of the three possible rolls remove the object.
		name=ime;
		if(a==1){
		int n =Random.Range(0, 3);
		if(n< 2)Destroy(gameObject);
		}
	// Removed when the saved level is below 4 or when it lies more than 12000 units from the
	// "centar" object. A survivor is tagged "Enemy" one second later.
	if(PlayerPrefs.GetInt("nivoo")<4) Destroy(gameObject);
	GameObject cent =GameObject.FindGameObjectWithTag("centar");
		if((transform.position-cent.transform.position).magnitude>12000) Destroy(gameObject);
	yield return new WaitForSeconds(1);
	tag="Enemy";
	}
	
	public virtual void Update () {
	}
	
	public virtual void kraj () {
		Destroy(gameObject);
			}


	}
