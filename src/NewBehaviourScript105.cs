/*
 * Counts objects tagged nep every physics step into broj and points one meta marker at each.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript105 : MonoBehaviour {
	public string nep="amerika";
	public GameObject[] meta;
	public int broj;
	
	public virtual void Start () {
	}
	
	public virtual void FixedUpdate () {
	GameObject[] t = GameObject.FindGameObjectsWithTag(nep);
	broj=t.Length;
	
	if(meta.Length>0){
	int i = 0;
	// Marker i is turned on and aimed at tagged object i; the markers past the count are off.
	for (int j = t.Length; j < meta.Length; j++) meta[j].active=false;
	for (; i < t.Length && i < meta.Length; i++) {
	
	
	if(t.Length==0){
	meta[0].active=false;
	meta[1].active=false;
	meta[2].active=false;
	meta[3].active=false;
	meta[4].active=false;
	meta[5].active=false;
	meta[6].active=false;
	meta[7].active=false;
	meta[8].active=false;
	meta[9].active=false;
	}
	meta[i].active=true;
	
	
	meta[i].transform.LookAt(t[i].transform);
	
	}
	}
	}
}
