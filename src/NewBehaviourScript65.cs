/// <summary>
/// Scrolls its material texture vertically in cycles: the offset grows at scrollSpeed per second
/// and snaps back to 0 about every 10 seconds.
/// </summary>
[System.Serializable]
public class NewBehaviourScript65 : UnityEngine.MonoBehaviour
{
    public float scrollSpeed;
    public UnityEngine.Renderer rend;
    public float vre;
    public float vre1;
    public NewBehaviourScript65() => scrollSpeed = 0.5f;
    public virtual void Start() => rend = GetComponent<UnityEngine.Renderer>();
    public virtual void Update()
    {
        // vre1 marks the start of the current cycle. At 20.5 s with vre1 at 10, 10 + 10 is under
        // 20.5, so a new cycle starts and the offset returns to 0.
        if (!(vre1 + 10 >= UnityEngine.Time.timeSinceLevelLoad))
            vre1 = UnityEngine.Time.timeSinceLevelLoad;
        vre = UnityEngine.Time.timeSinceLevelLoad - vre1;
        float pomak = vre * scrollSpeed;
        // rend.material gives this renderer its own material instance, so other objects that share
        // the material do not scroll.
        rend.material.mainTextureOffset = new UnityEngine.Vector2(0, pomak);
    }
}
