/// <summary>
/// Sets the render queue of ob's material to trans, 2900 by default, which falls after alpha-tested
/// geometry (2450) and before transparent objects (3000).
/// </summary>
[System.Serializable]
public class NewBehaviourScript69 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Renderer rend;
    public UnityEngine.GameObject ob;
    public UnityEngine.Material mat;
    public int trans;
    public NewBehaviourScript69() => trans = 2900;
    public virtual void Start()
    {
        rend = ob.GetComponent<UnityEngine.Renderer>();
        // This edits the renderer's own material instance and leaves other users of the material
        // unchanged.
        rend.material.renderQueue = trans;
    }

    public virtual void Update()
    {
    }
}
