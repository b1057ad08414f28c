/*
 * Moves down and forward along its local axes at 40 units per second each. Once its world y drops
 * below -33, it spawns vodoskok and torp at its position and destroys itself.
 */
using System;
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
        transform.Translate(0, 40 * Time.deltaTime * -1, 40 * Time.deltaTime);
        if (!(transform.position.y >= -33))
        {
            UnityEngine.Object.Instantiate(vodoskok, transform.position, vodoskok.rotation);
            UnityEngine.Object.Instantiate(torp, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
