/*
 * Deactivates its GameObject one second after it starts updating. a returns to 0 in the same step,
 * so re-enabling the object repeats the one-second cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript88 : MonoBehaviour
{

    public int a;

    public void Start()
    {
    }

    public void Update()
    {

        if (a == 0)
        {
            a = 1;
            StartCoroutine(dd());
        }
    }

    public IEnumerator dd()
    {
        yield return new WaitForSeconds(1);
        gameObject.active = false;
        a = 0;
    }
}
