/*
 * Flies the object forward at 130 units per second while pitching it 30 degrees per second and
 * spinning avion about z. When a forward ray of 20 units hits something, the object is destroyed.
 * It spawns vodoskok at the hit point for voda-tagged hits and eksploz for anything else.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript9 : MonoBehaviour
{

    public Transform vodoskok;
    public Transform eksploz;
    public Transform avion;

    public void Start()
    {
    }

    public void Update()
    {
        transform.Translate(0, 0, 130 * Time.deltaTime);
        transform.Rotate(30 * Time.deltaTime, 0, 0);
        if (avion) avion.Rotate(0, 0, 220 * Time.deltaTime);
        RaycastHit hit;
        Ray ray = new Ray(transform.position, transform.forward);
        if (Physics.Raycast(ray, out hit, 20))
        {
            if (hit.transform.tag == "voda")
            {
                Destroy(gameObject); Instantiate(vodoskok, hit.point, new Quaternion(0, 0, 0, 0));
            }
            else
            {
                Destroy(gameObject); Instantiate(eksploz, hit.point, new Quaternion(0, 0, 0, 0));
            }
        }
    }
}
