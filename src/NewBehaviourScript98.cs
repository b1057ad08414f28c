/*
 * Runs a level's flow from progress saved in PlayerPrefs. Update spawns lobanja prefabs while nivo
 * / 2 exceeds brlob plus the ones spawned this session. While pokret is 0 it also spawns up to
 * brojav avion prefabs on a half circle of radius udalj. Each avio() call advances a counter that
 * moves tekstovi through stages 0, 1, 2 and 3, and nivniv raising nivo moves stage 1 to stage 2.
 * OnGUI draws the overlays and the continue/stop dialog, and coroutines raise or clear the flags
 * a, c, d, nn, njnj and vre after fixed delays.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class NewBehaviourScript98 : MonoBehaviour
{
    public Transform avion;
    public int udalj = 25000;
    public int vre;
    public int brojav = 2;
    public int nivo;
    public int a;
    public int b;
    public int c;
    public string tekst;
    public string tekst1;
    public string tekstpobeda;
    public string stop;
    public GUISkin skin;
    public Texture poluprovidna;
    public Texture pobeda;
    public int avionkraj;
    public int tekstovi;
    public int nn;
    public int pokret;
    public int niv;
    public int njnj;
    public Transform lobanja;
    public int brlob;
    public int be;
    public int d;
    public int sto;
    public int stopp;

    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a key never written, so a fresh save starts brlob,
        // tekstovi and avionkraj at zero.
        brlob = PlayerPrefs.GetInt("lobanja1");
        tekstovi = PlayerPrefs.GetInt("tekstovi");
        avionkraj = PlayerPrefs.GetInt("avionkraj");
        stop = "Do you want to stop military practice";
        tekst = "Army start practice in mountain! Save the ecology of our world!! Find missiles and destroy monsters! You can stop or continue army practice.";
        tekstpobeda = "  Army stop the drill??";
        tekst1 = "Army start drill again!!! Fight for your environment!!!!!!!";
        nivo = PlayerPrefs.GetInt("nivoo");
        stopp = PlayerPrefs.GetInt("stopavio");
        // niv starts one below nivo, so the check niv + 1 < nivo in Update stays false until
        // nivniv raises nivo. For example, nivo 7 gives niv 6, and 7 < 7 is false; after
        // nivniv(8), 7 < 8 is true.
        niv = nivo - 1;
        if(nivo > 15)
        {
            brojav = 3;
        }
        // A saved avpoj above 0 sets c to 1, so the level-5 trigger in Update, which needs c == 0,
        // does not fire again; avpoj 3 or ppo 2 also blocks spawning through pokret.
        if(PlayerPrefs.GetInt("avpoj") > 0)
        {
            c = 1;
        }
        if(PlayerPrefs.GetInt("avpoj") == 3)
        {
            pokret = 1;
        }
        if(PlayerPrefs.GetInt("ppo") == 2)
        {
            pokret = 1;
        }
    }

    /// <summary>
    /// After 20 seconds c becomes 2, which together with a == 1 lets OnGUI open the continue/stop
    /// dialog.
    /// </summary>
    public virtual IEnumerator ruru()
    {
        yield return new WaitForSeconds(20);
        c = 2;
    }

    /// <summary>
    /// Clearing d after 3 seconds spaces lobanja spawns at least 3 seconds apart.
    /// </summary>
    public virtual IEnumerator mula()
    {
        yield return new WaitForSeconds(3);
        d = 0;
    }

    public virtual void Update()
    {
        // Integer division: with nivo 9 and brlob 1, 9 / 2 = 4 > 1 + be, so be can reach 3, one
        // spawn per 3-second window.
        if(nivo / 2 > brlob + be)
        {
            if(d == 0)
            {
                d = 1;
                be = be + 1;
                // The integer Random.Range excludes its maximum, so x and z fall in -5000..3999.
                int x = Random.Range(- 5000, 4000);
                int z = Random.Range(- 5000, 4000);
                Instantiate(lobanja, new Vector3(x, 3700, z), transform.rotation);
                StartCoroutine(mula());
            }
        }
        // A saved stopavio of 1 skips all avion spawning and the stage check below; the lobanja
        // spawning above still runs.
        if(stopp == 1)
        {
            return;
        }
        // Only nivo 5 passes both checks; its first pass saves avpoj 1, arms a and c, and starts
        // the 20-second wait for the dialog.
        if(nivo > 4)
        {
            if(nivo < 6)
            {
                if(b == 0)
                {
                    if(c == 0)
                    {
                        PlayerPrefs.SetInt("avpoj", 1);
                        a = 1;
                        c = 1;
                        StartCoroutine(ruru());
                    }
                }
            }
            // The angle lies in 0..3.14 radians, so Sin is never negative and each spawn has x ≥
            // 0; for example, faa 1.57 gives about (25000, 2800, 0).
            float faa = Random.Range(0, 3.14f);
            GameObject[] avi = GameObject.FindGameObjectsWithTag("ava");
            if(pokret == 0)
            {
                if(avi.Length < brojav)
                {
                    // vre stays 1 while la waits 3 to 59 seconds, so at most one avion spawns per
                    // wait.
                    if(vre == 0)
                    {
                        Instantiate(avion, new Vector3(udalj * Mathf.Sin(faa), 2800, udalj * Mathf.Cos(faa)), transform.rotation);
                        StartCoroutine(la());
                    }
                }
            }
        }
        // When stage 1 is active and nivniv has raised nivo, this moves to stage 2, saves tekstovi
        // 2 and ppo 3, re-enables spawning and shows tekst1 through lapa.
        if(niv + 1 < nivo)
        {
            if(tekstovi == 1)
            {
                niv = nivo;
                pokret = 0;
                tekstovi = 2;
                PlayerPrefs.SetInt("tekstovi", 2);
                PlayerPrefs.SetInt("ppo", 3);
                StartCoroutine(lapa());
            }
        }
    }

    public virtual IEnumerator je()
    {
        yield return new WaitForSeconds(2);
        sto = 2;
        Time.timeScale = 0.0001f;
    }

    /// <summary>
    /// The tekst1 overlay appears 14 seconds after the call and stays for 5 seconds.
    /// </summary>
    public virtual IEnumerator lapa()
    {
        yield return new WaitForSeconds(14);
        njnj = 1;
        yield return new WaitForSeconds(5);
        njnj = 0;
    }

    public virtual IEnumerator la()
    {
        vre = 1;
        int ran = Random.Range(3, 60);
        yield return new WaitForSeconds(ran);
        vre = 0;
    }

    /// <summary>
    /// Setting nivo higher than niv + 1 is what triggers the stage 1 to stage 2 step in Update.
    /// </summary>
    public virtual void nivniv(int ka)
    {
        nivo = ka;
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        // Font sizes follow the screen height: at 720 pixels the label gets 51 and the button 55.
        skin.label.fontSize = Screen.height / 14;
        skin.button.fontSize = Screen.height / 13;
        if(a == 1)
        {
            if(c == 2)
            {
                // While sto is 0 the dialog keeps timeScale at 0.0001, which nearly freezes the
                // scene; both buttons restore 1 and set sto to 3, which closes the dialog.
                if(sto == 0)
                {
                    Time.timeScale = 0.0001f;
                    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), poluprovidna);
                    GUI.Label(new Rect(Screen.width / 6, Screen.height / 7, 2 * Screen.width / 3, 3 * Screen.height / 4), tekst);
                    if(GUI.Button(new Rect(Screen.width / 4.1f, 4 * Screen.height / 5, Screen.width / 4, Screen.height / 6), "continue"))
                    {
                        PlayerPrefs.SetInt("stopavio", 2);
                        Time.timeScale = 1;
                        sto = 3;
                    }
                    // Stop saves stopavio 1, so later Start calls read stopp 1 and skip spawning;
                    // it also blocks spawning now and sends krajc to each "ava"-tagged object.
                    if(GUI.Button(new Rect(Screen.width / 2, 4 * Screen.height / 5, Screen.width / 4, Screen.height / 6), "stop"))
                    {
                        PlayerPrefs.SetInt("stopavio", 1);
                        Time.timeScale = 1;
                        sto = 3;
                        pokret = 1;
                        GameObject[] ee = GameObject.FindGameObjectsWithTag("ava");
                        foreach (GameObject ud in ee)
                        {
                            ud.SendMessage("krajc");
                        }
                    }
                    // fa later sets a to 2 and b to 1, which keeps this dialog and the level-5
                    // trigger from arming again.
                    StartCoroutine(fa());
                }
            }
        }
        // nn is 1 only in roro's 3.5-second window, so the pobeda overlay flashes after stages 1
        // and 3.
        if(nn == 1)
        {
            if(tekstovi == 1 || tekstovi == 3)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), poluprovidna);
                GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 6, 2 * Screen.width / 3, Screen.height / 4), pobeda);
                GUI.Label(new Rect(Screen.width / 6, Screen.height / 2, 2 * Screen.width / 3, 3 * Screen.height / 4), tekstpobeda);
            }
        }
        if(njnj == 1)
        {
            if(tekstovi == 2)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), poluprovidna);
                GUI.Label(new Rect(Screen.width / 6, Screen.height / 7, 2 * Screen.width / 3, 3 * Screen.height / 4), tekst1);
            }
        }
    }

    /// <summary>
    /// Starting from 0, the tenth call moves stage 0 to stage 1, and any call past 70 while in
    /// stage 2 moves it to stage 3. Each step saves tekstovi and avpoj, stops spawning and shows
    /// the victory overlay through roro; stage 1 also saves ppo 2, so a later Start keeps pokret at
    /// 1.
    /// </summary>
    public virtual void avio()
    {
        avionkraj++;
        if(avionkraj > 9)
        {
            if(tekstovi < 1)
            {
                niv = nivo;
                PlayerPrefs.SetInt("tekstovi", 1);
                PlayerPrefs.SetInt("avpoj", 2);
                PlayerPrefs.SetInt("ppo", 2);
                tekstovi = 1;
                StartCoroutine(roro());
                pokret = 1;
            }
        }
        if(avionkraj > 70)
        {
            if(tekstovi == 2)
            {
                PlayerPrefs.SetInt("tekstovi", 3);
                PlayerPrefs.SetInt("avpoj", 3);
                tekstovi = 3;
                StartCoroutine(roro());
                pokret = 1;
            }
        }
    }

    public virtual IEnumerator roro()
    {
        yield return new WaitForSeconds(1);
        nn = 1;
        yield return new WaitForSeconds(3.5f);
        nn = 0;
    }

    public virtual IEnumerator fa()
    {
        yield return new WaitForSeconds(5);
        b = 1;
        a = 2;
    }

    public virtual void Main()
    {
    }
}
