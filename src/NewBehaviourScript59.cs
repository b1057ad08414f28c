/// <summary>
/// On start, finds its Animation component and plays the "let" clip at double speed; that clip must
/// exist on the component.
/// </summary>
[System.Serializable]
public class NewBehaviourScript59 : UnityEngine.MonoBehaviour
{
    public float animbrz;
    public UnityEngine.Animation anim;
    public NewBehaviourScript59() => animbrz = 2f;
    public virtual void Start()
    {
        anim = GetComponent<UnityEngine.Animation>();
        anim["let"].speed = 2f;
    }

    public virtual void Update()
    {
    }
}
