/*
 * On start, destroys its own object when the stored "nova1" count exceeds a random threshold of
 * 300 to 599. At 450, 150 of the 300 thresholds destroy it, a one-in-two chance.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class NewBehaviourScript94 : MonoBehaviour
{
    public NewBehaviourScript94()
    {
    }

    public virtual void Start()
    {
        var novc = UnityEngine.Random.Range(300, 600);
        if(PlayerPrefs.GetInt('n'.ToString() + 'o'.ToString() + 'v'.ToString() + 'a'.ToString() + 'c'.ToString() + '1'.ToString()) > novc)
            Destroy(gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
