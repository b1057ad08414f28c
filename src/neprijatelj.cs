/*
 * An enemy gun that, while the player is closer than udalj, fires once every frek seconds. Each
 * shot spawns pucanj at the gun and a gran object 300 units above the player. Field a blocks new
 * shots, and the granate coroutine clears it. The first time the player comes closer than
 * udaljkraj, the player is sent udar with 20 and eksp is spawned at the player, once only because
 * cc stays 1.
 */
using UnityEngine;
using System.Collections;

public class neprijatelj : MonoBehaviour {
	 public int a;
	 public Transform gran;
	 public Transform pucanj;
	 public Transform eksp;
	 public float udalj;
	 public float preciz;
	 public Transform plejer;
	  public float frek;
	  public float udaljkraj;
	  public float ud;
	  public int cc;
	  public neprijatelj(){
		udalj=800;preciz=50;frek=1;udaljkraj=420;ud=20;
	}
	void Start() {
		plejer=GameObject.FindWithTag("Player").transform;
	}
	void Update(){
	ud=(transform.position-plejer.position).magnitude;
	if(a==0){
		if(((transform.position-plejer.position).magnitude)<udalj){
		a=1;
		StartCoroutine("granate");
		// The spread grows with distance. With preciz 50 and ud 800, the offset is drawn from -150
		// to 150.
		float ran=Random.Range(-preciz-ud/8,preciz+ud/8);
		Instantiate(pucanj , this.transform.position , this.transform.rotation);
		Transform guT =Instantiate(gran,plejer.position,gran.rotation);
		Vector3 v3P = guT.position;
    		v3P.y = 300;
    		guT.position = v3P;
     // The same random offset is added to both x and z, so shots land off target only beyond
     // udaljkraj.
     if(ud>udaljkraj){
    	
    		v3P = guT.position;
    		v3P.z = guT.position.z+ran;
    		guT.position = v3P;
    		v3P = guT.position;
    		v3P.x = guT.position.x+ran;
    		guT.position = v3P;
    		}
    		}}
	if(ud<udaljkraj&&cc==0){
		cc=1;
		plejer.SendMessage("udar",20);
		Instantiate(eksp,plejer.position,gran.rotation);
	}
	}
	public IEnumerator granate(){
		yield return new WaitForSeconds(frek);
		a=0;
	}
}
