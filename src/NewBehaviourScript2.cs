/*
 * Each frame moves the object down its local y at brz and forward at brz/1.2 per second, and spins
 * bom about its x axis.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript2 : MonoBehaviour
{
    public Transform bom;

    public int brz;

    public NewBehaviourScript2()
    {
        brz = 60;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Translate(0, -brz * Time.deltaTime, brz * Time.deltaTime / 1.2f);
        this.bom.Rotate(15 * Time.deltaTime, 0, 0);
    }

    public virtual void Main()
    {
    }
}
