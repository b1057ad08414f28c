/// <summary>
/// Drives a ground animal, named from ime, that runs in circles with a running animation while the
/// "avion" object is within 900 units and idles otherwise. Start shifts it sideways at random and,
/// after 6 s, shows zec and tags it "Enemy". When okro is 1, Update and the la coroutine add bursts
/// of random turning, and d decides whether the idle state also creeps forward. If tar is set, it
/// is held at fixed coordinates.
/// </summary>
[System.Serializable]
public class NewBehaviourScript63 : UnityEngine.MonoBehaviour
{
    public float brzi;
    public float okr;
    public int a;
    public UnityEngine.GameObject zec;
    public float spi;
    public string ime;
    public UnityEngine.GameObject orao;
    public UnityEngine.Animation anim;
    public UnityEngine.Animation anim1;
    public int d;
    public string an;
    public string idle;
    public int okro;
    public float ok;
    public int oko;
    public int okk;
    public UnityEngine.Transform tar;
    public NewBehaviourScript63() 
    {
        brzi = 70f;
        okr = 3f;
        spi = 2f;
        ime = "zec";
        an = "trk";
        idle = "idle";
        ok = 1f;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        // Integer Random.Range excludes its upper bound, so the shift on x runs from -600 to 599
        // units.
        int pomak = UnityEngine.Random.Range(-600, 600);
        UnityEngine.Vector3 poz = transform.position;
        poz.x = transform.position.x + pomak;
        transform.position = poz;
        // Update overwrites a from the distance check whenever orao was found, so the value 5 only
        // lasts if no "avion" object exists.
        a = 5;
        name = ime;
        // zec needs an Animation component, since Update uses anim without a null test.
        anim = zec.GetComponent<UnityEngine.Animation>();
        orao = UnityEngine.GameObject.FindGameObjectWithTag("avion");
        yield return new UnityEngine.WaitForSeconds(6);
        zec.active = true;
        tag = "Enemy";
        a = 0;
    }

    public virtual void Update()
    {
        if (okro == 1)
        {
            // oko stays 1 until la finishes, so a new random rate ok (from -360 to 360 degrees per
            // second) is picked at most every 4.5 s: 1.5 s of turning, then 3 s straight.
            if (oko == 0)
            {
                oko = 1;
                ok = UnityEngine.Random.Range(-360f, 360);
                okk = 1;
                StartCoroutine(la());
            }
        }

        if (okk == 1)
            transform.Rotate(0, ok * UnityEngine.Time.deltaTime, 0);
        if (d == 1)
        {
            // When d is 1, idling also walks forward at half speed; it plays the idle clip while
            // setting the run clip to half speed.
            if (a == 1)
            {
                transform.Translate(0, 0, brzi * UnityEngine.Time.deltaTime / 2);
                anim.CrossFade(idle);
                anim[an].speed = spi / 2;
            }
        }

        if (orao)
        {
            // A distance under 900 means run (a = 0), and 900 or more means idle (a = 1).
            if (!((transform.position - orao.transform.position).magnitude >= 900))
                a = 0;
            else
                a = 1;
        }

        if (a == 0)
        {
            transform.Translate(0, 0, brzi * UnityEngine.Time.deltaTime);
            transform.Rotate(0, okr * UnityEngine.Time.deltaTime, 0);
            anim.CrossFade(an);
            anim[an].speed = spi;
        }

        if (d == 0)
        {
            if (a == 1)
                anim.CrossFade(idle);
        }

        if (tar)
        {
            // Keeps tar on its parent's local axis in x and z, then places it at world height
            // 4900.
            UnityEngine.Vector3 lok = tar.localPosition;
            lok.x = 0;
            tar.localPosition = lok;
            lok = tar.localPosition;
            lok.z = 0;
            tar.localPosition = lok;
            UnityEngine.Vector3 poz = tar.position;
            poz.y = 4900;
            tar.position = poz;
        }
    }

    public virtual System.Collections.IEnumerator la()
    {
        yield return new UnityEngine.WaitForSeconds(1.5f);
        okk = 0;
        yield return new UnityEngine.WaitForSeconds(3);
        oko = 0;
    }
}
