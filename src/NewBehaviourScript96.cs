/*
 * A flyer that chooses one of three random plans in Start. It then moves forward at brz each frame
 * and steers toward centar only while a is 1. It swerves from masked obstacles and explodes into
 * raspad when one is within 150 units. Inside bac of centar it fires volleys of raketa. Start's
 * coroutine alone switches a and ends the object's life. krajc and kraja remove it when called
 * from elsewhere.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class NewBehaviourScript96 : MonoBehaviour
{
    public float brz;
    public Transform centar;
    public float damp;
    public int a;
    public int b;
    public int c;
    public Transform av;
    public Transform raspad;
    public LayerMask mask;
    public Transform raketa;
    public float rot;
    public int bac;
    public Transform sfera;
    public float scal;

    public NewBehaviourScript96()
    {
        brz = 1800f;
        damp = 1.1f;
        rot = 15f;
        bac = 5000;
        scal = 40f;
    }

    public virtual IEnumerator Start()
    {
        // The sphere is flattened on z, so scal 40 gives a scale of (40, 40, 20).
        sfera.localScale = new Vector3(scal, scal, scal / 2);
        // The integer Range excludes 3, so b is 0, 1 or 2. Plans 0 and 2 aim at "ciljavio" with a
        // 3500 firing range; plan 1 aims at "avioncent" and keeps 5000.
        b = UnityEngine.Random.Range(0, 3);
        if(b == 0 || b == 2) {
            centar = GameObject.FindGameObjectWithTag("ciljavio").transform;
            bac = 3500;
        } else
            centar = GameObject.FindGameObjectWithTag("avioncent").transform;
        transform.LookAt(centar);
        // The random bank of -40° to 40° is applied only to the child av's z angle.
        rot = UnityEngine.Random.Range(-40f, 40f);
        Vector3 avEuler = av.localEulerAngles;
        avEuler.z = rot;
        av.localEulerAngles = avEuler;
        // Plan 1 steers 4 s, coasts 10, steers 6 and coasts 10, so it is destroyed at 30 s.
        if(b == 1) {
            a = 1;
            yield return new WaitForSeconds(4);
            a = 0;
            yield return new WaitForSeconds(10);
            a = 1;
            yield return new WaitForSeconds(6);
            a = 0;
            yield return new WaitForSeconds(10);
            Destroy(gameObject);
        }
        // Plan 0 never sets a, so it flies straight until destroyed at 28 s.
        if(b == 0) {
            yield return new WaitForSeconds(28);
            Destroy(gameObject);
        }
        // Plan 2 steers 14 s, coasts 7, steers 14 and coasts 10, so it lives 45 s.
        if(b == 2) {
            a = 1;
            yield return new WaitForSeconds(14);
            a = 0;
            yield return new WaitForSeconds(7);
            a = 1;
            yield return new WaitForSeconds(14);
            a = 0;
            yield return new WaitForSeconds(10);
            Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, brz * Time.deltaTime);
        Quaternion damprot;
        // Steering stops within 10000 units, so the flyer passes the target instead of circling
        // it. The Slerp fraction damp * deltaTime is about 0.018 per frame at 60 fps.
        if(centar != null && (transform.position - centar.position).magnitude > 10000 && a == 1) {
            damprot = Quaternion.LookRotation(centar.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, damprot, damp * Time.deltaTime);
        }

        var hit = new RaycastHit();
        var ray = new Ray(transform.position, transform.forward);
        // Any masked collider within 3195 units ahead yaws the flyer 90° per second. The second
        // cast reuses the same ray with a 150 range to decide on destruction.
        if(Physics.Raycast(ray, out hit, 3195f, mask.value)) {
            transform.Rotate(0f, 90f * Time.deltaTime, 0f);
            if(Physics.Raycast(ray, out hit, 150f, mask.value)) {
                Instantiate(raspad, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }

        // c stays 1 until dor finishes, so volleys never overlap. Inside range they repeat back to
        // back.
        if((transform.position - centar.position).magnitude < bac && c == 0) {
            c = 1;
            StartCoroutine(dor());
        }
        
    }

    public virtual IEnumerator dor()
    {
        // One random gap serves the whole volley. With br 2, the three shots leave at 0, 2 and 4
        // s, each from the flyer's position at that moment.
        var br = UnityEngine.Random.Range(1f, 3f);
        Instantiate(raketa, transform.position, transform.rotation);
        yield return new WaitForSeconds(br);
        Instantiate(raketa, transform.position, transform.rotation);
        yield return new WaitForSeconds(br);
        Instantiate(raketa, transform.position, transform.rotation);
        c = 0;
    }

    public virtual void krajc()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so the raspad spawned after it still uses the
    /// current position. Each call adds one to "f35".
    /// </summary>
    public virtual void kraja()
    {
        Destroy(gameObject);
        Instantiate(raspad, transform.position, transform.rotation);
        PlayerPrefs.SetInt('f'.ToString() + '3'.ToString() + '5'.ToString(), PlayerPrefs.GetInt('f'.ToString() + '3'.ToString() + '5'.ToString()) + 1);
    }

    public virtual void Main()
    {
    }
}
