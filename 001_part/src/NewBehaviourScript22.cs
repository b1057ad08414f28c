using System;
using Boo.Lang.Runtime;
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
        if (mama == 0)
        {
            float @float = PlayerPrefs.GetFloat("pozicijax");
            Vector3 position = base.transform.position;
            float x = position.x = @float;
            Vector3 vector = base.transform.position = position;
            float float2 = PlayerPrefs.GetFloat("pozicijay");
            Vector3 position2 = base.transform.position;
            float y = position2.y = float2;
            Vector3 vector2 = base.transform.position = position2;
            float float3 = PlayerPrefs.GetFloat("pozicijaz");
            Vector3 position3 = base.transform.position;
            float z = position3.z = float3;
            Vector3 vector3 = base.transform.position = position3;
            float float4 = PlayerPrefs.GetFloat("rotacijax");
            Vector3 vector4 = base.transform.localEulerAngles;
            float x2 = vector4.x = float4;
            Vector3 vector5 = base.transform.localEulerAngles = vector4;
            float float5 = PlayerPrefs.GetFloat("rotacijay");
            Vector3 vector6 = base.transform.localEulerAngles;
            float y2 = vector6.y = float5;
            Vector3 vector7 = base.transform.localEulerAngles = vector6;
            float float6 = PlayerPrefs.GetFloat("rotacijaz");
            Vector3 vector8 = base.transform.localEulerAngles;
            float z2 = vector8.z = float6;
            Vector3 vector9 = base.transform.localEulerAngles = vector8;
        }
    }

    public virtual void Start()
    {
        var i = PlayerPrefs.GetInt("boja");
        if (i == 1)
            brzina += 20 * PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("brzina1", i.ToString("f0")));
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
		
		if (!(base.transform.eulerAngles.x <= 250))
        {
            brz1 = 0.9f * brzina;
        }
        else if (!(base.transform.eulerAngles.x <= 25) && !(base.transform.eulerAngles.x >= 250))
        {
            brz1 = 1.2f * brzina;
        }
        else
        {
            brz1 = 1.1f * brzina;
        }

        if (c == 0)
        {
            brz = Mathf.Lerp(brz, brz1, 0.5f * Time.deltaTime);
            projector.active = true;
        }

        if (c == 2)
        {
            brz = Mathf.Lerp(brz, 0f, 3.5f * Time.deltaTime);
            int num = 0;
            Vector3 localEulerAngles = base.transform.localEulerAngles;
            float x = localEulerAngles.x = num;
            Vector3 vector = base.transform.localEulerAngles = localEulerAngles;
            int num2 = 0;
            Vector3 localEulerAngles2 = base.transform.localEulerAngles;
            float z = localEulerAngles2.z = num2;
            Vector3 vector2 = base.transform.localEulerAngles = localEulerAngles2;
            projector.active = false;
        }

        base.transform.Translate(0f, 0f, brz * Time.deltaTime);
        if (c == 1)
        {
            float x2 = Mathf.Lerp(base.transform.position.x, gnezdo.transform.position.x, Time.deltaTime);
            Vector3 position = base.transform.position;
            float x3 = position.x = x2;
            Vector3 vector3 = base.transform.position = position;
            float y = Mathf.Lerp(base.transform.position.y, gnezdo.transform.position.y, Time.deltaTime);
            Vector3 position2 = base.transform.position;
            float y2 = position2.y = y;
            Vector3 vector4 = base.transform.position = position2;
            float z2 = Mathf.Lerp(base.transform.position.z, gnezdo.transform.position.z, Time.deltaTime);
            Vector3 position3 = base.transform.position;
            float z3 = position3.z = z2;
            Vector3 vector5 = base.transform.position = position3;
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
