/// <summary>
/// Ends a round. In single player it waits 2 s, destroys every GameObject, and loads either the
/// start scene or the current scene again, depending on the "vreal" preference. In multiplayer it
/// slows time, tells every peer through a buffered RPC to notify the other planes of a win, and
/// after a second disconnects, unregisters from the master server and loads the start scene.
/// Meanwhile OnGUI covers the screen with tex.
/// </summary>
[System.Serializable]
public class NewBehaviourScript54 : UnityEngine.MonoBehaviour
{
    public float brz;
    public UnityEngine.Texture tex;
    public NewBehaviourScript54() => brz = 64f;
    public virtual System.Collections.IEnumerator Start()
    {
        // A "multip" value of 0, which is also what GetInt returns for a missing key, selects the
        // single-player branch.
        if (UnityEngine.PlayerPrefs.GetInt("multip") == 0)
        {
            yield return new UnityEngine.WaitForSeconds(2);
            // This object is in the list too, but Destroy takes effect at the end of the frame, so
            // the coroutine still reaches the LoadLevel call below.
            UnityEngine.GameObject[] objects = (UnityEngine.GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GameObject));
            foreach (UnityEngine.GameObject obj in objects)
                UnityEngine.Object.Destroy(obj.gameObject);
            if (UnityEngine.PlayerPrefs.GetInt("vreal") == 0)
                UnityEngine.Application.LoadLevel("oro pocetak");
            else
                UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
        }
        else
        {
            // At a time scale of 0.2, the one-second WaitForSeconds below counts scaled time and
            // so takes about five real seconds.
            UnityEngine.Time.timeScale = 0.2f;
            // AllBuffered also runs lusi on this peer and stores the call for players who connect
            // later.
            GetComponent<UnityEngine.NetworkView>().RPC("lusi", UnityEngine.RPCMode.AllBuffered);
            yield return new UnityEngine.WaitForSeconds(1);
            UnityEngine.Network.Disconnect();
            UnityEngine.MasterServer.UnregisterHost();
            UnityEngine.Network.Destroy(gameObject);
            UnityEngine.Application.LoadLevel("oro pocetak");
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI() => UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), tex);
    [UnityEngine.RPC]
    public virtual void lusi()
    {
        // The sender's own object is skipped, so only the other planes receive "pobeda".
        UnityEngine.GameObject[] avioni = UnityEngine.GameObject.FindGameObjectsWithTag("avion");
        foreach (UnityEngine.GameObject avion in avioni)
            if (avion != gameObject)
                avion.SendMessage("pobeda");
    }
}
