/*
 * Story screen with a typewriter effect. Start chooses the intro or the congratulation text from
 * the stored nivo, and one second later sets us. Update then reveals one more character each time
 * b is clear, playing a sound and pausing o seconds through ro. Update also pulses every tacke
 * object's scale between 0.01 and 0.2 as dg flips a. OnGUI shows the text with play and rate
 * buttons.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript45 : MonoBehaviour
{

public GameObject[] tacke;
public int a=0;
public string prica;
public GUISkin skin;
public string gg;
/// <summary>
/// 1 while a character's pause runs; ro clears it.
/// </summary>
public int b=0;
public float o;
public int ac=0;
public int uspeh;
public int us=0;
public int duz;
public Texture2D tex;

public NewBehaviourScript45()
{
}

public IEnumerator  Start (){
	if(PlayerPrefs.GetInt("uspeh")==0){
		PlayerPrefs.SetInt("uspeh",1);
	}
	uspeh=PlayerPrefs.GetInt("uspeh");
	int nivo;
	nivo=PlayerPrefs.GetInt("nivo");
	// nivo 0 to 15 shows the defence intro and activates the first tacke object; 16 and above get
	// the congratulation text.
	if(nivo<16)
	{
		tacke[0].active=true;
		prica=" Britain is seriously threatened by the forces of Nazi Germany. We need your help to defend it!!! ";
	}
	if(nivo>15)
	prica=" Congradulations! You've successfully defended Britain against the forces of Nazi Germany. Britain is safe, but there will be a lot more to come. Please support us by rating if you want to keep up the fight, with a lot of new weapons and enemies, more scenes and exciting missions! ";
	duz=prica.Length;
	yield return new WaitForSeconds(1);
	us=1;
	var link ="http://images.example/mladezi/"+"ww2"+".jpg";
 		var www = new WWW(link);
        yield return www;
        if (string.IsNullOrEmpty(www.error))  {   
  			 tex= www.texture;
 		}
 		yield return null;
}

public void  Update (){
	if(b==0 && ac<duz && us==1){
		ac=ac+1;
		// Remove keeps only the first ac characters: with ac = 3, gg holds the first three.
		gg=prica.Remove(ac,duz-ac);
		b=1;
		StartCoroutine (ro());
		GetComponent<AudioSource>().Play();
		// o, the wait that ro uses, is drawn between 0.04 and 0.17 seconds.
		o=Random.Range(0.04f,0.17f);
	}
	foreach (GameObject ud in tacke){
	if(a==0){
		// The lerp factor is 4 * deltaTime: at 0.02 s a 0.2 scale moves 8% toward 0.01, reaching
		// 0.1848.
		ud.transform.localScale=new Vector3(Mathf.Lerp(ud.transform.localScale.x,0.01f,4 * Time.deltaTime),ud.transform.localScale.y,ud.transform.localScale.z);
		ud.transform.localScale=new Vector3(ud.transform.localScale.x,Mathf.Lerp(ud.transform.localScale.y,0.01f,4 * Time.deltaTime),ud.transform.localScale.z);
		ud.transform.localScale=new Vector3(ud.transform.localScale.x,ud.transform.localScale.y,Mathf.Lerp(ud.transform.localScale.z,0.01f,4 * Time.deltaTime));
		StartCoroutine(dg());
	}
	if(a==1){
		ud.transform.localScale=new Vector3(Mathf.Lerp(ud.transform.localScale.x,0.2f,4 * Time.deltaTime),ud.transform.localScale.y,ud.transform.localScale.z);
		ud.transform.localScale=new Vector3(ud.transform.localScale.x,Mathf.Lerp(ud.transform.localScale.y,0.2f,4 * Time.deltaTime),ud.transform.localScale.z);
		ud.transform.localScale=new Vector3(ud.transform.localScale.x,ud.transform.localScale.y,Mathf.Lerp(ud.transform.localScale.z,0.2f,4 * Time.deltaTime));
		StartCoroutine(dg());
		}
	}
}

public IEnumerator  dg (){
	if(a==0){
		yield return new WaitForSeconds(0.2f);
		a=1;
	}
	if(a==1){
		yield return new WaitForSeconds(0.2f);
		a=0;
	} 
}


public IEnumerator  ro (){
	yield return new WaitForSeconds(o);
	b=0;
	GetComponent<AudioSource>().Stop();
}

public void  OnGUI (){
	GUI.skin = skin;
	skin.label.fontSize=Screen.height/18;
	GUI.Label(new Rect(Screen.width/10,Screen.height/3,8*Screen.width/10,Screen.height/2),gg);
	if (GUI.Button (new Rect(7*Screen.width/9,6*Screen.height/9,Screen.width/6,Screen.width/6), "play")){
	Application.LoadLevel("pocetak1");
	// nivo 16 makes the next Start show the congratulation text, since it is above 15.
	PlayerPrefs.SetInt("nivo",16);
}if (GUI.Button (new Rect(4*Screen.width/9,6*Screen.height/9,Screen.width/6,Screen.width/6), "rate")){
 	Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ww2");
   }
    }
  

public void  Main (){
}

}
