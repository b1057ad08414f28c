/*
 * Losing application focus disconnects the network, unregisters from the master server and loads
 * "oro pocetak".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class focus : MonoBehaviour {

public float vre = 5;
    IEnumerator Start(){
        vre *= 0.0001f;
        yield return new WaitForSeconds(2);
        // vre goes from 5 to 0.0005 at once, then to 0.5 after two seconds.
        vre *= 1000;
    }

    void Update() {
    }

 void OnApplicationFocus(bool hasFocus){
    if (!hasFocus){
        Network.Disconnect();
        MasterServer.UnregisterHost();
Application.LoadLevel("oro pocetak");
    }
}
}
