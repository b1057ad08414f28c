/*
 * When it starts, adds the scene ubrzanje to the scene already loaded.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript42 : MonoBehaviour
{

public NewBehaviourScript42()
{
}

public void  Start (){
	Application.LoadLevelAdditive("ubrzanje");
}

public void  Update (){
}

public void  Main (){
}

}
