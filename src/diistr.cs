/*
 * On start, puts the "avion" object's ciljanji into chase mode. Once that object comes within 5000
 * units, this object destroys itself and sets c back to 0.
 */
using UnityEngine;

[System.Serializable]
public class diistr : MonoBehaviour {

public Transform lay;
public Texture2D kart;
public int sca = 5;
    void Start(){
        lay = GameObject.FindGameObjectWithTag("avion").transform;
        lay.GetComponent<ciljanji>().c = 1;

    }

    void Update() {
        if((lay.position - transform.position).magnitude < 5000){
            Destroy(gameObject);
            lay.GetComponent<ciljanji>().c = 0;
        }
                float er1 = kart.GetPixel((int)(20 * transform.position.x / 10000), (int)(20 * transform.position.x / 10000)).a; er1 = 1- er1;

    }
}
