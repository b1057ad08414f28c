/// <summary>
/// Keeps its object from shrinking below the scale it had on Awake: when the x scale drops under
/// the stored value, all three axes are restored.
/// </summary>
[System.Serializable]
public class NewBehaviourScript56 : UnityEngine.MonoBehaviour
{
    private float xx;
    private float yy;
    private float zz;

    public virtual void Awake()
    {
        xx = transform.localScale.x;
        yy = transform.localScale.y;
        zz = transform.localScale.z;
    }

    public virtual void Update()
    {
        // Only x is compared, so a shrink on y or z alone is left as is, and growth above the
        // starting scale is also kept.
        if (!(transform.localScale.x >= xx))
        {
            UnityEngine.Vector3 skala = transform.localScale;
            skala.x = xx;
            transform.localScale = skala;
            skala = transform.localScale;
            skala.y = yy;
            transform.localScale = skala;
            skala = transform.localScale;
            skala.z = zz;
            transform.localScale = skala;
        }
    }
}
