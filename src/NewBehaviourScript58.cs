/// <summary>
/// Pins its local rotation to a fixed angle every frame, overriding any other rotation.
/// </summary>
[System.Serializable]
public class NewBehaviourScript58 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update() => transform.localEulerAngles = new UnityEngine.Vector3(0, 12.5f, 270);
}
