/*
 * Chooses which steering component drives this object, based on the saved "tilt" and "vreal"
 * settings. Start reads the saved values, and once c equals 6, Update makes the switch a single
 * time. It resumes time, sends "oko1" to cam and "poj" to this object, and enables either okret1
 * or okrettopa. The choice is stored in "biranje" as 2 or 3.
 */
using UnityEngine;


[System.Serializable]
public class biranjeokr1 : MonoBehaviour
{
        public int bir;
    public int a;
  public GUISkin skin;
        public GameObject cam;
        public int b;
        public Texture tex;
        public Texture ob1;
        public Texture ob2;
    public Texture ob3;
    public Texture ob4;
    public Texture ob5;
    public int c;
    public int d;
    public int h;
      public int ge;
    public Texture texcontr;
        public GameObject joi;

    public int vreal;
    public GameObject pucjoi;

        void Start(){
            // joi is only looked up here, so when cam is assigned in the inspector, joi must be
            // assigned there too.
            if (!cam) {
                cam = GameObject.FindGameObjectWithTag("MainCamera");
                joi = GameObject.FindGameObjectWithTag("okret");
            }
            vreal = PlayerPrefs.GetInt("vreal");
        // ge starts at 1 only when the saved "novac1" is above 300; the one-time block below
        // overwrites it with 2.
        if(PlayerPrefs.GetInt("novac1") > 300)
        ge = 1;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        PlayerPrefs.SetInt("biranje", 1);
        bir = PlayerPrefs.GetInt("biranje");
        if(bir == 2){ gameObject.GetComponent<okret1>().enabled = true;
        gameObject.GetComponent<okrettopa>().enabled = false;
        gameObject.GetComponent<RotationConstraint>().enabled = false;    
        PlayerPrefs.SetInt("biranje", 2);  
        a = 1;
        }

        if(bir == 3){ gameObject.GetComponent<okret1>().enabled = false;
        gameObject.GetComponent<okrettopa>().enabled = true; 
        PlayerPrefs.SetInt("biranje", 3);   
        a = 1;
        }
        }

        void Update(){
// The cursor stays unlocked until the block below has run and pushed c to 7.
if(c < 7) Screen.lockCursor = false;
            if(c == 6){ 
                Time.timeScale = 1;
                // Setting c to 7 straight away stops this block from running on later frames.
                c = 7;ge = 2;
       cam.SendMessage("oko1");
       gameObject.SendMessage("poj");            

        // With "tilt" at 0, or with vreal at 1 whatever "tilt" is, the okret1 path is taken, and
        // joi and the rotation constraint are switched off.
        if(PlayerPrefs.GetInt("tilt") == 0 || vreal == 1){ 
            gameObject.GetComponent<okret1>().enabled = true;
                      joi.active = false;
            gameObject.GetComponent<okrettopa>().enabled = false;
            gameObject.GetComponent<RotationConstraint>().enabled = false;

            PlayerPrefs.SetInt("biranje", 2);  

            if(vreal == 1)
            pucjoi.active = false;

            Screen.lockCursor = true;

            if(c == 0)
            c = 1;

            a = 1;
}


            // This needs "tilt" to be exactly 1 and vreal 0. A "tilt" value other than 0 or 1 with
            // vreal 0 matches neither branch, so no steering component is switched.
            if(PlayerPrefs.GetInt("tilt") == 1 && vreal == 0){ 
            gameObject.GetComponent<okret1>().enabled = false;
            gameObject.GetComponent<okrettopa>().enabled = true; 
            PlayerPrefs.SetInt("biranje", 3);            
            a = 1;

            if(c == 0)
            c= 1;

            Screen.lockCursor = true;

            }
        }
    }
}
