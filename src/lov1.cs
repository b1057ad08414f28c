/*
 * Drives a player-controlled object that locks onto, pulls toward and collects GameObjects tagged
 * "Enemy", and keeps the score, level and counters in PlayerPrefs. Start loads the saved values,
 * fixes the current level from the thresholds in nini and may switch scenes through rokenrol. Each
 * Update scans every enemy and picks the claw texture. While the attack flag a is 1, Update steers
 * and pulls toward enemies in range and, on contact, applies damage or counts the capture and pays
 * rewards. Short coroutines reset flags, time scale and camera distance after fixed delays, and
 * OnGUI draws the button and overlays from those flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lov1 : MonoBehaviour
{
    public Animation anim;
    public GameObject oro;
    public Joystick rotateJoystick;
    public GameObject fusss;
    public GameObject krc;
    /// <summary>
    /// Set back to 0 by la; no other shown code reads it.
    /// </summary>
    private int gm = 0;
    private int pbp;
    public int jj = 0;
    public float fg = 0;
    public float camdis = 8f;
    public GameObject cam;
    public LayerMask mask;
    /// <summary>
    /// Rebuilt every frame in Update from the "Enemy" tag, so destroyed or newly spawned enemies
    /// are picked up on the next frame.
    /// </summary>
    public GameObject[] enemy;
    /// <summary>
    /// Attack window flag. The mouse, the on-screen button or the vireal==1 auto-trigger sets it to
    /// 1, and fa sets it back to 0 after 1.4 seconds. It is also cleared when lov reaches brlov.
    /// </summary>
    public int a;
    public GameObject[] lovina;
    private SmoothFollow1 cama;
    public float ugao;
    /// <summary>
    /// Base distance that scales every range check in Update: detect and aim at disen/1.7
    /// (+3·lovac), pull at disen (+2·lovac), contact at disen/disul.
    /// </summary>
    public float disen = 15f;
    public GameObject centar;
    public Texture[] hvatanje;
    public Texture nest;
    public int nes = 0;
    public int b = 0;
    public int gg = 0;
    public float aa = 0;
    /// <summary>
    /// Captures counted in the current run. Once it reaches brlov, a contact with any of the first
    /// 30 lovi names ends the attack instead of counting. oraoklopa resets it to 0.
    /// </summary>
    public int lov = 0;
    public GameObject gnezdo;
    public float skret = 0.1f;
    public string[] lovi;
    /// <summary>
    /// Read from PlayerPrefs in Start. It widens every range and the aim angle: each point adds 3
    /// to the detect radius, 2 to the pull radius and 1 degree to the aim cone.
    /// </summary>
    public float lovac = 120f;
    public int k = 0;
    public int[] poeni;
    public GameObject spaw;
    /// <summary>
    /// Capture limit compared with lov; brojlov raises it by one per message.
    /// </summary>
    public int brlov = 1;
    public GameObject slicice;
    public int jed = 0;
    public GameObject strela;
    public int strel = 0;
    public int[] jedenje;
    /// <summary>
    /// While 1, Update pitches the object at -60 degrees per second.
    /// </summary>
    public int ok = 0;
    public int izi = 0;
    public int izim = 0;
    public Texture zel;
    /// <summary>
    /// Per-index targets compared against brlovo at the end of each capture pass to count ul.
    /// </summary>
    public int[] brhrana;
    /// <summary>
    /// Per-index capture counts, loaded from the "hranabr&lt;i&gt;" keys in Start. Start writes 38
    /// entries, so the array must hold at least 38.
    /// </summary>
    public int[] brlovo;
    /// <summary>
    /// Ascending score thresholds. novc is compared against them to set the level, and jojoi
    /// indexes the next threshold to cross.
    /// </summary>
    public int[] nini;
    public int ul = 0;
    public int ul1 = 0;
    public int novc = 0;
    public int nn = 0;
    public GUISkin skin;
    public int ninn = 0;
    public int rom = 0;
    public int jojoi = 0;
    public float inc = 0;
    public int hoho = 0;
    public int hoho1 = 0;
    public int ra;
    public GameObject rakegnez;
    public int brra = 0;
    /// <summary>
    /// Remaining count read from the "rakete" key. If it is 0 or less when checked in Update,
    /// rakegnez is deactivated.
    /// </summary>
    public int ragne = 50;
    public int nivo = 0;
    public GameObject avcen;
    public Texture lobanja;
    public Texture poluprovidna;
    public int pojeni = 0;
    public GameObject orlic;
    public int brroc = 0;
    /// <summary>
    /// Lock so that only one damage hit lands per contact. vuvu clears it 2 seconds after a hit.
    /// </summary>
    public int vu = 0;
    public int vucko = 6;
    public float meda = 15f;
    public int lovco = 0;
    public int mnj = 0;
    public int[] lobo;
    public int lnj = 0;
    public int upp = 0;
    public float cdis = 0.85f;
    public int spee = 0;
    public int kolo = 0;
    /// <summary>
    /// Three-state aim lock. 0 means idle, 1 means guma has been started, and 2 means the
    /// 1.2-second locked phase in which Update snaps rotation and slows time.
    /// </summary>
    public int grogro = 0;
    public int vireal = 0;
    public float tims = 0.3f;
    /// <summary>
    /// Divisor for the contact radius. With disen 15 and disul 50, contact happens inside 0.3
    /// units.
    /// </summary>
    public int disul = 50;
    /// <summary>
    /// Lerp rate for the pull toward an enemy. It grows during the locked phase and guma resets it
    /// to dama1.
    /// </summary>
    public float dama = 0.4f;
    public float dama1 = 0.4f;
    public string[] oronivo;
    public int oror = 0;
    /// <summary>
    /// Enemy object names that take the damage path instead of the capture path in Update.
    /// </summary>
    public string[] preda = new string[] { "tasdja", "vuk", "dingo", "medved" };
    public Texture kandj;
    public Texture kandj1;
    public Texture kandj2;
    public int mult = 0;


    /// <summary>
    /// Runs as a coroutine so that rokenrol fires 0.5 seconds after the other fields and scene
    /// references are set up.
    /// </summary>
    public IEnumerator Start()
    {
        oror = PlayerPrefs.GetInt("biroro");
        cam = GameObject.Find("Camera");
        mult = PlayerPrefs.GetInt("multip");
        vireal = PlayerPrefs.GetInt("vreal");

        int jjj = PlayerPrefs.GetInt("boja");

        // The key is "lovac1" plus the integer "boja" value formatted with no decimals, so boja 3
        // reads "lovac1" + "3".
        lovac = PlayerPrefs.GetInt("lovac1" + jjj.ToString("f0"));
        lovco = PlayerPrefs.GetInt("lovac1" + jjj.ToString("f0"));


        // Per-level score total, keyed by the oronivo entry selected by the saved "biroro" index.
        // oronivo must contain that index.
        novc = PlayerPrefs.GetInt(oronivo[oror] + "n");

        lobo = new int[] { 0, 1, 1, 0, 1, 0, 1, 0, 0, 0, 1, 0, 1, 0, 0, 1, 0, 0, 1, 0, 1, 0, 0, 0, 0, 1, 0, 1, 0, 0, 1, 0, 0, 1, 0, 1, 1, 0, 0, 1, 0, 1, 1 };
        brhrana = new int[] { 48, 12, 36, 12, 5, 34, 3, 4, 15, 4, 6, 3, 4, 12, 3, 8, 4, 3, 9, 6, 2, 5, 5, 2, 1, 4, 12, 3, 9, 2, 1, 3, 2, 2, 2, 2, 2, 2 };

        nini = new int[] { 300, 700, 1100, 1500, 2000, 2500, 3100, 3700, 4200, 4800, 5600, 6300, 7000, 7800, 8600, 9300, 10000, 10700, 11500, 12100, 12900, 13800, 14500, 15400, 16300, 17000, 18200, 19500, 20700, 22000, 23200, 24500, 26000, 28000, 30000, 31000, 32200, 34000, 36000, 38000, 40500, 43000, 45500, 48000, 51000, 54000, 57000, 60000, 64000, 68000, 72000, 76000, 80000, 85000, 90000, 95000, 100000, 110000, 120000, 135000, 150000, 170000, 200000, 230000, 300000, 400000, 500000, 700000, 1000000, 1001000 };


        // Finds the band that novc lies strictly inside. For novc 1000: 700 < 1000 < 1100 at lo=1,
        // so the level saved is 3 and jojoi becomes 2. A value equal to a threshold or below 300
        // matches no band and leaves nivo at 0.
        for (int lo = 0; lo < nini.Length - 1; lo++)
        {
            if (novc > nini[lo] && novc < nini[lo + 1])
            {
                PlayerPrefs.SetInt(oronivo[oror], lo + 2);
                nivo = PlayerPrefs.GetInt(oronivo[oror]);

                jojoi = lo + 1;
            }
        }

        if (rakegnez)
        {
            // The rakegnez object is enabled only above level 4, with a positive "rakete" count,
            // and when "stopavio" is not 1.
            if (nivo > 4 && PlayerPrefs.GetInt("rakete") > 0 && PlayerPrefs.GetInt("stopavio") != 1)
            {
                rakegnez.active = true;
                ragne = PlayerPrefs.GetInt("rakete");


            }
        }

        // Reads the 38 "hranabr<i>" counters into brlovo. Only keys reading 0 are written back,
        // with 0.
        for (int i = 0; i < 38; i++)
        {
            if (PlayerPrefs.GetInt("hranabr" + i.ToString("f0")) == 0)
            {
                PlayerPrefs.SetInt("hranabr" + i.ToString("f0"), 0);
            }
            brlovo[i] = PlayerPrefs.GetInt("hranabr" + i.ToString("f0"));
        }
        // poeni has 37 entries and is indexed by the capture index k, so lovi indices that reach
        // the reward code must stay below 37.
        poeni = new int[] { 30, 50, 80, 70, 100, 70, 82, 60, 120, 80, 50, 90, 40, 70, 60, 120, 90, 180, 60, 90, 60, 45, 55, 75, 50, 80, 110, 180, 120, 43, 43, 43, 43, 43, 43, 43, 43 };

        jedenje = new int[] { 3, 3, 5, 4, 6, 5, 4, 5, 6, 6, 4, 7, 3, 6, 3, 5, 7, 9, 4, 7, 5, 4, 5, 6, 3, 5, 6, 9, 7, 5, 5, 5, 5, 5, 5, 5, 5, 5 };
        spaw = GameObject.Find("spawnpauza");



        // cama must resolve here, because Update, OnGUI and fa write cama.distanc with no null
        // check.
        cama = cam.GetComponent<SmoothFollow1>();

        centar = GameObject.FindGameObjectWithTag("centar");
        gnezdo = GameObject.FindGameObjectWithTag("gnezdo");

        yield return new WaitForSeconds(0.5f);
        rokenrol();
    }


    public void lovac1(int hj)
    {
    }

    public void brojlov() { brlov++; }

    /// <summary>
    /// Shows "+30" for 2 seconds through pojeni=2. Random.Range over 0 to 18 falls below 17 about
    /// 17 times in 18, which adds 30 to novc and the two money keys. Otherwise "lobanja" is
    /// incremented and the skull overlay is shown.
    /// </summary>
    public IEnumerator krajzmaj()
    {


        pojeni = 2;
        float gugu1 = Random.Range(0f, 18f);

        if (gugu1 < 17)
        {
            novc += 30;
            PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac") + 30);
            PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1") + 30); spaw.SendMessage("bodovi", 30);

        }
        else
        {
            PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 1);

            StartCoroutine(moto());
            spaw.SendMessage("lob");
        }
        yield return new WaitForSeconds(2);
        pojeni = 0;
    }

    /// <summary>
    /// Same pattern as krajzmaj with pojeni=1, a roll over 0 to 15 and a threshold of 14. About 14
    /// times in 15 it pays 100; otherwise "lobanja" is incremented.
    /// </summary>
    public IEnumerator krajaviii()
    {

        pojeni = 1;
        float gugu = Random.Range(0f, 15f);

        if (gugu < 14)
        {
            novc += 100;
            PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac") + 100);
            PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1") + 100);
            spaw.SendMessage("bodovi", 100);

        }
        else
        {

            PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 1);

            StartCoroutine(moto());
            spaw.SendMessage("lob");

        }
        yield return new WaitForSeconds(2);
        pojeni = 0;
    }

    /// <summary>
    /// Runs after contact. It pitches the object for 0.8 seconds through upp, then turns the
    /// SphereCollider back on, which the locked aim phase in Update turned off.
    /// </summary>
    public IEnumerator krok()
    {
        upp = 1;
        yield return new WaitForSeconds(0.8f);
        upp = 0;
        this.gameObject.GetComponent<SphereCollider>().enabled = true;
    }

    /// <summary>
    /// Restores normal speed after the slowdown set in Update. WaitForSeconds uses scaled time, so
    /// at timeScale 0.4 the 1.5 seconds last about 3.75 real seconds.
    /// </summary>
    public IEnumerator govor()
    {
        yield return new WaitForSeconds(1.5f);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Started once per lock when grogro is 0. It waits 0.1 seconds, then holds grogro=2 for 1.2
    /// scaled seconds, which is 4 real seconds at tims 0.3. It then restores timeScale, sends
    /// "sensplus" and resets dama to dama1.
    /// </summary>
    public IEnumerator guma()
    {

        yield return new WaitForSeconds(0.1f);
        grogro = 2;
        yield return new WaitForSeconds(1.2f);
        grogro = 0;
        Time.timeScale = 1;
        this.gameObject.SendMessage("sensplus");
        dama = dama1;
    }


    public void Update()
    {

        if (upp == 1)
        {

            transform.Rotate(-150 * Time.deltaTime, 0, 0);
        }

        // meda recovers by 0.04 per second until it reaches 15.
        if (meda < 15)
        {

            meda += 0.04f * Time.deltaTime;
        }


        brroc = brlov;





        if (ok == 1)
        {

            transform.Rotate(-60 * Time.deltaTime, 0, 0);
        }






        // Fires first after 60 seconds of game time. aa then moves 20 ahead and mi reopens gg
        // after 20 seconds, so it fires again about every 20 seconds. The disen increase applies
        // only while disen is below 3.4.
        if (Time.time > 60 + aa && gg == 0)
        {
            aa += 20;
            if (disen < 3.4f)
            {
                disen += 0.22f;
            }
            gg = 1;

            StartCoroutine(mi());
        }



        enemy = GameObject.FindGameObjectsWithTag("Enemy");








        if (lov == 0)
        {
            // On platforms other than Android, holding the left mouse button starts the same
            // attack as the on-screen button. It restarts fa on every frame the button is held.
            if (Input.GetMouseButton(0))
            {
                if (Application.platform != RuntimePlatform.Android)
                {


                    fusss.active = true;
                    cama.distanc = cdis * 2;
                    a = 1;
                    StartCoroutine(fa());
                }

            }
        }




        for (int g = 0; g < enemy.Length; g++)
        {



            Vector3 toEnemy = enemy[g].transform.position - transform.position;
            Vector3 forward = transform.forward;
            // Angle between facing and the enemy direction, in 0 to 180 degrees, compared with
            // ugao (or ugao+lovac) as the aim cone.
            float enemyAngle = Vector3.Angle(toEnemy, forward);






            // When vireal is above 0, a visible enemy inside the wider radius 1.2·disen+3·lovac
            // and inside ugao slows time to 0.4 before any capture, and govor restores it.
            if (vireal > 0)
            {
                if ((enemy[g].transform.position - transform.position).magnitude < 1.2f * disen + 3 * lovac)
                {
                    if (enemy[g].GetComponentInChildren<Renderer>().isVisible)
                    {

                        if (lov == 0)
                        {
                            if (enemyAngle < ugao)
                            {
                                Time.timeScale = 0.4f;

                                StartCoroutine(govor());
                            }
                        }
                    }
                }
            }







            // Each enemy sets kandj, so the texture left after the loop is the one from the last
            // enemy in the array. kandj2 shows only if that enemy is close, visible and inside the
            // cone.
            if ((enemy[g].transform.position - transform.position).magnitude < disen / 1.7f + 3 * lovac)
            {


                if (enemy[g].GetComponentInChildren<Renderer>().isVisible)
                {
                    if (enemyAngle < ugao + lovac)
                    {
                        // dj clears izim after 0.5 seconds. Starting it only on the 0-to-1 change
                        // keeps the green indicator from stacking coroutines.
                        if (izim == 0) { StartCoroutine(dj()); }
                        izim = 1;
                        kandj = kandj2;
                        // With vireal 1 the attack starts on its own whenever an enemy is in
                        // range, with no button press.
                        if (vireal == 1)
                        {
                            fusss.active = true;
                            cama.distanc = cdis * 2;
                            a = 1;
                            StartCoroutine(fa());
                        }


                    }
                    else { kandj = kandj1; }
                }
                else { kandj = kandj1; }
            }
            else { kandj = kandj1; }





            if (a == 1)
            {



                if ((enemy[g].transform.position - transform.position).magnitude < disen / 1.7f + 3 * lovac)
                {
                    if (enemyAngle < ugao + lovac)
                    {

                        // Locked phase: the object snaps to face the target, slows time to tims,
                        // raises the pull rate by 33 per second and turns off the rotation
                        // constraint and collider, which contact and krok turn back on.
                        if (grogro == 2)
                        {

                            transform.LookAt(enemy[g].transform);
                            Time.timeScale = tims;
                            dama += 33 * Time.deltaTime;
                            this.gameObject.SendMessage("lovor");
                            this.gameObject.SendMessage("sensminus");
                            this.gameObject.GetComponent<RotationConstraint>().enabled = false;
                            this.gameObject.GetComponent<SphereCollider>().enabled = false;
                        }

                        var rotation = Quaternion.LookRotation(enemy[g].transform.position - transform.position);
                        // Outside the locked phase the rotation eases toward the enemy at a rate
                        // of 7.3 per second.
                        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 7.3f * Time.deltaTime);

                        if (grogro == 0)
                        {
                            grogro = 1;
                            StartCoroutine(guma());
                        }









                    }
                }








                if ((enemy[g].transform.position - transform.position).magnitude < disen + 2 * lovac)
                {

                    // Each axis moves by the fraction dama·deltaTime of its gap. With dama 0.4 at
                    // 50 fps, that is 0.8% per frame, so the pull is gentle until the locked phase
                    // raises dama.
                    var new_x = Mathf.Lerp(transform.position.x, enemy[g].transform.position.x, dama * Time.deltaTime);
                    transform.position = new Vector3(new_x, transform.position.y, transform.position.z);



                    var new_y = Mathf.Lerp(transform.position.y, enemy[g].transform.position.y, dama * Time.deltaTime);
                    transform.position = new Vector3(transform.position.x, new_y, transform.position.z);

                    var new_z = Mathf.Lerp(transform.position.z, enemy[g].transform.position.z, dama * Time.deltaTime);
                    transform.position = new Vector3(transform.position.x, transform.position.y, new_z);
                }

                // Contact test with the same radius as the block below. "plen" is sent before the
                // hit is resolved.
                if ((enemy[g].transform.position - transform.position).magnitude < disen / disul) { this.gameObject.SendMessage("plen"); }


                if ((enemy[g].transform.position - transform.position).magnitude < disen / disul)
                {
                    this.gameObject.GetComponent<RotationConstraint>().enabled = true;

                    StartCoroutine(krok()); Time.timeScale = 1;

                    // Damage path for the "suparnik" object. Example: zivot 10, angle 45 (below
                    // 60, so dam 3) and lovco 4 give 10 − (3 + 4/2) = 5. The remaining value is
                    // sent as "kraja", and vu blocks another hit for 2 seconds.
                    if (enemy[g].name == "suparnik")
                    {

                        if (vu == 0)
                        {


                            krc.active = true;
                            vucko = enemy[g].GetComponent<suparnik>().zivot;

                            vu = 1;

                            int dam = 6;

                            float hor = enemy[g].GetComponent<suparnik>().angle;

                            if (hor < 60)
                            {
                                dam = 3;
                            }

                            vucko = vucko - (dam + lovco / 2);

                            enemy[g].SendMessage("kraja", vucko);

                            StartCoroutine(vuvu());



                            if (vucko <= 0)
                            {
                                this.gameObject.SendMessage("vrulov");

                                enemy[g].SendMessage("kraj");
                                novc += 200;

                                PlayerPrefs.SetInt(oronivo[oror] + "n", PlayerPrefs.GetInt(oronivo[oror] + "n") + 200);

                                PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac") + 200);
                                // The suparnik branch and the preda branch both credit their kill
                                // to counter 29, which the capture path never increments.
                                PlayerPrefs.SetInt("hranabr" + 29.ToString("f0"), PlayerPrefs.GetInt("hranabr" + 29.ToString("f0")) + 1);
                                PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1") + 200);


                                cam.SendMessage("ulov");

                                cam.SendMessage("nov", 200);
                                spaw.SendMessage("bodovi", 200);

                            }

                        }


                    }




                    // Same damage rule for each name in preda. A kill also shows lovina[62],
                    // counts one capture, and adds jedenje[23] − 1 to jed.
                    for (int l = 0; l < preda.Length; l++)
                    {

                        if (enemy[g].name == preda[l])
                        {

                            if (vu == 0)
                            {


                                krc.active = true;
                                vucko = enemy[g].GetComponent<predatori>().zivot;

                                vu = 1;

                                int damm = 6;

                                float horr = enemy[g].GetComponent<predatori>().angle;

                                if (horr < 60)
                                {
                                    damm = 3;
                                }

                                vucko = vucko - (damm + lovco / 2);

                                enemy[g].SendMessage("kraja", vucko);

                                StartCoroutine(vuvu());



                                if (vucko <= 0)
                                {
                                    this.gameObject.SendMessage("vrulov");

                                    enemy[g].SendMessage("kraj");
                                    novc += 200;

                                    PlayerPrefs.SetInt(oronivo[oror] + "n", PlayerPrefs.GetInt(oronivo[oror] + "n") + 200);

                                    PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac") + 200);
                                    PlayerPrefs.SetInt("hranabr" + 29.ToString("f0"), PlayerPrefs.GetInt("hranabr" + 29.ToString("f0")) + 1);
                                    PlayerPrefs.SetInt("novac1", PlayerPrefs.GetInt("novac1") + 200);


                                    cam.SendMessage("ulov");

                                    cam.SendMessage("nov", 200);
                                    spaw.SendMessage("bodovi", 200);

                                    lovina[62].active = true;
                                    lov++;
                                    jed += jedenje[23] - 1;




                                    krc.active = true;
                                    // A counter value of exactly 1 means this was the first kill
                                    // of this kind. It shows the overlay and adds to "lobanja".
                                    if (PlayerPrefs.GetInt("hranabr" + 29.ToString("f0")) > 0)
                                    {
                                        if (PlayerPrefs.GetInt("hranabr" + 29.ToString("f0")) < 2)
                                        {
                                            StartCoroutine(momo());
                                            lnj = 1;
                                            PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 1);

                                            spaw.SendMessage("lob");
                                        }
                                    }
                                }

                            }
                        }


                    }




                    // Scans lovi by index. A match with index below 30 after lov reaches brlov
                    // resets the camera, starts mnjm, clears a and returns from Update, which also
                    // skips the remaining enemies and the rocket check this frame.
                    for (int x = 0; x < lovi.Length; x++)
                    {

                        if (x < 30)
                        {
                            if (lov >= brlov)
                            {
                                if (enemy[g].name == lovi[x])
                                {


                                    cama.distanc = cdis;
                                    mnj = 1;
                                    StartCoroutine(mnjm());
                                    a = 0;

                                    return;

                                }
                            }
                        }
                        if (lov < brlov)
                        {
                            if (enemy[g].name == lovi[x])
                            {
                                // Captures counted toward lov are indices below 30 and 32 to 36.
                                // Indices 30 and 31 still pay rewards but do not raise lov.
                                if (x < 30 || x == 32 || x == 33 || x == 34 || x == 35 || x == 36)
                                {
                                    if (x < 30 || x == 32 || x == 33 || x == 34 || x == 35 || x == 36)
                                    {
                                        this.gameObject.SendMessage("vrulov");
                                        lov++;
                                        if (strel == 0) { strel = 1; }
                                    }
                                    brlovo[x]++;

                                    enemy[g].SendMessage("kraj");

                                    k = x;


                                    cam.SendMessage("ulov");

                                    cam.SendMessage("nov", poeni[k]);

                                    if (mult > 0)
                                    {
                                        this.gameObject.SendMessage("ululov", 1, SendMessageOptions.DontRequireReceiver);
                                    }
                                    novc += poeni[k];


                                    // Stored totals add inc times the reward on top of the base,
                                    // while novc gets only the base. With poeni 80 and inc 0.5,
                                    // 120 is saved and novc rises by 80.
                                    PlayerPrefs.SetInt(oronivo[oror] + "n", (int)(PlayerPrefs.GetInt(oronivo[oror] + "n") + poeni[k] + inc * poeni[k]));

                                    PlayerPrefs.SetInt("novac", (int)(PlayerPrefs.GetInt("novac") + poeni[k] + inc * poeni[k]));





                                    PlayerPrefs.SetInt("novac1", (int)(PlayerPrefs.GetInt("novac1") + poeni[k] + inc * poeni[k]));


                                    // Per-index counters are kept for k below 29 and above 31.
                                    // Index 29 is updated only by the kill branches, and 30 and 31
                                    // by neither.
                                    if (k < 29)
                                    {
                                        PlayerPrefs.SetInt("hranabr" + k.ToString("f0"), PlayerPrefs.GetInt("hranabr" + k.ToString("f0")) + 1);
                                    }
                                    if (k > 31)
                                    {
                                        PlayerPrefs.SetInt("hranabr" + k.ToString("f0"), PlayerPrefs.GetInt("hranabr" + k.ToString("f0")) + 1);
                                    }


                                    spaw.SendMessage("bodovi", poeni[k]);

                                    // A stored counter of exactly 1 after this capture means the
                                    // first capture of this index. lobo marks which indices also
                                    // add to "lobanja" on that first capture.
                                    if (PlayerPrefs.GetInt("hranabr" + k.ToString("f0")) > 0)
                                    {
                                        if (PlayerPrefs.GetInt("hranabr" + k.ToString("f0")) < 2)
                                        {
                                            StartCoroutine(momo());
                                            if (lobo[k] == 1)
                                            {
                                                lnj = 1;
                                                PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 1);
                                                spaw.SendMessage("lob");

                                            }
                                            else { lnj = 0; }
                                        }
                                    }






                                    // Crosses at most one threshold per capture. jojoi then points
                                    // at the next entry of nini, so a large jump in novc takes
                                    // several captures to catch up. Reaching jojoi 5 turns on the
                                    // hokaj component on the camera.
                                    if (novc > nini[jojoi])
                                    {
                                        PlayerPrefs.SetInt(oronivo[oror], jojoi + 2);
                                        nivo = PlayerPrefs.GetInt(oronivo[oror]);
                                        PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 1);

                                        spaw.SendMessage("lob");
                                        if (avcen) { avcen.SendMessage("nivniv", PlayerPrefs.GetInt("nivoo")); }

                                        jojoi++;


                                        if (jojoi == 5)
                                        {
                                            cam.GetComponent<hokaj>().enabled = true;
                                        }

                                        StartCoroutine(luplup());

                                    }

                                    jed += jedenje[k] - 1;

                                    if (mult == 10)
                                    {
                                        if (k > 29)
                                        {
                                            // Indices above 29 are shifted down by 2 before being
                                            // sent, so capture 32 sends 30.
                                            slicice.SendMessage("teksture", k - 2, SendMessageOptions.DontRequireReceiver);

                                        }
                                        else { slicice.SendMessage("teksture", k, SendMessageOptions.DontRequireReceiver); }

                                    }



                                    krc.active = true;


                                    if (nes == 0)
                                    {

                                        if (x < 30 || x == 32 || x == 33 || x == 34 || x == 35 || x == 36)
                                        {

                                            if (x < 30) { lovina[k].active = true; }
                                        }
                                    }
                                    if (x == 32) { lovina[63].active = true; }
                                    if (x == 33) { lovina[64].active = true; }
                                    if (x == 34) { lovina[65].active = true; }
                                    if (x == 35) { lovina[66].active = true; }
                                    if (x == 36) { lovina[67].active = true; }

                                }
                            }
                        }



                        // Index 30 takes its own path: it adds to "lobanja", shows the overlay and
                        // sends "kraj1" instead of "kraj".
                        if (enemy[g].name == lovi[x] && x == 30)
                        {
                            PlayerPrefs.SetInt("lobanja", PlayerPrefs.GetInt("lobanja") + 1);

                            spaw.SendMessage("lob");

                            StartCoroutine(moto());
                            enemy[g].SendMessage("kraj1");



                        }





                        // ul counts the indices whose target in brhrana has been reached. re saves
                        // it to ul1 and resets it.
                        if (brhrana[x] <= brlovo[x])
                        {
                            ul++;


                        }
                    }

                    // Runs on every contact frame, so re may be started more than once for one
                    // contact.
                    b = 1;
                    StartCoroutine(re());
                }







                if (rakegnez)
                {
                    if (rakegnez.active == true)
                    {
                        if (ragne > 0)
                        {
                            if ((rakegnez.transform.position - transform.position).magnitude < 100)
                            {
                                // brra counts rockets already out. Example: brra 1 uses 3 − 1 = 2,
                                // takes 2 from ragne and the saved key, and sets brra to 3. ispala
                                // lowers brra again.
                                if (brra < 3)
                                {
                                    ragne = ragne - (3 - brra);
                                    PlayerPrefs.SetInt("rakete", PlayerPrefs.GetInt("rakete") - (3 - brra));

                                    lovina[58].active = true;
                                    lovina[59].active = true;
                                    lovina[60].active = true;

                                    this.gameObject.SendMessage("raketaa", 3 - brra);
                                    brra = 3;

                                }


                            }


                        }
                        else { rakegnez.active = false; }
                    }
                }
            }
        }
    }





    /// <summary>
    /// Clears the capture count and hides every lovina entry below 58 and entries 62 to 68. Entries
    /// 58 to 61, used for the rockets, stay as they are.
    /// </summary>
    public void oraoklopa()
    {
        lov = 0;
        for (int i = 0; i < lovina.Length; i++)
        {
            if (i < 58) { lovina[i].active = false; }
            if (i == 62) { lovina[62].active = false; }
            if (i == 63) { lovina[63].active = false; }
            if (i == 64) { lovina[64].active = false; }
            if (i == 65) { lovina[65].active = false; }
            if (i == 66) { lovina[66].active = false; }
            if (i == 67) { lovina[67].active = false; }
            if (i == 68) { lovina[68].active = false; }


        }
    }




    public IEnumerator mnjm()
    {
        yield return new WaitForSeconds(3);
        mnj = 0;
    }

    public IEnumerator vuvu()
    {
        yield return new WaitForSeconds(2);
        vu = 0;
    }



    public void ispala() { brra--; }

    public IEnumerator dj()
    {
        yield return new WaitForSeconds(0.5f);

        izim = 0;






    }
    public IEnumerator mi()
    {
        yield return new WaitForSeconds(20);
        gg = 0;
    }

    public IEnumerator fa()
    {

        yield return new WaitForSeconds(1.4f);
        cama.distanc = cdis;
        a = 0;
    }

    public IEnumerator la()
    {

        yield return new WaitForSeconds(0.9f);
        gm = 0;
    }

    /// <summary>
    /// Saves ul into ul1 before resetting it. After 1.1 seconds it blinks b off and on three times
    /// at 0.2-second steps and leaves it at 0.
    /// </summary>
    public IEnumerator re()
    {
        ul1 = ul;
        yield return new WaitForSeconds(0.5f);
        this.gameObject.SendMessage("hvat");
        yield return new WaitForSeconds(0.6f);
        ul = 0;

        b = 0;
        yield return new WaitForSeconds(0.2f);
        b = 1;
        yield return new WaitForSeconds(0.2f);
        b = 0;
        yield return new WaitForSeconds(0.2f);
        b = 1;
        yield return new WaitForSeconds(0.2f);
        b = 0;
        yield return new WaitForSeconds(0.2f);
        b = 1;
        yield return new WaitForSeconds(0.2f);
        b = 0;

    }


    /// <summary>
    /// Runs once from Start. From level 3 upward in scene "oraoplanina1", it saves position and
    /// local Euler angles to PlayerPrefs before loading "oraoplangot1".
    /// </summary>
    public void rokenrol()
    {
        if (nivo > 2)
        {
            if (Application.loadedLevelName == "oraoplanina1")
            {

                PlayerPrefs.SetFloat("pozicijax", transform.position.x);
                PlayerPrefs.SetFloat("pozicijay", transform.position.y);
                PlayerPrefs.SetFloat("pozicijaz", transform.position.z);


                PlayerPrefs.SetFloat("rotacijax", transform.localEulerAngles.x);
                PlayerPrefs.SetFloat("rotacijay", transform.localEulerAngles.y);
                PlayerPrefs.SetFloat("rotacijaz", transform.localEulerAngles.z);


                Application.LoadLevel("oraoplangot1");

            }

        }
    }




    public void OnGUI()
    {
        GUI.skin = skin;



        // Text size and every rectangle below scale with the screen, so the layout keeps its
        // proportions at any resolution.
        skin.label.fontSize = Screen.height / 17;

        if (pojeni == 1)
        {
            GUI.Label(new Rect(Screen.width / 5, Screen.height / 2.5f, Screen.width / 1.27f, Screen.height / 1.8f), " +100");
        }
        if (pojeni == 2)
        {
            GUI.Label(new Rect(Screen.width / 5, Screen.height / 2.5f, Screen.width / 1.27f, Screen.height / 1.8f), " +30");
        }

        if (vireal == 0)
        {
            // Touch button, shown only when vireal is 0. It starts the same 1.4-second attack as
            // the mouse path and also sends "la1"; kandj is drawn over it.
            if (GUI.Button(new Rect(Screen.width / 28, Screen.height / 2, Screen.height / 6.3f, Screen.height / 6.3f), "", "kandja"))
            {
                fusss.active = true;
                cama.distanc = cdis * 2;
                a = 1;
                StartCoroutine(fa());
                this.gameObject.SendMessage("la1");
            }


            GUI.DrawTexture(new Rect(Screen.width / 28, Screen.height / 2, Screen.height / 6.3f, Screen.height / 6.3f), kandj);

        }



        if (rom == 1)
        {
            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 4, Screen.width / 4, Screen.height / 2), lobanja);
            GUI.Label(new Rect(Screen.width / 6, Screen.height / 2, Screen.width / 3, Screen.height / 1.8f), "LEVEL UP! ");
        }


        // izim is 1 for the 0.5 seconds after an enemy first enters the aim cone.
        if (izim == 1) { GUI.DrawTexture(new Rect(Screen.width / 38, Screen.height - 8 * Screen.width / 38, Screen.width / 7.5f, Screen.width / 7.5f), zel); }
        if (hoho1 == 1) { GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 4, Screen.width / 4, Screen.height / 2), lobanja); }
    }


    /// <summary>
    /// hoho is 1 for 2 seconds. When lnj was set by a first capture, the skull overlay then follows
    /// for 2 seconds after a further 0.5-second pause, and lnj is cleared.
    /// </summary>
    public IEnumerator momo()
    {
        hoho = 1;
        yield return new WaitForSeconds(2);
        hoho = 0;
        if (lnj == 1)
        {
            yield return new WaitForSeconds(0.5f);
            hoho1 = 1;
            yield return new WaitForSeconds(2);
            hoho1 = 0;
            lnj = 0;
        }


    }
    /// <summary>
    /// Shows the skull overlay through hoho1 from 0.5 seconds to 2.5 seconds after the call.
    /// </summary>
    public IEnumerator moto()
    {
        yield return new WaitForSeconds(0.5f);
        hoho1 = 1;
        yield return new WaitForSeconds(2);
        hoho1 = 0;

    }
    /// <summary>
    /// Shows the "LEVEL UP!" overlay through rom for 3 seconds, starting 1 second after a threshold
    /// is crossed.
    /// </summary>
    public IEnumerator luplup()
    {
        yield return new WaitForSeconds(1);
        rom = 1;
        yield return new WaitForSeconds(3);
        rom = 0;
    }
}
