/*
 * A missile that flies forward at brz and otherwise pitches up 20° per second. It homes on the
 * "avion"-tagged object only when that object is above y 1450, within ugao of its heading, and the
 * stored level exceeds 9. On a masked hit within 150 units, it picks one of two spawns by a
 * per-frame random roll, then destroys itself.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class NewBehaviourScript97 : MonoBehaviour
{
    public float brz;
    public Transform raspad;
    public Transform rakez;
    public LayerMask mask;
    public float a;
    public GameObject orao;
    public float ugao;
    public int nivo;

    public NewBehaviourScript97()
    {
        brz = 1800f;
        ugao = 20f;
    }

    public virtual void Start()
    {
        orao = GameObject.FindGameObjectWithTag('a'.ToString() + 'v'.ToString() + 'i'.ToString() + 'o'.ToString() + 'n'.ToString());
        // The level is read once at Start, so later changes to "nivoo" do not affect missiles
        // already flying.
        nivo = PlayerPrefs.GetInt('n'.ToString() + 'i'.ToString() + 'v'.ToString() + 'o'.ToString() + 'o'.ToString());
    }

    public virtual void Update()
    {
        // A fresh float roll from 0 to 4 each frame. Below 3.1 (about 77.5%) the hit spawns raspad
        // at the missile; otherwise it spawns rakez at the hit point.
        a = UnityEngine.Random.Range(0, 4f);
        Vector3 orpoz = orao.transform.position - transform.position;
        Vector3 rakapoz = transform.forward;
        var ugaoo = Vector3.Angle(orpoz, rakapoz);
        // When not homing, it pitches up instead of holding its heading.
        if(orao.transform.position.y > 1450 && ugaoo < ugao && nivo > 9)
            transform.LookAt(orao.transform);
        else
            transform.Rotate(20 * Time.deltaTime, 0, 0);
        transform.Translate(0, 0, brz * Time.deltaTime);
        var hit = new RaycastHit();
        var ray = new Ray(transform.position, transform.forward);
        if(Physics.Raycast(ray, out hit, 150f, mask.value)) {
            if(a < 3.1f)
                Instantiate(raspad, transform.position, transform.rotation);
            else
                Instantiate(rakez, hit.point, transform.rotation);
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
