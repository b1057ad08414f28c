/*
 * Spawns a random enemy prefab from lovina at spaw, using roto's rotation, when fewer than 12
 * Enemy-tagged objects exist, the x tilt is under 10 and a forward ray finds nothing in mask.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawwn : MonoBehaviour {

	public Transform[] lovina;
	public Transform spaw;
	public int a;
	public int lo;
	public LayerMask mask;
	public Transform roto;

	public virtual void  Start ()
	{
	}
	public virtual void  Update (){
		// Integer Random.Range excludes 6, so lo is 0 to 5 and lovina needs at least six entries.
		lo = Random.Range(0, 6);	

		if (a == 0){
			
			RaycastHit hit;
			GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
			Ray fwd = new Ray (transform.position, transform.forward);
			
			if (enemies.Length < 12)
			if (transform.eulerAngles.x < 10)
			if (!Physics.Raycast(fwd, out hit, 3500, mask.value)){
			
			// a = 1 blocks spawning until ka resets it 45 seconds later.
			a = 1;
			StartCoroutine(ka());
			Instantiate(lovina[lo], spaw.position, roto.rotation);
			
			
			
			
			
			}
		
		}
		
	
	
	}
	
	public virtual IEnumerator  ka (){

		yield return new  WaitForSeconds (45);
		a = 0;}
	
}
