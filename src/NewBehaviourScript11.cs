/*
 * Keeps this object across scene loads and drops to the lowest quality level on single-core
 * machines.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript11 : MonoBehaviour {
	public Transform a;
	public Transform b;
	public Transform e;
	public int c;
	public int n;
	  public string gg;
	
	public virtual void Awake () {
		Object.DontDestroyOnLoad(transform.gameObject);
	}
	
	public virtual void Start () {
			foreach (string qualityName in QualitySettings.names) {
				// The loop repeats the same check once per quality level, so the setting is
				// applied only when the processor count is 1.
				if (SystemInfo.processorCount==1) QualitySettings.SetQualityLevel(0,true);
			}
				        string txt = "Hello World!";
					n=txt.Length;
				        Debug.Log(txt[1]);

				  // Removing six characters from index 1 of "Hello World!" gives "Horld!", and n
				  // holds 12.
				  gg = txt.Remove(1,6);
	}
}
