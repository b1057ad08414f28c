using UnityEngine;

[System.Serializable]
public class cilindar : MonoBehaviour {

public Transform player;

    void Start(){
player = GameObject.FindGameObjectWithTag("avion").transform;
    }

    void Update() {
        var a = player.position.x;
        Vector3 pa = transform.position;
        pa.x = a;
        transform.position = pa;
        var b = player.position.z;
        Vector3 pb = transform.position;
        pb.z = b;
        transform.position = pb;
    }
}
