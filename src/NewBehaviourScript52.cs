/// <summary>
/// Holds a life value, zivot, that starts at 771 and that zivo overwrites with whatever number it
/// is given.
/// </summary>
[System.Serializable]
public class NewBehaviourScript52 : UnityEngine.MonoBehaviour
{
    public int zivot;
    public NewBehaviourScript52() => zivot = 771;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void zivo(int zi) => zivot = zi;
}
