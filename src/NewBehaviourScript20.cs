/*
 * After a delay of yie seconds, casts one ray forward up to 2000 units and reacts to the tag of
 * the first thing it hits. It spawns vodoskok for voda and eksp for tle, and for Player it spawns
 * eksp and sends udar with 20. It destroys itself whether or not anything was hit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript20 : MonoBehaviour
{
    public Transform vodoskok;

    public Transform eksp;

    public float yie;

    public NewBehaviourScript20()
    {
        yie = 0.2f;
    }

    public virtual IEnumerator Start()
    {
        // Looked up before the wait, so this is the Player-tagged object that existed at start.
        var pl = GameObject.FindGameObjectWithTag("Player");
        
        yield return new WaitForSeconds(yie);
        
        var hit = default(RaycastHit);
        var downRay = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(downRay, out hit, 2000))
        {
            if (hit.transform.tag == "voda")
                UnityEngine.Object.Instantiate(vodoskok, hit.point, vodoskok.rotation);
            if (hit.transform.tag == "tle")
                UnityEngine.Object.Instantiate(eksp, hit.point, eksp.rotation);
            if (hit.transform.tag == "Player")
            {
                UnityEngine.Object.Instantiate(eksp, hit.point, eksp.rotation);
                pl.SendMessage("udar", 20);
            }
        }
    
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
