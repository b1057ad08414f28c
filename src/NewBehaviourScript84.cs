/*
 * Fades the material alpha. promena flips a between 1, which eases alpha toward 0, and 2, which
 * eases it toward 0.1. While a is 0, alpha stays at 1.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript84 : MonoBehaviour
{

    public Renderer rend;
    public int a;
    public float tr = 1;

    public void Start()
    {
        rend = GetComponent<Renderer>();
        // The render queue 2920 is set on the renderer's own material instance.
        rend.material.renderQueue = 2920;
    }

    public void Update()
    {
        if (a == 1)
        {
            tr = Mathf.Lerp(tr, 0, 0.08f * Time.deltaTime);
        }
        if (a == 2)
        {
            tr = Mathf.Lerp(tr, 0.1f, 0.08f * Time.deltaTime);
        }
        Color temp = rend.material.color;
        temp.a = tr;
        rend.material.color = temp;
    }

    public void promena()
    {
        if (a == 0 || a == 2) a = 1;
        else a = 2;
    }
}
