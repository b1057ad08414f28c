/*
 * Applies the texture pair picked by the saved "gnezdotex" index to two materials; both arrays
 * need an entry at that index.
 */
using UnityEngine;

[System.Serializable]
public class bojagnezdo : MonoBehaviour{

    public Material mat;
    public Material mat1;

  public Texture[] tex;
  public Texture[] tex1;


    void Start(){
        int a = PlayerPrefs.GetInt("gnezdotex");
        mat.mainTexture = tex[a];
        mat1.mainTexture = tex1[a];
    }

    void Update() {
        
    }

}
