/*
 * On start, sends the message opaopa to the first object found with the Enemy tag, and does
 * nothing afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript19 : MonoBehaviour
{
    public NewBehaviourScript19()
    {
    }

    public virtual void Start()
    {
        GameObject enemy = GameObject.FindGameObjectWithTag("Enemy");
        enemy.SendMessage("opaopa");
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
