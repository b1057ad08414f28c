/*
 * kraj destroys the GameObject this component is on; Start and Main are empty.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript38 : MonoBehaviour
{

public NewBehaviourScript38()
{
}

public void  Start (){
}

public void kraj ()
{
	Destroy (gameObject);
}

public void  Main (){
}

}
