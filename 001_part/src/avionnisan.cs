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
        RaycastHit cc = default(RaycastHit);
        Ray vid = new Ray(avio.position, avio.forward);
        if(Physics.Raycast(vid, out cc, 1800, mask.value))
        {
            a = 1;
            Quaternion ro = Quaternion.LookRotation(cc.transform.position - avio.position);
            ugao = Quaternion.Angle(avio.rotation, ro);
            if(ugao < ugao1)
            {
                transform.LookAt(cc.transform);
            }
        }
        else
        {
            a = 0;
            int x = 0;
            Vector3 vec = transform.localEulerAngles;
            vec.x = x;
            transform.localEulerAngles = vec;
            int o = 0;
            vec = transform.localEulerAngles;
            vec.y = o;
            transform.localEulerAngles = vec;
            int i = 0;
            vec = transform.localEulerAngles;
            vec.z = i;
            transform.localEulerAngles = vec;
        }
    }

    public virtual void Main()
    {
    }
}
