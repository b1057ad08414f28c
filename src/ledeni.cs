using UnityEngine;

[System.Serializable]
public class ledeni : MonoBehaviour {

	public GameObject oroled , oromes;
	public int boja;

	// Use this for initialization
	void Start () {
	
		boja = PlayerPrefs.GetInt("boja");
		
		if(boja == 6){
			oroled.active = true;
			oromes.active = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
