/*
 * Moves along local z while the left mouse button is held; destroyed once below y = 0.
 */
using UnityEngine;

public class NewBehaviourScript26 : MonoBehaviour {

	public float brzina=5;

	void Start () {
	
	}
	
	void Update () {
	
	if (Input.GetMouseButton(0)) transform.Translate (0, 0, brzina*Time.deltaTime);
	if (transform.position.y<0) Destroy(gameObject);
	}
}
