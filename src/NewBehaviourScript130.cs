/*
 * One-time prompt, skipped if "zmajceki" or "vreal" is already saved. After 10 seconds it nearly
 * freezes time and offers two buttons. Both restore time, save "zmajceki" as 1 and remove the
 * prompt. "continiue" saves "zmaj" as 2. "stop" saves 1 and sends "krajc" to each "ava" object and
 * to nebo.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript130 : MonoBehaviour {
public Texture providna;
	// Use this for initialization
	public int a;
	public GUISkin skin;
	public GameObject nebo;
	IEnumerator Start () {
if(PlayerPrefs.GetInt("zmajceki")>0 || PlayerPrefs.GetInt("vreal")>0){Destroy(this.gameObject);}
yield return new WaitForSeconds(10);

	a=1;
	// A timeScale of 0.001 instead of 0 leaves the game almost, not fully, paused.
	Time.timeScale=0.001f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	 void OnGUI(){
GUI.skin=skin;
// Font sizes follow screen height, e.g. 1080 px gives labels 90 and buttons 77.
skin.label.fontSize=Screen.height/12;
skin.button.fontSize=Screen.height/14;

if (a==1){
GUI.DrawTexture( new Rect(0,0,Screen.width,Screen.height),providna );
GUI.Label(new Rect(Screen.width/6,Screen.height/8,4*Screen.width/6,3*Screen.height/4),"Dragons start invasion on this area. Find lightnings and stop them. You can stop or continiue with invasion");





 if (GUI.Button(new Rect(Screen.width/2-Screen.width/4,5*Screen.height/6,Screen.width/4,Screen.height/7),"continiue")) {
Time.timeScale=1;
PlayerPrefs.SetInt("zmajceki", 1);
	Destroy(this.gameObject);
	PlayerPrefs.SetInt("zmaj", 2);
	}
	
	 if (GUI.Button(new Rect(Screen.width/2+Screen.width/6,5*Screen.height/6,Screen.width/4,Screen.height/7),"stop")) {
Time.timeScale=1;
PlayerPrefs.SetInt("zmajceki", 1);
	Destroy(this.gameObject);
	PlayerPrefs.SetInt("zmaj", 1);
	var tt = GameObject.FindGameObjectsWithTag("ava");
for (var i = 0; i < tt.Length; i++){
	tt[i].SendMessage("krajc");
	}
	nebo.SendMessage("krajc");
	
	}
	
	
	
	}
}
}
