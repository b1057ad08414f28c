/*
 * Moves the rigidbody forward each frame at brz, which eases toward a target brz1 set by pitch,
 * brzina and lovi. c picks the mode: 0 is flying with the projector on, 1 drifts toward "gnezdo",
 * and 2 brakes, levels pitch and roll, and hides the projector. Awake restores the saved pose
 * unless mama is nonzero, and Start adds an upgrade bonus to brzina. zemlja, zemlj1 and let switch
 * modes; hvat and nehvat toggle lovi.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class kx : MonoBehaviour
{
    public float brz = 180;
    public float brz1 = 220;
    public int c;
    public Rigidbody rb;
    public GameObject gnezdo;
    public int lovi;
    public float brzina = 180;
    public int mama;
    public GameObject projector;

    void Awake(){
        if(mama == 0){
        // Each axis goes through a copy because position and localEulerAngles return structs.
        // Missing keys read as 0, which puts the object at the origin with no rotation.
        Vector3 p1 = transform.position;
        p1.x = PlayerPrefs.GetFloat("pozicijax");
        transform.position = p1;
        Vector3 p2 = transform.position;
        p2.y = PlayerPrefs.GetFloat("pozicijay");
        transform.position = p2;
        Vector3 p3 = transform.position;
        p3.z = PlayerPrefs.GetFloat("pozicijaz");
        transform.position = p3;

        Vector3 r1 = transform.localEulerAngles;
        r1.x = PlayerPrefs.GetFloat("rotacijax");
        transform.localEulerAngles = r1;
        Vector3 r2 = transform.localEulerAngles;
        r2.y = PlayerPrefs.GetFloat("rotacijay");
        transform.localEulerAngles = r2;
        Vector3 r3 = transform.localEulerAngles;
        r3.z = PlayerPrefs.GetFloat("rotacijaz");
        transform.localEulerAngles = r3;
        }
    }

void Start(){
    // boja 1 to 5 picks which upgrade key to use, and each level adds 30: boja 2 with "brzina12"
    // at 3 gives 180 + 90 = 270. Any other boja leaves brzina unchanged.
    int i = PlayerPrefs.GetInt("boja");     
    if(i == 1)
        brzina += 30 * PlayerPrefs.GetInt("brzina1");
    if(i == 2)
        brzina += 30 * PlayerPrefs.GetInt("brzina12");
    if(i == 3)
        brzina += 30 * PlayerPrefs.GetInt("brzina13");
    if(i == 4)
        brzina += 30 * PlayerPrefs.GetInt("brzina14");
    if(i == 5)
        brzina += 30 * PlayerPrefs.GetInt("brzina15");

    rb = GetComponent<Rigidbody>();
		gnezdo = GameObject.FindGameObjectWithTag("gnezdo");

}

    public virtual void brzina1(int asf){
        brzina += asf;
    }
    void Update()
    {        
        RaycastHit hit;
        Ray ray = new Ray(transform.position, -Vector3.up);
        // The ray points down for up to 4000 units. While it hits "dno", the object is lifted 250
        // units along its local up axis each frame.
        if (Physics.Raycast(ray, out hit, 4000)){
            if (hit.transform.tag == "dno"){
                transform.Translate(0, 250, 0);
            }
        }
        // On Android, the back key exits the app.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)){
            Application.Quit();
        }
        // eulerAngles.x lies in [0, 360). Between 25 and 250 the nose tilts downward and the
        // target is brzina + 80. From 0 to 25, or at exactly 250, it is +40. Above 250 it is the
        // base value, so with brzina 180 the targets are 260, 220 and 180.
        if (transform.eulerAngles.x <= 250){
            if (transform.eulerAngles.x > 25 && transform.eulerAngles.x < 250){
                brz1 = brzina + 80;
            }
            else brz1 = brzina + 40;
        }
        else brz1 = brzina;
        // lovi 1 overrides the pitch result with brzina + 120.
        if (lovi == 1){
            brz1 = brzina + 120;
        }
        if (c == 0){
            // brz closes about half the gap to the target per second.
            brz = Mathf.Lerp(brz, brz1, 0.5f * Time.deltaTime);
            projector.active = true;
        }
        if (c == 2){
            brz = Mathf.Lerp(brz, 0, 3.5f * Time.deltaTime);
            Vector3 ed = transform.localEulerAngles;
            ed.x = 0;
            transform.localEulerAngles = ed;
            Vector3 ee = transform.localEulerAngles;
            ee.z = 0;
            transform.localEulerAngles = ee;
            projector.active = false;
        }
        // Forward motion applies in every mode, so in mode 1 the object still moves ahead while it
        // is also pulled toward gnezdo.
        transform.Translate(0, 0, brz * Time.deltaTime);
        if (c == 1){
            Vector3 pa = transform.position;
            // With t set to deltaTime, each axis closes about 1/60 of the gap per frame at 60 fps.
            pa.x = Mathf.Lerp(transform.position.x, gnezdo.transform.position.x, Time.deltaTime);
            transform.position = pa;
            Vector3 pb = transform.position;
            pb.y = Mathf.Lerp(transform.position.y, gnezdo.transform.position.y, Time.deltaTime);
            transform.position = pb;
            Vector3 pf = transform.position;
            pf.z = Mathf.Lerp(transform.position.z, gnezdo.transform.position.z, Time.deltaTime);
            transform.position = pf;
        }
    }

/// <summary>
/// Brakes for a single frame only, then switches to drifting toward gnezdo.
/// </summary>
public virtual void zemlja(){
    brz = Mathf.Lerp(brz, 0, 3.5f * Time.deltaTime);
    c = 1;
}
 public virtual void hvat(){
            lovi = 1;
        }
         public virtual void nehvat(){
            lovi = 0;
        }

    /// <summary>
    /// Gravity turns on and braking mode starts; after one second the body becomes kinematic.
    /// </summary>
    public virtual IEnumerator zemlj1(){
        rb.useGravity = true;
        brz = Mathf.Lerp(brz, 0, 3.5f * Time.deltaTime);
        c = 2;
        yield return new WaitForSeconds(1);
        rb.isKinematic = true;
        
    }

        /// <summary>
        /// Gravity turns off and flying mode resumes; after one second the body stops being
        /// kinematic.
        /// </summary>
        public virtual IEnumerator let(){
        rb.useGravity = false;
        c = 0;
        yield return new WaitForSeconds(1);
        rb.isKinematic = false;
        
    }
}
