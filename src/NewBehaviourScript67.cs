/// <summary>
/// Controls the weather. Each frame it shows or hides the rain pair by kis and the snow pair by
/// sne, and eases the skybox blend and the emission of the cilindar material toward targets chosen
/// by a. With a at 1 it heads toward a dark, overcast look, and at 0 back toward clear; any other
/// value freezes both.
/// </summary>
[System.Serializable]
public class NewBehaviourScript67 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject sneg;
    public UnityEngine.GameObject sneg1;
    public int a;
    public float oblak;
    public UnityEngine.GameObject cilindar;
    public float d;
    public int sne;
    public int kis;
    public UnityEngine.GameObject kisa;
    public UnityEngine.GameObject kisa1;
    public UnityEngine.Renderer rend;
    public NewBehaviourScript67() 
    {
        oblak = 1f;
        d = 0.6f;
    }

    public virtual void Start()
    {
        // This changes the scene's shared skybox material, not a copy.
        UnityEngine.RenderSettings.skybox.SetFloat("_SkyBlend", oblak);
        rend = this.cilindar.GetComponent<UnityEngine.Renderer>();
        rend.material.SetColor("_Emission", new UnityEngine.Vector4(d, d, d, d));
    }

    public virtual void Update()
    {
        if (kis == 1)
        {
            this.kisa.active = true;
            kisa1.active = true;
        }
        else
        {
            this.kisa.active = false;
            kisa1.active = false;
        }

        if (sne == 1)
        {
            sneg.active = true;
            sneg1.active = true;
        }
        else
        {
            sneg.active = false;
            sneg1.active = false;
        }

        if (a == 1)
        {
            // Lerp with t = 0.3·deltaTime closes about 30% of the remaining gap per second, so
            // oblak heading from 1 toward 0 is near 0.74 after one second.
            oblak = UnityEngine.Mathf.Lerp(oblak, 0, 0.3f * UnityEngine.Time.deltaTime);
            UnityEngine.RenderSettings.skybox.SetFloat("_SkyBlend", oblak);
            d = UnityEngine.Mathf.Lerp(d, 0.1f, 0.3f * UnityEngine.Time.deltaTime);
            rend.material.SetColor("_Emission", new UnityEngine.Vector4(d, d, d, d));
        }

        if (a == 0)
        {
            oblak = UnityEngine.Mathf.Lerp(oblak, 1, 0.3f * UnityEngine.Time.deltaTime);
            UnityEngine.RenderSettings.skybox.SetFloat("_SkyBlend", oblak);
            // Clear weather returns emission to 0.44, not to the starting 0.6, so d drifts down at
            // first even while a is 0.
            d = UnityEngine.Mathf.Lerp(d, 0.44f, 0.3f * UnityEngine.Time.deltaTime);
            rend.material.SetColor("_Emission", new UnityEngine.Vector4(d, d, d, d));
        }
    }
}
