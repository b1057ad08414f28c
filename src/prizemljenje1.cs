/*
 * Drops an object onto ground tagged tle or tereni, found by a downward raycast of up to 6800
 * units on the mask layers, then lifts it by vis. Any other hit destroys it, as does ending up
 * below height 2.
 */
using UnityEngine;

[System.Serializable]
public class prizemljenje1 : MonoBehaviour
{
   public int vis = 100 ;
   public LayerMask mask;

   public void Start()
   {
      RaycastHit hit;
      Ray ray = new Ray(transform.position,-transform.up);
      // With no hit the object stays where it is and is still raised by vis.
      if(Physics.Raycast(ray,out hit, 6800, mask)){
         if (hit.transform.tag=="tle" || hit.transform.tag=="tereni") transform.position = hit.point; else Destroy(gameObject);
      }
      Vector3 pos = transform.position;
      pos.y = transform.position.y + vis;
      transform.position = pos;
   }

   public void Update()
   {
      if (transform.position.y < 2) Destroy(gameObject);
   }
}
