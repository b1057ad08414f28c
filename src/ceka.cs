/*
 * Shows a waiting screen with game time almost frozen until two objects tagged avion exist, then
 * restores normal speed. Update spawns one networked prot object and counts those objects, kokor
 * unfreezes time, and OnGUI draws waiting textures or, after a timeout, a stop screen with a quit
 * button.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class ceka : MonoBehaviour {

	public Texture tex, texpre;
	public float vr;
	public int a;
	public float timili,ranvre;
	public int dd;
	public GameObject prot,konect;
	public Transform[] nosaci,brodovi;
	public int rank=1;
	public Transform pozicija;
	public GameObject spawn, mokro, spawbot;
	public int asa,stop;
	public Texture texstop;
	public Texture texb;
	public GUISkin skin;
	public int b;

	
	public IEnumerator Start () {
		Handheld.StartActivityIndicator();
		Time.timeScale=0.0001f;
		rank=PlayerPrefs.GetInt("rank");
		vr=Time.time;
		ranvre=UnityEngine.Random.Range(0.004f,0.0055f);
		yield return null;

		Time.timeScale=0.0001f;
		vr=Time.time;
		if(asa<10)asa=2;



	}
	
	public void Update () {
		int d,h;
		// Setting asa to 15 makes this spawn run once; Start resets asa to 2 only when it is below
		// 10.
		if(Network.connections.Length>0)if(asa==0 || asa==2){asa=15;d=UnityEngine.Random.Range(-1000,7000);h=UnityEngine.Random.Range(-7000,6000);
			GameObject k=(GameObject)Network.Instantiate(prot,new Vector3(d,3000,h),transform.rotation,3); k.transform.LookAt(transform);}
		GameObject[] m=GameObject.FindGameObjectsWithTag("avion");
		// At time scale 0.0001, 0.0039 game seconds is about 39 real seconds.
		if(m.Length<2 && a!=3 && vr+0.0039f<Time.time && asa==2){
			
			stop=1;}
		if(m.Length<2)Time.timeScale=0.0001f;
		if(m.Length==2 && a!=3)
		{ StartCoroutine(kokor()); Handheld.StopActivityIndicator();a=3;}

	}

	public IEnumerator kokor (){
		b=1;
		// Time is still scaled by 0.0001 here, so this waits about four real seconds while texb is
		// shown.
		yield return new WaitForSeconds(0.0004f);
		Handheld.StopActivityIndicator();
		Time.timeScale=1;b=2;}

		void OnGUI () {
		GUI.skin=skin;
		skin.button.fontSize=Screen.height/12;
		if(stop==0){if(a==0)GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height),tex);
		if(a==1)GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height),texpre);
		if(b==1)GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height),texb);}
		if(stop==1 && a!=3){

			GUI.DrawTexture(new Rect(0,0,Screen.width/2,Screen.height),texstop);
			if(GUI.Button(new Rect(4*Screen.width/5,8*Screen.height/9,Screen.width/6,Screen.height/10),"QUIT")){Handheld.StartActivityIndicator();
				Application.LoadLevel("oro pocetak");}}}
}
