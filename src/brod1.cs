/*
 * Keeps a value zivot that udar lowers and OnGUI draws as a bar. When zivot reaches zero, Update
 * ends the round. brojac adds points to pogodak.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class brod1 : MonoBehaviour{

public float zivot = 100;
public Transform ekek;
public GameObject vatra;
public Texture tex;
public GUISkin s1;
public Texture brod;
public int pogodak;
public Texture krst;
public int a;
public int kraj;
public GameObject joiokr;
public int eksploz;
int ni;
public int gui;

    void Start(){
        ni = PlayerPrefs.GetInt("nivo");
    }


 public virtual void brojac(int poen){
    pogodak += poen;
 }


    void Update(){
        // At zero or below, time slows to a tenth. The "kraj" message and the "medalja" increment
        // happen once, guarded by kraj, and zivot is clamped to 0 so the bar width never goes
        // negative.
        if(zivot > 0){} else{
        Time.timeScale = 0.1f;
        if(kraj == 0){
        GameObject.Find("spawn").SendMessage("kraj");
        PlayerPrefs.SetInt("medalja", PlayerPrefs.GetInt("medalja") + 1);
        kraj = 1;
        }zivot = 0;
        }

    }


    /// <summary>
    /// Turns vatra on and subtracts am. When eksploz is 0, it spawns ekek at the first three "eko"
    /// objects, 0.2 s and then 0.4 s apart.
    /// </summary>
    public virtual IEnumerator udar (int am){
GameObject[] ge = null;
if(GameObject.FindGameObjectWithTag("eko"))
ge = GameObject.FindGameObjectsWithTag("eko");
        vatra.active = true;
        zivot -= am;
        if(eksploz == 0){
            Instantiate(ekek, ge[0].transform.position, ekek.rotation);
            yield return new WaitForSeconds(0.2f);
            Instantiate(ekek, ge[1].transform.position, ekek.rotation);
            yield return new WaitForSeconds(0.4f);
            Instantiate(ekek, ge[2].transform.position, ekek.rotation);
        }
    }

 public virtual void OnGUI() {
     if(gui == 0){
GUI.skin = s1;
        // Bar width is zivot percent of the screen width, starting a fifth of the way in: zivot 50
        // on a 1000 px screen gives 500 px.
        GUI.DrawTexture(new Rect((Screen.width / 5),(Screen.height * 17 / 20),zivot * Screen.width / 100,(Screen.height /50 )),tex);
        // A square icon, height/15 on a side, sits just left of the bar and is raised by
        // height/35.
        GUI.DrawTexture(new Rect(Screen.width / 5 - Screen.height / 15, Screen.height * 17 / 20 - Screen.height / 35, Screen.height / 15, Screen.height / 15), krst);
     }
    }

    public virtual IEnumerator ff(){
        // WaitForSeconds uses scaled time, so with timeScale at 0.1 this 0.6 s wait lasts about 6
        // real seconds.
        yield return new WaitForSeconds (.6f);
        if(ni < 16)
            Application.LoadLevel("pocetak");
		if(ni > 15)
			Application.LoadLevel("pocetak");
    }
}
