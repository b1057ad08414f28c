/// <summary>
/// Flies its object forward at a steady speed while an upward speed fades out. Its Start coroutine
/// switches a turning mode over time, and Update reads that mode to pick the yaw direction.
/// </summary>
[System.Serializable]
public class NewBehaviourScript50 : UnityEngine.MonoBehaviour
{
    public float brz;
    public int a;
    public float up;
    public NewBehaviourScript50() 
    {
        brz = 100f;
        up = 40f;
    }
    public virtual System.Collections.IEnumerator Start()
    {
        // While a is 0 during the first second there is no turn. Then a is 1 for 3 s (right at
        // 10°/s), then 2 for 4 s (left at 20°/s), and it stays 1 from 8 s on.
        yield return new UnityEngine.WaitForSeconds(1);
        a = 1;
        yield return new UnityEngine.WaitForSeconds(3);
        a = 2;
        yield return new UnityEngine.WaitForSeconds(4);
        a = 1;
    }

    public virtual void Update()
    {
        // Lerping toward 0 by deltaTime each frame shrinks up geometrically. At 60 fps it keeps
        // about 59/60 of its value per frame, so the climb fades over a few seconds.
        up = UnityEngine.Mathf.Lerp(up, 0, UnityEngine.Time.deltaTime);
        transform.Translate(0, up * UnityEngine.Time.deltaTime, brz * UnityEngine.Time.deltaTime);
        if (a == 1)
            transform.Rotate(0, 10 * UnityEngine.Time.deltaTime, 0);
        if (a == 2)
            transform.Rotate(0, -20 * UnityEngine.Time.deltaTime, 0);
    }
}
