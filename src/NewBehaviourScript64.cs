/// <summary>
/// Removes its object after vrem seconds, or sooner once it is more than raz units from the object
/// tagged "avion".
/// </summary>
[System.Serializable]
public class NewBehaviourScript64 : UnityEngine.MonoBehaviour
{
    public float vrem;
    public UnityEngine.Transform oro;
    public int raz;
    public UnityEngine.LayerMask mask;
    public NewBehaviourScript64() 
    {
        vrem = 0.4f;
        raz = 120;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        // FindGameObjectWithTag must return an object here, or reading .transform fails before the
        // timer starts.
        oro = UnityEngine.GameObject.FindGameObjectWithTag("avion").transform;
        yield return new UnityEngine.WaitForSeconds(vrem);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Update()
    {
        // If the plane is destroyed later, Unity's null test skips the distance check and only the
        // timer remains.
        if (oro)
        {
            if (!((transform.position - oro.position).magnitude <= raz))
                UnityEngine.Object.Destroy(gameObject);
        }
    }
}
