/*
 * Both methods are empty, so kraj calls and frame updates do nothing.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript83 : MonoBehaviour
{

    public void kraj()
    {
    }

    public void Update()
    {
    }
}
