/*
 * Steps the material through texture pairings and fades between them with "_Blend". promena raises
 * b and assigns one texture set to _MainTex/_Detail and another to _Texture2/_Detail1. Update
 * eases _Blend toward 0 when a is 1, or toward 1 when a is 0 or 2. Some steps also write "zima"
 * and message trava.
 */
using UnityEngine;

[System.Serializable]
public class goddoba : MonoBehaviour {


public float d = 1;
public int a;
public int b;

public Texture tex;
public Renderer rend;
public Texture texpro;
public Texture texprod;
public Texture texlet;
public Texture texletd;
public Texture texzim;
public Texture texzimd;
public GameObject trava;
    void Start(){
        PlayerPrefs.SetInt("zima", 1);
        rend = GetComponent<Renderer>();
        if(gameObject.name == "Mesh_003")
        rend.material.renderQueue = 2950;

        RenderSettings.skybox.SetColor("_Tint",new Vector4(0.7f,0.7f,0.7f,0.7f));
        rend.material.SetTexture("_MainTex", texlet);
        rend.material.SetTexture("_Texture2", texpro);
        rend.material.SetTexture("_Detail", texletd);
        rend.material.SetTexture("_Detail1", texprod);

    // Above 14, b becomes 1, so the next promena call moves to step 2.
    if(PlayerPrefs.GetInt("nivoo") > 14
    ){ b = 1; a = 1;
    }
    if(PlayerPrefs.GetInt("nivoo") > 21
    ){ b = 4; a = 1;
    // Above 21, b is set to 4, and promena(1) then moves it to step 5 straight away, which also
    // messages trava.
    promena(1);}
    }

    void Update() {
        if(a == 1){
        // Easing at 0.07 per second, d drops from 1 to about 0.5 in 10 seconds.
        d = Mathf.Lerp(d, 0, 0.07f * Time.deltaTime);
        rend.material.SetFloat("_Blend", d);
        }
        // Any a other than 0, 1 or 2 freezes d where it is.
        if(a == 0 || a == 2){
        d =Mathf.Lerp(d, 1, 0.07f * Time.deltaTime);
        rend.material.SetFloat("_Blend", d);
        }
    }

    public virtual void promena(int ka){
        a = ka;
        b++;
    // Steps 1 to 4 change nothing when rend is missing; steps 5 to 7 use rend without that check.
    if(b == 1){
    if(rend){
        rend.material.SetTexture("_MainTex", texlet);
        rend.material.SetTexture("_Texture2", texpro);
        rend.material.SetTexture("_Detail", texletd);
        rend.material.SetTexture("_Detail1", texprod);}
    }
    // Steps 2 and 5 set "zima" to 2, and steps 3 and 6 set it to 1.
    if(b == 2){
        if(rend){
            PlayerPrefs.SetInt("zima", 2);
        rend.material.SetTexture("_MainTex", texlet);
        rend.material.SetTexture("_Texture2", texzim);
        rend.material.SetTexture("_Detail", texletd);
        rend.material.SetTexture("_Detail1", texzimd);}
    }
    if(b == 3){
        if(rend){
            PlayerPrefs.SetInt("zima", 1);
        rend.material.SetTexture("_MainTex", texpro);
        rend.material.SetTexture("_Texture2", texzim);
        rend.material.SetTexture("_Detail", texprod);
        rend.material.SetTexture("_Detail1", texzimd);}
    }
    if(b == 4){
        if(rend){
        rend.material.SetTexture("_MainTex", texpro);
        rend.material.SetTexture("_Texture2", texlet);
        rend.material.SetTexture("_Detail", texprod);
        rend.material.SetTexture("_Detail1", texletd);}
    }
    if(b == 5){
            PlayerPrefs.SetInt("zima", 2);
        rend.material.SetTexture("_MainTex", texzim);
        rend.material.SetTexture("_Texture2", texlet);
        rend.material.SetTexture("_Detail", texzimd);
        rend.material.SetTexture("_Detail1", texletd);
        trava.SendMessage("trava", 1);
    }
    if(b == 6){
            PlayerPrefs.SetInt("zima", 1);
        rend.material.SetTexture("_MainTex", texzim);
        rend.material.SetTexture("_Texture2", texpro);
        rend.material.SetTexture("_Detail", texzimd);
        rend.material.SetTexture("_Detail1", texprod);
        trava.SendMessage("trava", 0);
    }
        // Step 7 repeats the layout of step 1. A b above 7 matches no step, so the textures stay
        // as they are.
        if(b == 7){
        rend.material.SetTexture("_MainTex", texlet);
        rend.material.SetTexture("_Texture2", texpro);
        rend.material.SetTexture("_Detail", texletd);
        rend.material.SetTexture("_Detail1", texprod);
    }
    }
}
