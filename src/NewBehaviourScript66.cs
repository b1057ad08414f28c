/// <summary>
/// Runs a nest scene. Start activates the nest chosen by the "gnezdasce" preference and plays
/// background clip 1. klopa plays clip 0, shows koske for 6.5 s, then returns to clip 1. orlic
/// switches to orlic1's view, covers the screen with tex for 4 s, and after 11 more seconds loads
/// the start scene and records a win in the preferences.
/// </summary>
[System.Serializable]
public class NewBehaviourScript66 : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip[] clip;
    public UnityEngine.AudioSource aud;
    public UnityEngine.GameObject orao;
    public UnityEngine.GameObject koske;
    public UnityEngine.GameObject orlic1;
    public UnityEngine.GameObject cam;
    public UnityEngine.Texture tex;
    public int a;
    public UnityEngine.GameObject[] gnezda;
    public int gnez;

    public virtual void Start()
    {
        gnez = UnityEngine.PlayerPrefs.GetInt("gnezdasce");
        // The stored index must be inside gnezda; a missing key reads as 0.
        gnezda[gnez].active = true;
        aud = GetComponent<UnityEngine.AudioSource>();
        orao = UnityEngine.GameObject.FindGameObjectWithTag("avion");
        // clip must hold at least two entries, since indexes 0 and 1 are both used.
        aud.clip = clip[1];
        aud.Play();
    }

    public virtual System.Collections.IEnumerator klopa()
    {
        aud.clip = clip[0];
        aud.Play();
        yield return new UnityEngine.WaitForSeconds(0.5f);
        koske.active = true;
        yield return new UnityEngine.WaitForSeconds(6.5f);
        koske.active = false;
        aud.clip = clip[1];
        aud.Play();
    }

    public virtual System.Collections.IEnumerator orlic()
    {
        orlic1.active = true;
        cam.active = false;
        a = 1;
        yield return new UnityEngine.WaitForSeconds(4);
        a = 0;
        yield return new UnityEngine.WaitForSeconds(11);
        UnityEngine.Application.LoadLevel("oro pocetak");
        // Clearing these keys and adding 1 to "nivopobeda" and 10 to "lobanja" happens in the same
        // step as the load call.
        UnityEngine.PlayerPrefs.DeleteKey("novac1");
        UnityEngine.PlayerPrefs.DeleteKey("nivoo");
        UnityEngine.PlayerPrefs.SetInt("nivopobeda", UnityEngine.PlayerPrefs.GetInt("nivopobeda") + 1);
        UnityEngine.PlayerPrefs.SetInt("lobanja", UnityEngine.PlayerPrefs.GetInt("lobanja") + 10);
    }

    public virtual void OnGUI()
    {
        if (a == 1)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), tex);
    }
}
