// Stand-in for the sign-in service: the receiver of ConnectToPlaySertivce answers that no sign-in service is
// available here by sending PlayerDisconected back to its object.
using UnityEngine;

public class SignIn : MonoBehaviour
{
	void ConnectToPlaySertivce()
	{
		Engine.Log("SignIn: no sign-in service here");
		gameObject.SendMessage("PlayerDisconected", SendMessageOptions.DontRequireReceiver);
	}
}
