/*
 * Scrolls this renderer's main texture vertically: the v offset equals offset times game time, so
 * 0.1 gives 0.5 after five seconds.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript39 : MonoBehaviour
{

public float offset=0.1f;

public NewBehaviourScript39()
{
	offset = 0.1f;
}

public void  Start (){
}

public void  Update (){
GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2(0, offset * Time.time));
}

public void  Main (){
}

}
