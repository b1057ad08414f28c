/*
 * Stores 1 under the "zima" preference when the object starts.
 */
using UnityEngine;

public class nezima : MonoBehaviour {
	void Start() {
	PlayerPrefs.SetInt("zima", 1);
	}
	void Update(){}
}
