/*
 * Flies an enemy toward the "avion"-tagged target in one of two modes chosen by samolet. In homing
 * mode it closes in at a speed easing to 50 and, within 30 units, sends udar 20 to the Player and
 * self-destructs. In circling mode it turns at a random rate okr, which dr re-rolls every 1 to 8
 * seconds, and steers back toward the target when it is far. In both modes it fires metak at a
 * target within 20 degrees and 3900 units, and udar lowers zivot until raspad replaces it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class avionmersesmit : MonoBehaviour
{
    public float brz = 50f;
    public Transform targ;
    public int zivot = 10;
    public GameObject dim;
    public Transform raspad;
    public Transform raspad1;
    public Transform player;
    public Transform avion;
    public float okr = 20f;
    public int a;
    public float angle;
    public float damping = 1.2f;
    public bool samolet = true;
    public bool colider = true;
    public int dd;
    public int kk;
    public string cilj = "cilj";
    public float vis = 25;
    public Transform metak;
    private int sam;
    public GameObject spawn;
    public Transform ciljanje;
    public int zivoti = 20;
    public Transform dimi;
    private int samo;

    public virtual IEnumerator Start()
    {
        if(Application.loadedLevelName == "stalingrad avion")
        {
            vis = 1500;
        }
        spawn = GameObject.Find("spawn");
        int ho = Random.Range(- 50, 50);
        // The integer range gives a spawn yaw offset of -15 to 14 degrees.
        int srk = Random.Range(- 15, 15);
        targ = GameObject.FindGameObjectWithTag("avion").transform;
        player = GameObject.FindGameObjectWithTag("Player").transform;
        Vector3 ugl = transform.localEulerAngles;
        ugl.y += srk;
        transform.localEulerAngles = ugl;
        yield return new WaitForSeconds(20);
        dd = 1;
    }

    public virtual IEnumerator la()
    {
        yield return new WaitForSeconds(0.34f);
        samo = 0;
    }

    public virtual void Update()
    {
        Vector3 fwd = transform.forward;
        Vector3 targetDir = targ.position - transform.position;
        angle = Vector3.Angle(targetDir, fwd);
        // samo blocks firing until la clears it 0.34 seconds later, so it fires about three shots
        // per second at most. The Player is also hit only when the target is within 4 degrees.
        if(angle < 20)
        {
            if(samo == 0)
            {
                if(targetDir.magnitude < 3900)
                {
                    samo = 1;
                    Instantiate(metak, transform.position, transform.rotation);
                    StartCoroutine(la());
                    if(angle < 4)
                    {
                        player.SendMessage("udar", 1);
                    }
                    targ.SendMessage("udari", 1);
                }
            }
        }
        // Collisions with every other Enemy collider are turned off each frame, so enemies don't
        // collide with each other.
        GameObject[] enem = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject ud in enem)
        {
            if(ud != gameObject && ud.GetComponent<Collider>())
            {
                Physics.IgnoreCollision(ud.transform.GetComponent<Collider>(), GetComponent<Collider>());
            }
        }
        if(samolet == true)
        {
            // Whatever speed brz starts at, it eases toward 50; with damping 1.2 the turn uses t =
            // 3.6 * deltaTime.
            brz = Mathf.Lerp(brz, 50, Time.deltaTime * 2);
            transform.Translate(0, 0, brz * Time.deltaTime);
            Quaternion ra = Quaternion.LookRotation(targ.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, ra, 3 * Time.deltaTime * damping);
            // Destroy takes effect at the end of the frame, so the Instantiate below still uses
            // this frame's position.
            if((targ.position - transform.position).magnitude < 30)
            {
                player.SendMessage("udar", 20);
                Destroy(gameObject);
                if(cilj == "cilj")
                {
                    Instantiate(raspad1, transform.position, transform.rotation);
                }
            }
        }
        else
        {
            transform.Translate(0, 0, brz * Time.deltaTime);
            Vector3 angles = avion.localEulerAngles;
            // The model banks toward -okr, so a positive yaw rate rolls it to negative z.
            angles.z = Mathf.Lerp(avion.localEulerAngles.z, - okr, Time.deltaTime);
            avion.localEulerAngles = angles;
            transform.Rotate(0, okr * Time.deltaTime, 0);
            targ = GameObject.FindGameObjectWithTag("avion").transform;
            // Beyond 3820 units it always steers back, and beyond 2500 units it steers back only
            // while kk is 0.
            if((targ.position - transform.position).magnitude > 3820)
            {
                var rot = Quaternion.LookRotation(targ.position - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * damping);
            }
            if((targ.position - transform.position).magnitude > 2500)
            {
                if(kk == 0)
                {
                    var rot = Quaternion.LookRotation(targ.position - transform.position);
                    transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * damping);
                }
            }
        }
        // dr and gr start together; dr resets a after 1 to 8 seconds, so each re-roll of okr opens
        // a new 3-second window with kk at 0.
        if(a == 0)
        {
            StartCoroutine(dr());
            a = 1;
            StartCoroutine(gr());
        }
    }

    public virtual IEnumerator gr()
    {
        kk = 0;
        yield return new WaitForSeconds(3);
        kk = 1;
    }

    /// <summary>
    /// With the default zivot of 10, the first hit already enables dim, since 9 ≤ 18; ten hits of 1
    /// destroy it and spawn raspad.
    /// </summary>
    public virtual void udar(int riba)
    {
        zivot = zivot - riba;
        if(zivot <= 18)
        {
            dim.active = true;
        }
        if(zivot <= 0)
        {
            Destroy(gameObject);
            Instantiate(raspad, transform.position, transform.rotation);
        }
    }

    public virtual IEnumerator dr()
    {
        float delay = Random.Range(1.0f, 8.0f);
        yield return new WaitForSeconds(delay);
        a = 0;
        okr = Random.Range(- 40f, 40f);
    }

    /// <summary>
    /// When colider is true, any collision destroys the object and spawns raspad1.
    /// </summary>
    public virtual void OnCollisionEnter()
    {
        if(colider == true)
        {
            Destroy(gameObject);
            Instantiate(raspad1, transform.position, transform.rotation);
        }
    }

    public virtual void Main()
    {
    }
}
