/// <summary>
/// Destroys its own GameObject when kraj is called, for example through SendMessage.
/// </summary>
[System.Serializable]
public class NewBehaviourScript62 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void kraj() => UnityEngine.Object.Destroy(gameObject);
}
