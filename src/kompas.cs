using UnityEngine;
[System.Serializable]
public class kompas : MonoBehaviour
{
public GameObject player;

	// Use this for initialization
	public void Start () {
	player = GameObject.FindGameObjectWithTag("avion");
	}
	
	// Update is called once per frame
	public void Update () {
		Vector3 rot = transform.eulerAngles;
        rot.y = player.transform.localEulerAngles.y;
        transform.eulerAngles = rot;
	}
}
