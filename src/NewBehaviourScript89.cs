/*
 * Every 0.1 to 1.5 seconds, picks a random height a between 1.1 and 4.1 and moves the local y
 * toward it once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript89 : MonoBehaviour
{

    public float a;
    public float b;
    public int c;

    public void Start()
    {

    }

    public void Update()
    {

        if (c == 0)
        {
            c = 1;
            a = Random.Range(1.1f, 4.1f);
            Vector3 temp = transform.localPosition;
            // Only one step is taken per pick; at 50 fps it covers 2.4·0.02, about 5% of the gap.
            temp.y = Mathf.Lerp(transform.localPosition.y, a, 2.4f * Time.deltaTime);
            transform.localPosition = temp;
            StartCoroutine(go());
        }
    }

    public IEnumerator go()
    {
        b = Random.Range(0.1f, 1.5f); yield return new WaitForSeconds(b); c = 0;
    }
}
