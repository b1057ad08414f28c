/*
 * Spawns skulls at random high positions until their count reaches half the saved level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript109 : MonoBehaviour {
public Transform lobanja;
public int brlob;
public int be;
public int d;
public int nivo;

public virtual void Start () {
	brlob=PlayerPrefs.GetInt("lobanja1");
	nivo=PlayerPrefs.GetInt("nivoo");
	
}

public virtual IEnumerator mula() {
	yield return new WaitForSeconds(3);
	d=0;
	
}

public virtual void Update () {
	// Integer halving: level 7 gives 3, so with one saved skull it spawns two more. d blocks
	// spawning until mula clears it three seconds later.
	if((nivo/2)> (brlob+be) && d==0){
	d=1;
	be++;
	int n1 =Random.Range(-5000, 4000);
	int n2 =Random.Range(-5000, 4000);
	Instantiate(lobanja,new Vector3(n1,3700,n2),transform.rotation);
	StartCoroutine(mula());
	}
}
public virtual void nivniv (int s) { 
}
}
