/*
 * Applies an area effect once, when the object starts. An "avion"-tagged object is sent udari 40
 * if a "gnezdo" lies within 899 units; otherwise it gets distance-based damage within 1200 units.
 * Every "Enemy" within 950 units gets kraj, and b keeps the avion from being hit twice. The object
 * destroys itself 6 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class NewBehaviourScript99 : MonoBehaviour
{
    public int a;
    public int b;

    public virtual IEnumerator Start()
    {
        GameObject[] enem = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject orao = GameObject.FindGameObjectWithTag("avion");
        GameObject gnezdo = GameObject.FindGameObjectWithTag("gnezdo");
        if(gnezdo)
        {
            if((gnezdo.transform.position - transform.position).magnitude < 899)
            {
                if(b == 0)
                {
                    b = 1;
                    orao.SendMessage("udari", 40);
                }
            }
        }
        foreach (GameObject ud in enem)
        {
            if((ud.transform.position - transform.position).magnitude < 950)
            {
                ud.SendMessage("kraj");
            }
        }
        if((orao.transform.position - transform.position).magnitude < 1200)
        {
            if(b == 0)
            {
                b = 1;
                if(a == 0)
                {
                    // Damage is 1500 / distance, capped at 8: at 300 units it is 5, below 187.5
                    // units the cap applies, and at 1199 units it is about 1.25.
                    float uda = 1500 / (orao.transform.position - transform.position).magnitude;
                    if(uda > 8)
                    {
                        uda = 8;
                    }
                    orao.SendMessage("udari", uda);
                }
                else
                {
                    // A nonzero a replaces the distance-based amount with a flat 2.
                    orao.SendMessage("udari", 2);
                }
            }
        }
        yield return new WaitForSeconds(6);
        Destroy(gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
