/*
 * Points this transform at the object hit by a ray along avio's forward, up to 1800 units on the
 * mask layers, but only when that object's origin lies within ugao1 degrees of avio's facing. With
 * no hit it resets the local rotation, and a records whether the ray hit.
 */
using UnityEngine;

[System.Serializable]

public class avionnisan : MonoBehaviour
{
    public float damping = 3;
    public LayerMask mask;
    public float ugao1 = 10;
    public float ugao;
    public int a;
    public Transform avio;

    public virtual void Start()
    {
    }

    public virtual void LateUpdate()
    {
        RaycastHit hit = default(RaycastHit);
        Ray vid = new Ray(avio.position, avio.forward);
        if(Physics.Raycast(vid, out hit, 1800, mask.value))
        {
            a = 1;
            Quaternion ro = Quaternion.LookRotation(hit.transform.position - avio.position);
            // The angle is measured to the hit object's transform origin, not to the hit point, so
            // a large object can fail the check even though the ray hits it.
            ugao = Quaternion.Angle(avio.rotation, ro);
            if(ugao < ugao1)
            {
                transform.LookAt(hit.transform);
            }
        }
        else
        {
            a = 0;
            // Zeroing x, y and z in turn leaves a local rotation of zero, aligned with the parent.
            Vector3 vec = transform.localEulerAngles;
            vec.x = 0;
            transform.localEulerAngles = vec;
            vec = transform.localEulerAngles;
            vec.y = 0;
            transform.localEulerAngles = vec;
            vec = transform.localEulerAngles;
            vec.z = 0;
            transform.localEulerAngles = vec;
        }
    }

    public virtual void Main()
    {
    }
}
