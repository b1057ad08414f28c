/*
 * Sets the render queue of this object's material to qi when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class rndrqui : MonoBehaviour {
public int qi = 560;

		public void Start()
		{
			Renderer smoke = GetComponent<Renderer>();
			smoke.material.renderQueue = qi;
		}
		public void Update()
		{
			
		}
}
