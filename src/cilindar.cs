/*
 * Keeps this object under the "avion" object by copying its x and z every frame while leaving its
 * own height unchanged.
 */
using UnityEngine;

[System.Serializable]
public class cilindar : MonoBehaviour {

public Transform player;

    void Start(){
player = GameObject.FindGameObjectWithTag("avion").transform;
    }

    void Update() {
        Vector3 pa = transform.position;
        pa.x = player.position.x;
        transform.position = pa;
        Vector3 pb = transform.position;
        pb.z = player.position.z;
        transform.position = pb;
    }
}
