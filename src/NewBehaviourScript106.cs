/*
 * Spawns one raket at this object's position and rotation on start.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript106 : MonoBehaviour {
public Transform raket;
	public virtual void Start () {
	
	Instantiate(raket,transform.position,transform.rotation);
	
	}
	
	
	public virtual void Update () {
	}
}
