using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class NewBehaviourScript21 : MonoBehaviour
{
    public Transform torp;

    public Transform vodoskok;

    public NewBehaviourScript21()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        base.transform.Translate(0, 40 * Time.deltaTime * -1, 40 * Time.deltaTime);
        if (!(base.transform.position.y >= -33))
        {
            Transform transform = UnityEngine.Object.Instantiate(vodoskok, base.transform.position, vodoskok.rotation) as Transform;
            Transform transform2 = UnityEngine.Object.Instantiate(torp, base.transform.position, base.transform.rotation) as Transform;
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
