/*
 * Flies the object forward each frame and yaws it at pro degrees per second, with pro chosen by
 * letp: rotacija for 0, a random prom for 2, unchanged otherwise. Obstacles ahead add an extra
 * turn, and letp 1 eases the heading away from the avion-tagged object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ptica : MonoBehaviour
{
    public float brz = 140;
    public float brzz = 140;
    public Transform tar;
    public float prom = 14;
    public int a = 0;
    public float pro;
    public Transform oro;
    public GameObject oro1;
    public GameObject bbl;
    public float animbrz = 2;
    public float mag;
    public float udalj = 70;
    public float udaljc = 5000;
    public string ime = "ptica";
    public int ge;
    public float rotacija;
    public int letp;
    public Animation anim;
    public GameObject centar;
    private NewBehaviourScript22 orobrz;
    /// <summary>
    /// Runs as a coroutine so it can wait two frames before finding the avion-tagged object.
    /// </summary>
    IEnumerator Start () {
        
       
        
        gameObject.name = ime;
        centar = GameObject.FindGameObjectWithTag("centar");
        
         yield return null;
         yield return null;
        oro = GameObject.FindGameObjectWithTag("avion").transform;
        oro1 = GameObject.FindGameObjectWithTag("avion");
       
       
        
    }

	void Update () {

        if (letp == 0)
        
        pro = rotacija;
        
        RaycastHit hit = new RaycastHit();
        Ray ray = new Ray(transform.position, transform.forward);
        
        // A hit within 300 units sets ge for a 50 degree per second turn until okr clears it 2
        // seconds later; each frame that still hits starts another okr.
        if(Physics.Raycast(ray, out hit, 300)) {

            ge = 1;
            StartCoroutine(okr());
        }

        if (ge == 1)
        transform.Rotate(0, 50 * Time.deltaTime, 0);
        if (a == 0)
        {
            a = 1;

            // New yaw target, e.g. -60 turns 60 degrees per second the other way once letp is 2;
            // fa lets this repeat after 1.4 to 5 seconds.
            prom = Random.Range(-60.0f, 50.0f);
               
            StartCoroutine(fa());
        }


        transform.Translate(0, 0, brz * Time.deltaTime);

      

       

        if (tar)
        {
           tar.position = new Vector3(tar.position.x, 4900, tar.position.z);

        }

        if (letp == 2)
            pro = prom;

        if (oro) mag = (oro.position - transform.position).magnitude;
        if (letp == 1 && oro1 && mag < 300)
        {

            // Rotation facing away from oro1, approached gradually by the 0.8 * deltaTime slerp.
            var wq = Quaternion.LookRotation(transform.position - oro1.transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, wq, 0.8f * Time.deltaTime);
        }

        transform.Rotate(0, pro*Time.deltaTime, 0);

        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
		
	}

    IEnumerator okr()
    {

        yield return new WaitForSeconds(2);

        ge = 0;
    }

    IEnumerator fa()
    {

        float t = Random.Range(1.4f, 5f);
        
        yield return new WaitForSeconds(t);

        a = 0;
    }

	public void kraj(){
        Destroy(gameObject);
		}
}
