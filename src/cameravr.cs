/*
 * Sets up a side-by-side stereo view when "vreal" is 1. This camera takes half the width, cam is
 * enabled, and follow and cam are offset by razmak in opposite x directions. Otherwise cam is
 * disabled and this camera fills the width. Start does this only when "multip" is 0; vivi applies
 * the same layout on demand.
 */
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
            Vector3 fp = follow.localPosition;
            // With razmak at 0.5, follow sits at x -0.5 and cam at +0.5, one unit apart.
            fp.x = -razmak;
            follow.localPosition = fp;
        cam.active = true;
        Vector3 cp = cam.transform.localPosition;
        cp.x = razmak;
        cam.transform.localPosition = cp;
        Rect r = GetComponent<Camera>().rect;
        // Only the width changes and rect.x is kept, so from x 0 this camera covers the left half.
        r.width = 0.5f;
        GetComponent<Camera>().rect = r;
        }
        else {
            cam.active = false;
        Rect r = GetComponent<Camera>().rect;
        r.width = 1;
        GetComponent<Camera>().rect = r;
        Vector3 fp = follow.localPosition;
        fp.x = 0;
        follow.localPosition = fp;
        }
        }
    }

    /// <summary>
    /// vivi uses vr and follow as cached in Start, so a later change to the saved "vreal" is not
    /// picked up here.
    /// </summary>
    public virtual void vivi(){
        if(vr == 1){
            Vector3 fp = follow.localPosition;
            fp.x = -razmak;
            follow.localPosition = fp;
        cam.active = true;
        Vector3 cp = cam.transform.localPosition;
        cp.x = razmak;
        cam.transform.localPosition = cp;
        Rect r = GetComponent<Camera>().rect;
        r.width = 0.5f;
        GetComponent<Camera>().rect = r;
        }
        else {
            cam.active = false;
        Rect r = GetComponent<Camera>().rect;
        r.width = 1;
        GetComponent<Camera>().rect = r;
        Vector3 fp = follow.localPosition;
        fp.x = 0;
        follow.localPosition = fp;
        }
    }

    void Update(){

    }

}
