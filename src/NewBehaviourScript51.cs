/// <summary>
/// Aims its object at the first object tagged "meta" that lies within ugao1 degrees of where avio
/// is facing, and returns that target or null each physics step. The flag bb and the gg coroutine
/// make it zero its local rotation about every 0.9 s, and a records whether a target is locked. The
/// rotation1 and ugao arrays are indexed per tagged target, so they must hold at least as many
/// entries as there are such objects.
/// </summary>
[System.Serializable]
public class NewBehaviourScript51 : UnityEngine.MonoBehaviour
{
    public float damping;
    public UnityEngine.LayerMask mask;
    public float ugao1;
    public int[] ugao;
    public int a;
    public int bb;
    public UnityEngine.Transform avio;
    public float x;
    public float y;
    public float z;
    public UnityEngine.Quaternion[] rotation1;
    public NewBehaviourScript51() 
    {
        damping = 3f;
        ugao1 = 10f;
    }
    public virtual void Start()
    {
    }

    public virtual UnityEngine.GameObject FixedUpdate()
    {
        // bb stays 1 until gg clears it 0.9 s later, so this reset runs about once per 0.9 s
        // rather than on every step.
        if (bb == 0)
        {
            bb = 1;
            ResetAngles();
            StartCoroutine(gg());
        }

        x = transform.localEulerAngles.x;
        y = transform.localEulerAngles.y;
        z = transform.localEulerAngles.z;
        UnityEngine.GameObject[] mete = UnityEngine.GameObject.FindGameObjectsWithTag("meta");
        int broj = mete.Length;
        for (int i = 0; i < mete.Length; i++)
        {
            rotation1[i] = UnityEngine.Quaternion.LookRotation(mete[i].transform.position - avio.position);
            // The angle is truncated to int before the test. With the default ugao1 of 10, an
            // angle of 10.9° becomes 10 and fails the under-10 check, while 9.9° becomes 9 and
            // locks on.
            ugao[i] = (int)UnityEngine.Quaternion.Angle(avio.rotation, rotation1[i]);
            if (!(ugao[i] >= ugao1))
            {
                a = 1;
                transform.LookAt(mete[i].transform);
                // The first qualifying target in FindGameObjectsWithTag order wins, and later
                // targets are not examined.
                return mete[i];
            }

            // A target outside the cone clears the lock and zeroes the rotation before the next
            // target is tried.
            a = 0;
            ResetAngles();
        }

        // With no tagged targets the loop body never runs, so the angles are zeroed here instead.
        if (broj == 0)
            ResetAngles();
        return null;
    }

    private void ResetAngles()
    {
        // Each axis is zeroed with its own read-modify-write because the Vector3 returned by
        // localEulerAngles is a struct copy. The end result is the identity local rotation.
        UnityEngine.Vector3 ugl = transform.localEulerAngles;
        ugl.x = 0;
        transform.localEulerAngles = ugl;
        ugl = transform.localEulerAngles;
        ugl.y = 0;
        transform.localEulerAngles = ugl;
        ugl = transform.localEulerAngles;
        ugl.z = 0;
        transform.localEulerAngles = ugl;
    }

    /// <summary>
    /// Clearing bb lets the next FixedUpdate reset the angles and restart this timer.
    /// </summary>
    public virtual System.Collections.IEnumerator gg()
    {
        yield return new UnityEngine.WaitForSeconds(0.9f);
        bb = 0;
    }
}
