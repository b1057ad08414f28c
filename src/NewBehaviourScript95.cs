/*
 * An empty behaviour: Start, Update and Main have no statements, so attaching it changes nothing.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class NewBehaviourScript95 : MonoBehaviour
{
    public NewBehaviourScript95()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
