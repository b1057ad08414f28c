/*
 * Eases the svetlo light colour, one channel at a time, toward one of two fixed colours chosen by
 * a, which promena toggles between 0 and 1. Any other value of a leaves the colour unchanged.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript85 : MonoBehaviour
{

    public int a;
    public Light svetlo;

    public void Start()
    {

    }

    public void Update()
    {
        if (a == 1)
        {
            Color temp1 = svetlo.color;
            // Each frame closes 0.2·deltaTime of the remaining gap, about 0.4% per frame at 50
            // fps, so the colour approaches the target but never quite reaches it.
            temp1.r = Mathf.Lerp(svetlo.color.r, 0.74f, 0.2f * Time.deltaTime);
            svetlo.color = temp1;

            Color temp2 = svetlo.color;
            temp2.g = Mathf.Lerp(svetlo.color.g, 0.63f, 0.2f * Time.deltaTime);
            svetlo.color = temp2;

            Color temp3 = svetlo.color;
            temp3.b = Mathf.Lerp(svetlo.color.b, 0.33f, 0.2f * Time.deltaTime);
            svetlo.color = temp3;
        }

        if (a == 0)
        {
            Color temp1 = svetlo.color;
            temp1.r = Mathf.Lerp(svetlo.color.r, 0.84f, 0.2f * Time.deltaTime);
            svetlo.color = temp1;

            Color temp2 = svetlo.color;
            temp2.g = Mathf.Lerp(svetlo.color.g, 0.963f, 0.2f * Time.deltaTime);
            svetlo.color = temp2;

            Color temp3 = svetlo.color;
            temp3.b = Mathf.Lerp(svetlo.color.b, 0.98f, 0.2f * Time.deltaTime);
            svetlo.color = temp3;
        }
    }

    public void promena()
    {
        if (a == 0) a = 1;
        else a = 0;

    }

}
