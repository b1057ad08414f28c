using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class NewBehaviourScript19 : MonoBehaviour
{
    public NewBehaviourScript19()
    {
    }

    public virtual void Start()
    {
        GameObject gameObject = GameObject.FindGameObjectWithTag("Enemy");
        gameObject.SendMessage("opaopa");
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
