/*
 * Flies a Rigidbody object forward at a speed that eases toward a target set by its pitch and a
 * stored bonus. Awake may restore a saved pose from PlayerPrefs, and Start adds the bonus to
 * brzina. Messages switch c between the modes read in Update: zemlja sets 1 (pull toward gnezdo),
 * zemlj1 sets 2 (braking, with gravity, and kinematic after a second) and let sets 0 (normal
 * flight, and non-kinematic after a second).
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript22 : MonoBehaviour
{
    public float brz;

    public float brz1;

    public int c;

    public Rigidbody rb;

    public GameObject gnezdo;

    public int lovi;

    public float brzina;

    public int mama;

    public GameObject projector;

    public GameObject orman;

    public int mult;

    public NewBehaviourScript22()
    {
        brz = 180f;
        brz1 = 220f;
        brzina = 180f;
    }

    public virtual void Awake()
    {
        rb = GetComponent<Rigidbody>();
        // The pose is restored only when mama is 0. A missing key reads as 0, so with nothing
        // saved the object goes to the origin with zero rotation.
        if (mama == 0)
        {
            Vector3 position = transform.position;
            position.x = PlayerPrefs.GetFloat("pozicijax");
            transform.position = position;
            position = transform.position;
            position.y = PlayerPrefs.GetFloat("pozicijay");
            transform.position = position;
            position = transform.position;
            position.z = PlayerPrefs.GetFloat("pozicijaz");
            transform.position = position;
            Vector3 localEulerAngles = transform.localEulerAngles;
            localEulerAngles.x = PlayerPrefs.GetFloat("rotacijax");
            transform.localEulerAngles = localEulerAngles;
            localEulerAngles = transform.localEulerAngles;
            localEulerAngles.y = PlayerPrefs.GetFloat("rotacijay");
            transform.localEulerAngles = localEulerAngles;
            localEulerAngles = transform.localEulerAngles;
            localEulerAngles.z = PlayerPrefs.GetFloat("rotacijaz");
            transform.localEulerAngles = localEulerAngles;
        }
    }

    public virtual void Start()
    {
        var i = PlayerPrefs.GetInt("boja");
        // For boja 1 to 6, the key is brzina1 followed by the number, so boja 1 reads brzina11.
        // For example, boja 3 with brzina13 = 2 gives 180 + 40 = 220. Any other boja adds nothing.
        if (i == 1)
            brzina += 20 * PlayerPrefs.GetInt("brzina1" + i.ToString("f0"));
        if (i == 2)
            brzina += 20 * PlayerPrefs.GetInt("brzina12");
        if (i == 3)
            brzina += 20 * PlayerPrefs.GetInt("brzina13");
        if (i == 4)
            brzina += 20 * PlayerPrefs.GetInt("brzina14");
        if (i == 5)
            brzina += 20 * PlayerPrefs.GetInt("brzina15");
        if (i == 6)
            brzina += 20 * PlayerPrefs.GetInt("brzina16");
        rb = GetComponent<Rigidbody>();
        // gnezdo is looked up only when mult is 0, and mode 1 in Update reads it.
        if (mult == 0)
            gnezdo = GameObject.FindGameObjectWithTag("gnezdo");
    }

    public virtual void brzina1(int asf)
    {
        brzina += asf;
    }

    public virtual void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		
		// The target speed depends on the x angle in the range 0 to 360. Above 250 it is
		// 0.9×brzina, strictly between 25 and 250 it is 1.2×, and otherwise it is 1.1×. With
		// brzina 180, 300° gives 162, 40° gives 216 and 10° gives 198.
		if (!(transform.eulerAngles.x <= 250))
        {
            brz1 = 0.9f * brzina;
        }
        else if (!(transform.eulerAngles.x <= 25) && !(transform.eulerAngles.x >= 250))
        {
            brz1 = 1.2f * brzina;
        }
        else
        {
            brz1 = 1.1f * brzina;
        }

        if (c == 0)
        {
            // This ease is scaled by frame time rather than a fixed step. At 0.02 s a frame, brz
            // covers 1% of the gap, so 180 heading toward 216 becomes 180.36.
            brz = Mathf.Lerp(brz, brz1, 0.5f * Time.deltaTime);
            projector.active = true;
        }

        if (c == 2)
        {
            brz = Mathf.Lerp(brz, 0f, 3.5f * Time.deltaTime);
            Vector3 localEulerAngles = transform.localEulerAngles;
            localEulerAngles.x = 0;
            transform.localEulerAngles = localEulerAngles;
            localEulerAngles = transform.localEulerAngles;
            localEulerAngles.z = 0;
            transform.localEulerAngles = localEulerAngles;
            projector.active = false;
        }

        // Forward motion applies in every mode, so in mode 1 the object keeps moving at brz while
        // also being pulled toward gnezdo.
        transform.Translate(0f, 0f, brz * Time.deltaTime);
        if (c == 1)
        {
            Vector3 position = transform.position;
            // Each axis closes a Time.deltaTime fraction of its remaining distance per frame, so
            // the approach slows near gnezdo.
            position.x = Mathf.Lerp(transform.position.x, gnezdo.transform.position.x, Time.deltaTime);
            transform.position = position;
            position = transform.position;
            position.y = Mathf.Lerp(transform.position.y, gnezdo.transform.position.y, Time.deltaTime);
            transform.position = position;
            position = transform.position;
            position.z = Mathf.Lerp(transform.position.z, gnezdo.transform.position.z, Time.deltaTime);
            transform.position = position;
        }
    }

    public virtual void zemlja()
    {
        brz = Mathf.Lerp(brz, 0f, 3.5f * Time.deltaTime);
        c = 1;
    }

    public virtual void hvat()
    {
        lovi = 1;
    }

    public virtual void nehvat()
    {
        lovi = 0;
    }

    public virtual System.Collections.IEnumerator zemlj1()
    {
        rb.useGravity = true;
        brz = Mathf.Lerp(brz, 0f, 3.5f * Time.deltaTime);
        c = 2;
        yield return new WaitForSeconds(1f);
        rb.isKinematic = true;
    }

    public virtual System.Collections.IEnumerator let()
    {
        rb.useGravity = false;
        c = 0;
        yield return new WaitForSeconds(1f);
        rb.isKinematic = false;
    }

    public virtual void Main()
    {
    }
}
