/*
 * Start, Update and Main are empty, so this component adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript37 : MonoBehaviour
{

public NewBehaviourScript37()
{
}

public void  Start (){
}

public void  Update (){
}

public void  Main (){
}

}
