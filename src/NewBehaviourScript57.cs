/// <summary>
/// Once the object comes within udalj units of the "Player" object, it spawns eksp at its own
/// position and sends the player "udar" with 40, one time only.
/// </summary>
[System.Serializable]
public class NewBehaviourScript57 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform plejer;
    public float frek;
    public float udaljkraj;
    public float ud;
    public float udalj;
    public UnityEngine.Transform eksp;
    public int a;
    public NewBehaviourScript57()
    {
        frek = 1f;
        udaljkraj = 420f;
        ud = 20f;
        udalj = 100f;
    }

    public virtual void Start() => plejer = UnityEngine.GameObject.FindGameObjectWithTag("Player").transform;
    public virtual void Update()
    {
        // With udalj at 100, a distance of 99.9 triggers this and a distance of exactly 100 does
        // not.
        if (!((transform.position - plejer.position).magnitude >=
            udalj))
        {
            if (a == 0)
            {
                UnityEngine.Object.Instantiate(eksp, transform.position, eksp.rotation);
                plejer.SendMessage("udar", 40);
                // Setting a to 1 stops the blast and the damage from repeating on later frames
                // while the player stays in range.
                a = 1;
            }
        }
    }
}
