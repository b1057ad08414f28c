/*
 * Controls weather and lighting each frame: kis shows the rain objects, sne the snow objects, and
 * a fades the skybox blend and cylinder emission toward overcast (a is 1) or clear targets. While
 * zmaj is 2 the sky tint, emission and ground colour drift toward a darker reddish look; krajc
 * sets zmaj to 1, which reapplies the Start values every frame.
 */
using UnityEngine;
[System.Serializable]
public class kisa : MonoBehaviour
{
public GameObject sneg;
public GameObject sneg1;
public int a;

public float oblak=1.0f;

public GameObject cilindar;

public GameObject tle;

public float d=0.6f;
public int sne;
public int kis;
public GameObject avk;
public GameObject kisa1;
public Renderer rend;
public Renderer rend1;
public int zmaj;
public float ka=0.7f;
public float ka1=0.7f;
private float rb = 0.96f;
    private float gb = 0.96f;
    private float bb = 0.96f;
  
public void Start () {
// GetInt returns 0 for a missing key, so zmaj starts at 2 unless already stored as 1 or more.
if(PlayerPrefs.GetInt("zmaj")<1)PlayerPrefs.SetInt("zmaj",2);
rend=cilindar.GetComponent<Renderer>();
rend1=tle.GetComponent<Renderer>();
zmaj=PlayerPrefs.GetInt("zmaj");
rend1.material.SetColor( "_Color", new Vector4(1,1,1,1));
RenderSettings.skybox.SetColor( "_Tint",new Vector4(0.7f,0.7f,0.7f,0.7f));
RenderSettings.skybox.SetFloat( "_SkyBlend", oblak);
rend.material.SetColor( "_Emission", new Vector4(d,d,d,d));


}
public void Update () {
if(kis==1){avk.active=true;
kisa1.active=true;}
else{avk.active=false;
kisa1.active=false;}

if(sne==1){
sneg.active=true;
sneg1.active=true;}
else{sneg.active=false;
sneg1.active=false;}
   if(a==1){
    // Lerp by 0.3*deltaTime moves a small share of the remaining gap each frame; at 60 fps oblak
    // goes from 1 to 0.995 on the first frame.
    oblak=Mathf.Lerp(oblak,0,0.3f*Time.deltaTime);


    RenderSettings.skybox.SetFloat( "_SkyBlend", oblak);
    d=Mathf.Lerp(d,0.1f,0.3f*Time.deltaTime);
    rend.material.SetColor( "_Emission", new Vector4(d,d,d,d));
   
}
if( a==0){
  oblak=Mathf.Lerp(oblak,1,0.3f*Time.deltaTime);
        
   
    RenderSettings.skybox.SetFloat( "_SkyBlend", oblak);
     d=Mathf.Lerp(d,0.44f,0.3f*Time.deltaTime);
     rend.material.SetColor( "_Emission", new Vector4(d,d,d,d));
     
    }
 if(zmaj==2){
 ka=Mathf.Lerp(ka,0.2f,0.3f*Time.deltaTime);
    ka1=Mathf.Lerp(ka1,0.4f,0.3f*Time.deltaTime);
    rb=Mathf.Lerp(rb,0.6f,0.3f*Time.deltaTime);
    gb=Mathf.Lerp(gb,0.5f,0.3f*Time.deltaTime);
    bb=Mathf.Lerp(bb,0.4f,0.3f*Time.deltaTime);
    // This runs after the a-based update in the same frame, so the cylinder shows ka values while
    // zmaj is 2.
    rend.material.SetColor( "_Emission", new Vector4(ka1,ka,ka,ka));
    RenderSettings.skybox.SetColor( "_Tint",new Vector4(ka1,ka,ka,ka));
    rend1.material.SetColor( "_Color", new Vector4(rb,gb,bb,1));
    }
    if(zmaj==1)
    {
   rend1.material.SetColor( "_Color", new Vector4(1,1,1,1));
RenderSettings.skybox.SetColor( "_Tint",new Vector4(0.7f,0.7f,0.7f,0.7f));
RenderSettings.skybox.SetFloat( "_SkyBlend", oblak);
rend.material.SetColor( "_Emission", new Vector4(d,d,d,d));
    }
}
public void krajc()
{
zmaj=1;
}
}
