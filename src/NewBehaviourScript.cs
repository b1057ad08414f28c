/*
 * Scrolls the "_Detail" texture sideways over time.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {
	 public float scrollSpeed= 0.5f; 
	
	public virtual void Update () {
	 float offset = Time.time * scrollSpeed;
	
	 
	// Halving makes the actual speed half of scrollSpeed, so the default 0.5 moves 0.25 units per
	// second.
	GetComponent<Renderer>().material.SetTextureOffset ("_Detail", new Vector2(offset/2, 0 ));
	}
	
}
