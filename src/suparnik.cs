/*
 * A flying opponent driven by a: 0 circles while climbing toward vis, 1 chases orao and hits it on
 * contact, 3 marks it beaten, and 4 flies straight until destroyed. Coroutines return it from
 * patrol to chase after random delays. kraja and kraj force state 3. OnGUI shows a bonus label
 * while b is 1.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class suparnik : MonoBehaviour {

	
		public Transform  orao;
		public GameObject ja;
		
		public int a; // Status 0 - patrolira 1 - juri
		
		public float  tim = 30f;
		public int  raz = 20;
		
		public int  zivot = 20;
		public int vis = 1800;
		
		
		public float angle = 40f;
		public int b;
		
		public GUISkin skin;
		
		
		
		public virtual IEnumerator  Start (){
		
		int ga = Random.Range(20,40);
		// The first chase starts 20 to 39 seconds in, because the integer range excludes 40, and
		// only if it is still patrolling.
		yield return new WaitForSeconds(ga);
		
		if (a == 0) a = 1;
		
		}
		
		public virtual void  Update (){
		
		
		
		
		
		if (a == 0){
		
		transform.Translate(0,0,180 * Time.deltaTime);
		transform.Rotate(0,10*Time.deltaTime,0);
		
		   Vector3 p = transform.position;
		   p.y = Mathf.Lerp(transform.position.y, vis, 0.2f * Time.deltaTime);
		   transform.position = p; 
		   
			// tim keeps the last patrol time, so a chase ends 20 seconds after patrolling stopped.
			tim = Time.time;
		
		}
		
		if (a == 1){
		
		if (tim +20 < Time.time){
		a = 0;
			StartCoroutine(gogo());
		}

		transform.LookAt(orao);

		Vector3 ts = transform.position;
		// Each axis lerps with factor 0.2*deltaTime and closes about 0.33% of the gap per frame at
		// 60 fps.
		ts.x = Mathf.Lerp(transform.position.x, orao.position.x, 0.2f * Time.deltaTime);
		transform.position = ts; 
		
		Vector3 s = transform.position;
		s.y = Mathf.Lerp(transform.position.y, orao.position.y, 0.2f * Time.deltaTime);
		transform.position = s; 
		
		Vector3 r = transform.position;
		r.z = Mathf.Lerp(transform.position.z, orao.position.z, 0.2f * Time.deltaTime);
		transform.position = r; 
		
		if ((transform.position - orao.position).magnitude < raz){
		
		a = 0;
		// Within raz units it sends udari with 5 to orao, then patrols until gogo's 7 to 27 second
		// delay.
		orao.SendMessage("udari",5);
		
			StartCoroutine(gogo());
		}
		
		}
		
		if (a == 4)
		transform.Translate(0,0,280 * Time.deltaTime);
		

	

		
		if (a == 3){
		// State 3 lasts one frame: it becomes 4, so the retag and lo start only once.
		a = 4;
		tag = "voda";
		StartCoroutine(lo());
		
		}
		}
		
		

		
		public virtual IEnumerator  lo (){
		b = 1;
		// b is 1 for 2.5 s, which shows the label, and the object lives 17 s more.
		yield return new WaitForSeconds(2.5f);
		
		b = 2;
		
		yield return new WaitForSeconds(17);
		Destroy(gameObject);
		}
		
		public virtual IEnumerator  gogo (){
		int ruma = Random.Range(7,28);
		yield return new WaitForSeconds(ruma);
		if (a == 0) a = 1;
		
		
		} 
		
		
		
		public virtual void kraja (float ziv){
		zivot = zivot-5;
		zivot = (int)ziv;
		// zivot ends equal to ziv, so only a ziv of 0 or less beats it.
		if (zivot <= 0)
		a = 3;
		}
		
		public virtual void  kraj (){
		
		a = 3;
	
	
	
	}
	
	public virtual void  OnGUI (){
		GUI.skin = skin;
	skin.label.fontSize = Screen.height / 10;
		
		if (b == 1)
		GUI.Label (new Rect ((Screen.width / 2 / 4), (Screen.height/ 3), Screen.width/4, Screen.height), "GOOD JOB!!!    +200");
		
	
	}
	
}
