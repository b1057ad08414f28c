/*
 * Averages the frame rate over each updateInterval and, when a is 1, shows it on the attached
 * GUIText and drops to quality level 0 if the average is below 17. Separately, any screen wider
 * than 1400 pixels forces level 0 every frame.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(GUIText))]
public class f : MonoBehaviour
{
    public float updateInterval = 0.5f;
    public Material mat;
    public int a;
    private float accum;
    private int frames;
    private float timeleft;
    public virtual void Start()
    {
        // Without a GUIText the component disables itself, so Update never runs.
        if (!this.GetComponent<GUIText>())
        {
            print("FramesPerSecond needs a GUIText component!");
            this.enabled = false;
            return;
        }
        timeleft = updateInterval;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds each frame's timeScale-weighted rate, so 25 frames of 0.02 s at timeScale 1 sum to
        // 1250 and average 50.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        if (timeleft <= 0)
        {
            if (this.a == 1)
                GetComponent<GUIText>().text = "" + (accum / frames).ToString("f2");
            if (this.a == 1 && !(accum / frames >= 17))
                QualitySettings.SetQualityLevel(0, true);
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
        if (Screen.width > 1400)
            QualitySettings.SetQualityLevel(0, true);
    }
}
