/*
 * Moves this object forward along its local z axis every frame and keeps its local scale from
 * dropping below its Awake size. The udar coroutine subtracts damage, reports the new zivot to
 * brod, turns dim on below a threshold and, on the killing hit, scores, waits vremk seconds and
 * replaces itself with raspad. A hit while destr is false sets aa, which stops the movement for
 * good.
 */
using System;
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
        xx = transform.localScale.x;
        yy = transform.localScale.y;
        zz = transform.localScale.z;
    }

    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        Vector3 position = transform.position;
        position.y = vis;
        transform.position = position;
    }

    public virtual void Update()
    {
        // Only a shrunken x starts the reset, and then all three axes go back to their Awake
        // values; for example, an x of 2 scaled to 1.5 returns to 2, while a larger scale is left
        // alone.
        if (!(transform.localScale.x >= xx))
        {
            Vector3 localScale = transform.localScale;
            localScale.x = xx;
            transform.localScale = localScale;
            localScale = transform.localScale;
            localScale.y = yy;
            transform.localScale = localScale;
            localScale = transform.localScale;
            localScale.z = zz;
            transform.localScale = localScale;
        }

        if (aa == 0)
        {
            transform.Translate(0f, 0f, brz * Time.deltaTime);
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

        // The second test makes the reward fire once. At zivot 10, a hit of 20 gives -10, and
        // -10+20 > 0. A further hit of 20 gives -30, and -30+20 < 0.
        if (zivot <= 0 && zivot + riba > 0)
        {
            player.SendMessage("brojac", poen);
            GameObject.Find("spawn").SendMessage("pogodak", 1);
            yield return new WaitForSeconds(vremk);
            UnityEngine.Object.Destroy(gameObject);
            // Destroy is deferred to the end of the frame, so transform can still be read here.
            UnityEngine.Object.Instantiate(raspad, transform.position, transform.rotation);
        }
    }

    public virtual void OnGUI()
    {
    }

    public virtual void Main()
    {
    }
}
