/*
 * Region-selection menu: OnGUI draws a test button and five region buttons. An unlocked region
 * shows the activity indicator, and gj loads its scene two seconds later. A locked region shows a
 * Lock label that mo hides after one second. Start seeds PlayerPrefs and downloads an image into
 * tex for bb.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript40 : MonoBehaviour
{

public Transform[] tacke;
public int a=0;
public string prica;
public GUISkin skin;
public string gg;
public int b=0;
public float o;
public int ac=0;
public int uspeh;
public int us=0;
public int duz;
public Texture2D tex;
public int ni=0;
public int oho;
public int cc=0;
public int tack=0;
/// <summary>
/// Region i (1 to 4) is unlocked only when regija &gt; i; Britain (0) is always open.
/// </summary>
public int regija=0;
public int loc;
public NewBehaviourScript40()
{
}

public IEnumerator  Start (){
	// Writing 5 and reading it back makes regija 5, so all four region checks pass.
	PlayerPrefs.SetInt("regija",5);
	regija=PlayerPrefs.GetInt("regija");
	PlayerPrefs.SetInt("besplatno",1);
	// GetInt returns 0 for a missing key, so on a first run uspeh is stored as 1.
	if(PlayerPrefs.GetInt("uspeh")==0){
		PlayerPrefs.SetInt("uspeh",1);
	}
	uspeh=PlayerPrefs.GetInt("uspeh");
	ni=PlayerPrefs.GetInt("nivo");
	prica=" Britain is seriously threatened by the forces of Nazi Germany. We need your help to defend it!!! ";
	duz=prica.Length;
	yield return new WaitForSeconds(1);
	us=1;
	var link ="http://images.example/mladezi/"+"ww2"+".jpg";
 		var www = new WWW(link);
        yield return www;
        // On a download error tex stays null, and bb then leaves the material unchanged.
        if (string.IsNullOrEmpty(www.error))  {   
  			 tex= www.texture;
 		}
 		yield return null;
}

public IEnumerator  bb (){
	yield return new WaitForSeconds(0.9f);
	Handheld.StartActivityIndicator();
	if(tex){
		GetComponent<Renderer>().material.mainTexture = tex;
	}
	yield return new WaitForSeconds(0.1f);
	Application.LoadLevel("pocetak");
}

public void  Update (){
	}



/// <summary>
/// Starting at 0, a becomes 1 after 0.2 s and, since the second check then passes, returns to 0
/// after another 0.2 s.
/// </summary>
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
	// Integer font sizes follow screen height: at 1080 pixels labels get 360 and buttons 54.
	skin.label.fontSize=Screen.height/3;
	skin.button.fontSize=Screen.height/20;
	if (GUI.Button (new Rect(10f,1.5f*Screen.height/5,Screen.width/6.4f,Screen.width/6.4f), "prob")){
	Application.LoadLevel("engleskaavion1");
}if(loc==1){
	GUI.Label(new Rect(Screen.width/10,Screen.height/3,8*Screen.width/10,Screen.height/2),"Lock");
}if (GUI.Button (new Rect(10f,3.5f*Screen.height/5,Screen.width/6.4f,Screen.width/6.4f), "Britain")){
  	Handheld.StartActivityIndicator();
	tack=0;
	StartCoroutine (gj());
}if (GUI.Button (new Rect(10+Screen.width/5.5f,3.5f*Screen.height/5,Screen.width/6.4f,Screen.width/6.4f), "Africa")){
	if(regija>1){
  	Handheld.StartActivityIndicator();
	tack=1;
	StartCoroutine (gj());
	}else{
	loc=1;
	StartCoroutine (mo());
	}
}if (GUI.Button (new Rect(10+2*Screen.width/5.5f,3.5f*Screen.height/5,Screen.width/6.4f,Screen.width/6.4f), "Rusia")){
	if(regija>2){
  	Handheld.StartActivityIndicator();
	tack=2;
	StartCoroutine (gj());
	}else{
	loc=1;
	StartCoroutine (mo());
	}
}if (GUI.Button (new Rect(10+3*Screen.width/5.5f,3.5f*Screen.height/5,Screen.width/6.4f,Screen.width/6.4f), "Normandy")){
		if(regija>3){
  	Handheld.StartActivityIndicator();
	tack=3;
	StartCoroutine (gj());
	}else{
	loc=1;
	StartCoroutine (mo());
	}
}if (GUI.Button (new Rect(10+4*Screen.width/5.5f,3.5f*Screen.height/5,Screen.width/6.4f,Screen.width/6.4f), "Pacific")){
	if(regija>4){
  	Handheld.StartActivityIndicator();
	tack=4;
	StartCoroutine (gj());
	}else{
	loc=1;
	StartCoroutine (mo());
	}
    }
}
  

/// <summary>
/// tack 0 loads pocetak, and 1 to 4 load pocetak1 to pocetak4.
/// </summary>
public IEnumerator  gj (){
	yield return new WaitForSeconds(2);
	if(tack==0){
	Application.LoadLevel("pocetak");
	} 
	
	if(tack==1){
	Application.LoadLevel("pocetak1");
	}
	if(tack==2){
	Application.LoadLevel("pocetak2");
	}
	if(tack==3){
	Application.LoadLevel("pocetak3");
	}
	if(tack==4){
	Application.LoadLevel("pocetak4");
	}
	
}

/// <summary>
/// Resetting loc hides the Lock label drawn in OnGUI.
/// </summary>
public IEnumerator  mo (){
	yield return new WaitForSeconds(1);
	loc=0;
}

public void  Main (){
}

}
