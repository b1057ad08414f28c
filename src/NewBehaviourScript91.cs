/*
 * Each frame casts a ray forward up to udalj against mask. On a hit, it spawns odboj at the hit
 * point with its up axis along the surface normal, once per frame while the hit lasts.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript91 : MonoBehaviour
{

    public Transform odboj;
    public LayerMask mask;
    public float udalj = 25;

    public void Start()
    {

    }

    public void Update()
    {
        RaycastHit hit;
        Ray ray = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(ray, out hit, udalj, mask.value))
        {
            Quaternion sma = Quaternion.FromToRotation(Vector3.up, hit.normal);
            Instantiate(odboj, hit.point, sma);
        }
    }
}
