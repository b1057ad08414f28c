/*
 * Places an object on whatever lies below it by raycasting down up to 4800 units, then sinks it a
 * random 0 to 144 units; an object over water is destroyed. Each frame it destroys itself below
 * height 2 and shows its child renderer only within 5000 units of the object tagged avion.
 */
using UnityEngine;

[System.Serializable]
public class prizemljenje : MonoBehaviour
{
   public Transform orao;

   public void Start()
   {
      orao = GameObject.FindGameObjectWithTag("avion").transform;
      RaycastHit hit;
      Ray ray = new Ray(transform.position,-transform.up);
      if(Physics.Raycast(ray,out hit,4800)){
         if (hit.transform.tag=="voda") Destroy(gameObject);
         transform.position = hit.point;
      }
      int vis = Random.Range(0,145);
      Vector3 pos = transform.position;
      pos.y = transform.position.y - vis;
      transform.position = pos;
   }

   public void Update()
   {
      if (transform.position.y < 2) Destroy(gameObject);
      if ((transform.position - orao.position).magnitude < 5000)
      gameObject.GetComponentInChildren<Renderer>().enabled=true;
      else
      gameObject.GetComponentInChildren<Renderer>().enabled=false;
   }
}
