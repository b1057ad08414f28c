/*
 * Shows a Connect button that sends a message to the other scripts on this object, and logs the
 * connect and disconnect events those scripts send back.
 */
using UnityEngine;

// JavaScript usage example. Forwards events to other scripts. This is a hack, but an easy one


[System.Serializable]
public class JSUseExample : MonoBehaviour
{
	public void OnGUI() {
		//Draws the button that asks the attached scripts to connect
		if (GUI.Button(new Rect(10,70,200,70), "Connect")) 
			gameObject.SendMessage("ConnectToPlaySertivce"); 
	}

	public void PlayerConnectd() {
		Debug.Log("Player Connected Event received");
	}
	
	public void PlayerDisconected() {
		Debug.Log("Player Disconected Event received");
	}
}
