using System;
using Boo.Lang.Runtime;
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
        base.transform.Translate(0, (float)(-this.brz) * Time.deltaTime, (float)this.brz * Time.deltaTime / 1.2f);
        this.bom.Rotate(15 * Time.deltaTime, 0, 0);
    }

    public virtual void Main()
    {
    }
}
