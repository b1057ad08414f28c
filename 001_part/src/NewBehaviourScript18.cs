using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class NewBehaviourScript18 : MonoBehaviour
{
    public float brz;

    public int zivot;

    public GameObject dim;

    public Transform raspad;

    public int poen;

    public int ostecenje;

    public bool destr;

    public GameObject player;

    public GameObject cev;

    public float vis;

    public float vremk;

    private int aa;

    public int slider;

    public Texture tex;

    public Transform brod;

    private float xx;

    private float yy;

    private float zz;

    public NewBehaviourScript18()
    {
        brz = 15f;
        zivot = 520;
        poen = 4;
        ostecenje = 300;
        destr = true;
        vis = -38f;
    }

    public virtual void Awake()
    {
        xx = base.transform.localScale.x;
        yy = base.transform.localScale.y;
        zz = base.transform.localScale.z;
    }

    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        Vector3 position = base.transform.position;
        float y = position.y = vis;
        Vector3 vector3 = base.transform.position = position;
    }

    public virtual void Update()
    {
        if (!(base.transform.localScale.x >= xx))
        {
            float x = xx;
            Vector3 localScale = base.transform.localScale;
            float x2 = localScale.x = x;
            Vector3 vector3 = base.transform.localScale = localScale;
            float y = yy;
            Vector3 localScale2 = base.transform.localScale;
            float y2 = localScale2.y = y;
            Vector3 vector4 = base.transform.localScale = localScale2;
            float z = zz;
            Vector3 localScale3 = base.transform.localScale;
            float z2 = localScale3.z = z;
            Vector3 vector5 = base.transform.localScale = localScale3;
        }

        if (aa == 0)
        {
            base.transform.Translate(0f, 0f, brz * Time.deltaTime);
        }
    }

    public virtual System.Collections.IEnumerator udar(int riba)
    {
        if (!destr)
        {
            aa = 1;
            if (cev != null)
            {
                (cev.GetComponent(typeof(neprijatelj)) as neprijatelj).enabled = false;
            }
        }

        zivot -= riba;
        if (brod != null)
        {
            brod.SendMessage("zivo", zivot);
        }

        if (zivot <= ostecenje)
        {
            dim.active = true;
        }

        if (zivot <= 0 && zivot + riba > 0)
        {
            player.SendMessage("brojac", poen);
            (GameObject.Find("spawn") as GameObject).SendMessage("pogodak", 1);
            yield return new WaitForSeconds(vremk);
            UnityEngine.Object.Destroy(base.gameObject);
            Transform transform = UnityEngine.Object.Instantiate(raspad, base.transform.position, base.transform.rotation) as Transform;
        }
    }

    public virtual void OnGUI()
    {
    }

    public virtual void Main()
    {
    }
}
