/*
 * Drives the companion while it is not hunting: it plays idle, flies forward and slowly yaws each
 * frame. When any object tagged ptica exists, the last one found is tracked. Farther than 600
 * units the bird turns toward it; nearer, it levels out by zeroing pitch and roll. pratnjaa hands
 * control back to pratilac.
 */
using UnityEngine;

[System.Serializable]
public class pratnja : MonoBehaviour
{
   public GameObject ptic;
   public float brz = 210;
   public Animation anim;
   public GameObject oro;
   public GameObject ptici;
   public int a;

   public void Start()
   {
      anim = oro.GetComponent<Animation>();
   }

   public void Update()
   {
         anim.CrossFade("idle");
         transform.Translate(0, 0, brz * Time.deltaTime);
         transform.Rotate(0, 10 * Time.deltaTime, 0); 
         if (GameObject.FindGameObjectWithTag("ptica"))
         {
         GameObject[] objekti = GameObject.FindGameObjectsWithTag("ptica");
         int n = objekti.Length;
         // The last element is taken; the FindGameObjectWithTag check above means the array is not
         // empty.
         ptic = objekti[n-1];
         if ((ptic.transform.position - transform.position).magnitude > 600)
         {
            Quaternion rotation;
            rotation = Quaternion.LookRotation(ptic.transform.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime);
         }
         if ((ptic.transform.position - transform.position).magnitude < 600)
         {
            Vector3 angles = transform.localEulerAngles;
            angles.z = 0;
            transform.localEulerAngles = angles;
            angles = transform.localEulerAngles;
            angles.x = 0;
            transform.localEulerAngles = angles;
         } 
         }
   }

   public void pratnjaa()
   {
      // Disabling this script before enabling pratilac leaves only one of the two moving the
      // transform.
      this.gameObject.GetComponent<pratnja>().enabled = false;
      this.gameObject.GetComponent<pratilac>().enabled = true;
   }
}
