/*
 * Applies the saved skin choice "boja" to this renderer's material.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript107 : MonoBehaviour {
	
	public Texture teks;
	public Texture teks1;
	public Texture teks2;
	public Texture teks3;
	public Texture teks4;
	public Renderer rend;
	public Material matice;
	
	
	public virtual void Start () {
	
	rend=GetComponent<Renderer>();
	
	// GetInt returns 0 for a missing key, so a first run stores and uses skin 1.
	if(PlayerPrefs.GetInt("boja")==0)PlayerPrefs.SetInt("boja",1);
	
	int n=PlayerPrefs.GetInt("boja");
	
	if(n==1) rend.material.SetTexture("_MainTex",teks);
	
	// Skins 2 to 5 also lower the material alpha to 0.84 or 0.8; values outside 1 to 6 leave the
	// material unchanged.
	if(n==2) {rend.material.SetTexture("_MainTex",teks1);rend.material.color=new Vector4(1,1,1,0.84f);}

	if(n==3) {rend.material.SetTexture("_MainTex",teks2);rend.material.color=new Vector4(1,1,1,0.8f);}
	
	if(n==4) {rend.material.SetTexture("_MainTex",teks3);rend.material.color=new Vector4(1,1,1,0.8f);}
	
	if(n==5) {rend.material.SetTexture("_MainTex",teks4);rend.material.color=new Vector4(1,1,1,0.8f);}
	
	// Skin 6 replaces the whole material instead of only its texture.
	if(n==6) {rend.material=matice;}
	
	
	}
	
	
	public virtual void Update () {
	}
}
