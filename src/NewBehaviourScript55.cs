/// <summary>
/// Turns its object at a random yaw rate, re-rolled every 1 to 4 seconds, but only while the object
/// is more than 600 units from the object tagged "Player". The flag b blocks new rolls until the gg
/// coroutine has waited out the rolled time a.
/// </summary>
[System.Serializable]
public class NewBehaviourScript55 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform plejer;
    public float a;
    public float okr;
    public int b;

    public virtual void Start() => plejer = UnityEngine.GameObject.FindGameObjectWithTag("Player").transform;
    public virtual void Update()
    {
        if (b == 0)
        {
            a = UnityEngine.Random.Range(1f, 4f);
            okr = UnityEngine.Random.Range(-50f, 50f);
        }

        float udaljenost = (transform.position - plejer.position).magnitude;
        // This test holds for any okr: a value of -40 fails the first part but passes the second,
        // since -40 is below 25.
        if ((okr > -25f || !(okr >= 25f)))
        {
            if (!(udaljenost <= 600))
                transform.Rotate(0, okr * UnityEngine.Time.deltaTime, 0);
        }

        if (b == 0)
        {
            b = 1;
            StartCoroutine(gg());
        }
    }

    public virtual System.Collections.IEnumerator gg()
    {
        yield return new UnityEngine.WaitForSeconds(a);
        b = 0;
    }
}
