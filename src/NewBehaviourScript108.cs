/*
 * Names the skull enemy, then reveals glava and tags it "Enemy" after six seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript108 : MonoBehaviour {
	public GameObject glava;
	public virtual IEnumerator Start () {
		name="lobanja";
		yield return new WaitForSeconds(6);
		tag="Enemy";
		glava.GetComponent<Renderer>().enabled = true;
	}
	
	public virtual void Update () {
	}
	
	public virtual void kraj () {
		Destroy(gameObject);
	}
	
		/// <summary>
		/// kraj1, unlike kraj, adds one to the saved "lobanja1" count, which the skull spawner
		/// reads at its start.
		/// </summary>
		public virtual void kraj1 () {
		Destroy(gameObject);
		PlayerPrefs.SetInt("lobanja1",PlayerPrefs.GetInt("lobanja1")+1);
	}
	}
