using UnityEngine;

[System.Serializable]
public class cameravr : MonoBehaviour {

public GameObject cam;
public Transform follow;
public int vr;
public int mul;

public float razmak = 0.5f;
  
    void Start(){
        mul = PlayerPrefs.GetInt("multip");
        vr = PlayerPrefs.GetInt("vreal");
        follow = GameObject.FindGameObjectWithTag("follow").transform;
        if(mul == 0){
        if(vr == 1){
            var a = -razmak;
            Vector3 fp = follow.localPosition;
            fp.x = a;
            follow.localPosition = fp;
        cam.active = true;
        var b = razmak;
        Vector3 cp = cam.transform.localPosition;
        cp.x = b;
        cam.transform.localPosition = cp;
        var c = 0.5f;
        Rect r = GetComponent<Camera>().rect;
        r.width = c;
        GetComponent<Camera>().rect = r;
        }
        else {
            cam.active = false;
            int c = 1;
        Rect r = GetComponent<Camera>().rect;
        r.width = c;
        GetComponent<Camera>().rect = r;
        int a = 0;
        Vector3 fp = follow.localPosition;
        fp.x = a;
        follow.localPosition = fp;
        }
        }
    }

    public virtual void vivi(){
        if(vr == 1){
            var a = -razmak;
            Vector3 fp = follow.localPosition;
            fp.x = a;
            follow.localPosition = fp;
        cam.active = true;
        var b = razmak;
        Vector3 cp = cam.transform.localPosition;
        cp.x = b;
        cam.transform.localPosition = cp;
        var c = 0.5f;
        Rect r = GetComponent<Camera>().rect;
        r.width = c;
        GetComponent<Camera>().rect = r;
        }
        else {
            cam.active = false;
            int c = 1;
        Rect r = GetComponent<Camera>().rect;
        r.width = c;
        GetComponent<Camera>().rect = r;
        int a = 0;
        Vector3 fp = follow.localPosition;
        fp.x = a;
        follow.localPosition = fp;
        }
    }

    void Update(){

    }

}
