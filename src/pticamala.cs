/*
 * Fixes the object at height visina, then each frame flies it forward at brz and yaws it at pro
 * degrees per second. Fixed turns steer it away from obstacles and back toward the centar-tagged
 * object, closeness to the avion-tagged object matches its speed, and a kamila-tagged object in
 * range sets its heading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class pticamala : MonoBehaviour
{
    public float brz = 140;
    public float brzz = 140;
    public Transform tar;
    public float prom = 14;
    public int a = 0;
    public float pro;
    public Transform oro;
    public GameObject oro1;
    public GameObject ptica;
    public float animbrz=2;
    public float mag;
    public float udalj = 70;
    public float udaljc = 5000;
    public GameObject orotar;
    public float visina = 700;
    public Animation anim;
    public string ime = "pticamala";
    public GameObject centar;
    private NewBehaviourScript22 orobrz;
	void Start () {

        gameObject.name = ime;
        Vector3 pozz = transform.position;
        pozz.y = visina;
        transform.position = pozz;
        centar = GameObject.FindGameObjectWithTag("centar");
        oro = GameObject.FindGameObjectWithTag("avion").transform;
        oro1 = GameObject.FindGameObjectWithTag("avion");
        // The brz field of this component is the speed this object follows when near oro.
        orobrz = (NewBehaviourScript22)oro1.GetComponent(typeof(NewBehaviourScript22));
        orotar = GameObject.FindGameObjectWithTag("kamila");
    }
	
	void Update () {

        RaycastHit hit = new RaycastHit();
        Ray ray = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(ray, out hit, 300))
            transform.Rotate(0, 50 * Time.deltaTime, 0);

        if ((transform.position - centar.transform.position).magnitude > udaljc)
            transform.Rotate(0, 40 * Time.deltaTime, 0);

        if (a == 0)
        {
            a = 1;
           
            prom = Random.Range(-30.0f, 30.0f);
            
            StartCoroutine(fa());

            // Runs only on the frame a new prom is picked, so pro moves a small step: at 60 frames
            // per second the factor is about 0.008, so pro at 0 moves only to about 0.25 toward a
            // prom of 30.
            pro = Mathf.Lerp(pro, prom, 0.5f * Time.deltaTime);
           
        }

        if (oro)
        {
           
            mag = (oro.position - transform.position).magnitude;
             
            
            // Within udalj, brz eases toward orobrz.brz minus 10 and pro is divided by 10 every
            // frame, so turning nearly stops; outside it brz keeps its last value.
            if((oro.position - transform.position).magnitude < udalj)
            {
               brz = Mathf.Lerp(brz, orobrz.brz-10, Time.deltaTime);

               pro /= 10;
            }
        }
        else
        brz = brzz;

        transform.Translate(0, 0, brz * Time.deltaTime);

        if (orotar)
        if ((transform.position - orotar.transform.position).magnitude < 500)
             if ((transform.position - orotar.transform.position).magnitude > 40)
            transform.LookAt(orotar.transform);

        transform.Rotate(0, pro*Time.deltaTime, 0);

        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);

	}

    IEnumerator fa()
    {
     
        
        float t = Random.Range(3.0f, 12f);

        yield return new WaitForSeconds(t);
        a = 0;
    }


	public void kraj(){
        Destroy(gameObject);
		}
}
