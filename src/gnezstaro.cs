/*
 * Runs once per save: with "novac" above 1 and "gnegne" below 2 it sets "gnezdasce" to 3 and
 * "gnezdasce3" to 1. Marking "gnegne" as 3 stops it from repeating.
 */
using UnityEngine;

[System.Serializable]
public class gnezstaro : MonoBehaviour {

    void Start(){
        if(PlayerPrefs.GetInt("novac") > 1 && PlayerPrefs.GetInt("gnegne") < 2){ 
            PlayerPrefs.SetInt("gnezdasce", 3);
        PlayerPrefs.SetInt("gnezdasce3", 1);
        }
PlayerPrefs.SetInt("gnegne", 3);

    }

    void Update() {
        
    }
}
