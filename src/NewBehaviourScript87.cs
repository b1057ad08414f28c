/*
 * Start and kraj are both empty, so calling them does nothing.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript87 : MonoBehaviour
{

    public void Start()
    {

    }

    public void kraj()
    {

    }

}
