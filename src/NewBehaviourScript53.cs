/// <summary>
/// An empty behaviour whose Start and Update do nothing.
/// </summary>
[System.Serializable]
public class NewBehaviourScript53 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
