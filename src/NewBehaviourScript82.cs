/*
 * Moves the object forward at brz units per second and steers it. A forward raycast hit within 300
 * units starts a yaw. Coming within udalj of the avion-tagged object, with it less than 130
 * degrees off the forward direction, starts a pitch and a four-second self-destruct. The
 * coroutines okr, fa and ro clear the flags ge and a, or destroy the object, after delays, so
 * those flags act as timers that Update rearms.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript82 : MonoBehaviour
{

    public float brz = 140f;
    public float brzz = 140f;
    public Transform tar;
    public float prom = 14f;
    public int a;
    public float pro;
    public Transform oro;
    public GameObject oro1;
    public GameObject ptica;
    public float animbrz = 2f;
    public float mag;
    public float udalj = 70f;
    public float udaljc = 5000f;
    private NewBehaviourScript22 orobrz;
    public string ime = "ptica";
    public int ge;
    public float angle;
    public Animation anim;
    public GameObject centar;

    public void Start()
    {
        gameObject.name = ime;
        centar = GameObject.FindGameObjectWithTag("centar");
        if (GameObject.FindGameObjectWithTag("avion"))
        {
            oro = GameObject.FindGameObjectWithTag("avion").transform;
            oro1 = GameObject.FindGameObjectWithTag("avion");
            orobrz = oro1.GetComponent<NewBehaviourScript22>();
        }
    }

    public void Update()
    {
        RaycastHit hit;
        Ray ray = new Ray(transform.position, transform.forward);
        // While the ray keeps hitting, a new okr starts every frame, so ge stays 1 until two
        // seconds after the last hit.
        if (Physics.Raycast(ray, out hit, 300))
        {
            ge = 1;
            StartCoroutine(okr());
        }
        if (ge == 1) transform.Rotate(0, 40 * Time.deltaTime, 0);

        if (a == 0)
        {
            a = 1;
            // pro moves toward prom only on this one frame, by 0.5·deltaTime of the gap, which is
            // about 1% at 50 fps.
            prom = Random.Range(-30f, 30f);
            StartCoroutine(fa());
            pro = Mathf.Lerp(pro, prom, 0.5f * Time.deltaTime);
        }

        if (oro)
        {
            mag = (oro.position - transform.position).magnitude;
            var targetDir = oro.position - transform.position;
            var forward = transform.forward;
            angle = Vector3.Angle(targetDir, forward);

            // Each qualifying frame starts another ro, so the object is destroyed four seconds
            // after the first qualifying frame.
            if ((oro.position - transform.position).magnitude < udalj && angle < 130)
            {
                transform.Rotate(30 * Time.deltaTime, 0, 0);
                StartCoroutine(ro());
            }
        }
        else brz = brzz;

        transform.Translate(0, 0, brz * Time.deltaTime);

        // tar must be assigned, because its height is pinned to 4900 every frame.
        Vector3 position = tar.position; position.y = 4900; tar.position = position;
    }

    public IEnumerator okr()  // delay
    {
        yield return new WaitForSeconds(2);
        ge = 0;
    }

    public IEnumerator fa()
    {
        float delay = Random.Range(3f, 12f);
        yield return new WaitForSeconds(delay);
        a = 0;
    }

    public IEnumerator ro()
    {
        yield return new WaitForSeconds(4);
        Destroy(gameObject);
    }

    public void kraj()
    {
        Destroy(gameObject);
    }
}
