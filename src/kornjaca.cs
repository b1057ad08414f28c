/*
 * Spawns one copy of avl near this object once niv reaches nivo and no object named ime has
 * existed for vreme seconds. A spawn moves b from 1 to 3, then after a second to 2; only lo sets
 * it back to 1.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class kornjaca : MonoBehaviour
{
public Transform avl;
public int a;
public int b;
public int nivo=14;
public int vreme=140;
public string ime="kornjaca";
public float time;
public int niv=41;
public int ranx;
public int ranz;
public GameObject orao;

// Use this for initialization
public void Start () {
orao=GameObject.FindGameObjectWithTag("avion");
	niv=PlayerPrefs.GetInt("nivoo");
	a=Random.Range(a+10, a+140);
}
// Update is called once per frame
public void Update () {
if(orao.GetComponent<lov>())niv=orao.GetComponent<lov>().nivo;
 if(GameObject.Find(ime))time=Time.time;
 if(Time.time>time+vreme && niv>=nivo)b=1;
 if(b==1)
 {
// Offsets are integers from -ranx to ranx-1 and -ranz to ranz-1.
Vector3 d =new Vector3(transform.position.x+Random.Range(-ranx, ranx),transform.position.y,transform.position.z+Random.Range(-ranz, ranz));

Instantiate (avl, d, transform.rotation);

 b=3;
 StartCoroutine(go());
}
}
public IEnumerator lo(){
yield return new WaitForSeconds (1);
if(b==2){
yield return new WaitForSeconds(vreme);
b=1;
}
}
public IEnumerator go(){
yield return new WaitForSeconds (1);
b=2;

}
}
