using System;
using UnityEngine;

[Serializable]
public class FadeLight : MonoBehaviour
{
    public float delay;

    /// total time to fade the light
    public float fadeTime;

    private float fadeSpeed;

    private float intensity;

    /// color of the light (alpha is not used)
    private Color color;

    // Use this for initialization
    public virtual void Start()
    {
        if(GetComponent<Light>() == null)
        {
            Destroy(this);
            return;
        }
        intensity = GetComponent<Light>().intensity;
        fadeTime = Mathf.Abs(fadeTime);
        if(fadeTime > 0f)
        {
            fadeSpeed = intensity / fadeTime;
        }
        else
        {
            fadeSpeed = intensity;
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if(delay > 0f)
        {
            delay -= Time.deltaTime;
        }
        else if(intensity > 0f)
        {
            intensity -= fadeSpeed * Time.deltaTime;
            GetComponent<Light>().intensity = intensity;
        }
    }
}
