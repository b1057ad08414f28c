using UnityEngine;

[System.Serializable]
public class NewBehaviourScript111 : MonoBehaviour {
	
	public virtual void Start () {



	}
	
	public virtual void Update () {
	gameObject.transform.localScale=new Vector3(0.7f,0.7f,0.7f);

	}
}
