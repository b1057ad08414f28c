/*
 * Exists only while the saved "zmaj" is 2. Each frame it spawns one oblak at a random point while
 * fewer than broj "oblak" objects exist.
 */
using UnityEngine;

public class NewBehaviourScript128 : MonoBehaviour {
public Transform oblak;
public int broj=2;
	// Use this for initialization
	void Start () {
if(PlayerPrefs.GetInt("zmaj")!=2){Destroy(this.gameObject);}
	}
	
	// Update is called once per frame
	void Update () {
	  // Integer Range excludes the maximum, so x and z span −4200..3999.
	  var xPos = Random.Range(-4200, 4000);
 var zPos = Random.Range(-4200, 4000);
 var YPos = Random.Range(3200, 4000);


GameObject[] clouds = GameObject.FindGameObjectsWithTag("oblak");
 if ((clouds.Length)<broj){
  Instantiate(oblak, new Vector3(xPos,YPos, zPos),
transform.rotation);}
	}
}
