/// <summary>
/// Flies forward at brz and, while samolet is set, homes on the object named cilj. Within 30 units
/// of it, the script sends udar to the Player-tagged object and destroys itself. Within 700 units,
/// homing stops, torp is hidden, torped is spawned once, and 0.6 s later cc turns it away from the
/// target. udar lowers zivot, shows dim, and on the hit that kills it, spawns raspad and sends
/// brojac, ResetJoystick and pogodak.
/// </summary>
[System.Serializable]
public class NewBehaviourScript6 : UnityEngine.MonoBehaviour
{
    public float brz;
    public UnityEngine.Transform targ;
    public int zivot;
    public UnityEngine.GameObject dim;
    public UnityEngine.Transform raspad;
    public UnityEngine.Transform player;
    public UnityEngine.Transform avion;
    public float okr;
    public int a;
    public float damping;
    public bool samolet;
    public int dd;
    public int kk;
    public string cilj;
    public float vis;
    public UnityEngine.GameObject spawn;
    public UnityEngine.GameObject torp;
    public UnityEngine.Transform torped;
    public int bb;
    public int cc;
    /// <summary>
    /// These are defaults. Since zivot starts at 10, any hit brings it to 18 or below, so dim
    /// appears on the first hit.
    /// </summary>
    public NewBehaviourScript6() 
    {
        brz = 50f;
        zivot = 10;
        okr = 20f;
        damping = 1.2f;
        samolet = true;
        cilj = "cilj";
        vis = 25f;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        this.spawn = UnityEngine.GameObject.Find("spawn");
        UnityEngine.Vector3 poz = transform.position;
        poz.y = vis;
        transform.position = poz;
        // An int Range leaves out its maximum, so the heading turns by -15 to 14 degrees.
        int srk = UnityEngine.Random.Range(-15, 15);
        // These lookups replace whatever the fields held before.
        targ = UnityEngine.GameObject.Find(cilj).transform;
        player = UnityEngine.GameObject.FindGameObjectWithTag("Player").transform;
        UnityEngine.Vector3 ugl = transform.localEulerAngles;
        ugl.y += srk;
        transform.localEulerAngles = ugl;
        yield return new UnityEngine.WaitForSeconds(4);
        dd = 1;
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, brz * UnityEngine.Time.deltaTime);
        if (samolet)
        {
            UnityEngine.Quaternion smer = UnityEngine.Quaternion.LookRotation(targ.position - transform.position);
            transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, smer, 3 * UnityEngine.Time.deltaTime * damping);
            if (!((targ.position - transform.position).magnitude >= 30))
            {
                player.SendMessage("udar");
                UnityEngine.Object.Destroy(gameObject);
            }
        }

        // While this stays true, each frame starts another dm. bb keeps torped to one instance.
        if (!((targ.position - transform.position).magnitude >= 700))
        {
            StartCoroutine(dm());
            samolet = false;
            if (cc == 1)
                transform.Rotate(-30 * UnityEngine.Time.deltaTime, 0, 0);
            torp.active = false;
            if (bb == 0)
            {
                UnityEngine.Object.Instantiate(torped, torp.transform.position, transform.rotation);
                bb = 1;
            }
        }

        if (cc == 1)
        {
            // nazad looks away from the target, and it turns at half the damping rate.
            UnityEngine.Quaternion nazad = UnityEngine.Quaternion.LookRotation(-targ.position + transform.position);
            transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, nazad, UnityEngine.Time.deltaTime * damping / 2);
        }
    }

    public virtual System.Collections.IEnumerator dm()
    {
        yield return new UnityEngine.WaitForSeconds(0.6f);
        cc = 1;
    }

    public virtual void udar(int riba)
    {
        zivot -= riba;
        if (zivot <= 18)
            dim.active = true;
        // The second test holds only when zivot was above zero before this hit, so the destruction
        // and the messages happen once. Destroy is deferred, so the transform can still be read
        // afterwards.
        if (zivot <= 0 && zivot + riba > 0)
        {
            UnityEngine.Object.Destroy(gameObject);
            UnityEngine.Object.Instantiate(raspad, transform.position, transform.rotation);
            player.SendMessage("brojac", 1);
            UnityEngine.GameObject.FindGameObjectWithTag("okret").SendMessage("ResetJoystick");
            this.spawn.SendMessage("pogodak", 1);
        }
    }
}
