/*
 * Steers the companion bird each frame: it flies forward at the eagle's speed minus 10 and turns
 * toward target. The target is prat while following, a nearby Enemy while a equals 1, and gnezdo
 * once prey is caught. On a catch within 12 units, the enemy's name is looked up in lovi, and that
 * index credits poeni to saved money, counts the food in PlayerPrefs, notifies other objects and
 * shows the carried prey. Coming within 500 units of gnezdo hands control to pratnja. The
 * coroutine napad opens the attack window by setting a, and ka times the spin and the return after
 * a catch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class pratilac : MonoBehaviour
{
   public float brz = 200f;
   public GameObject orao;
   public GameObject prati;
   public int a;
   public float b;
   public float z;
   public float damp = 3;
   public int multi = 100;
   public Transform prat;
   public Transform prat1;
   public Animation anim;
   public Transform target;
   public float damping = 0.8f;
   public float distan = 150;
   public Transform gnezdo;
   public int okr;
   public int[] poeni;
   public int[] jedenje;
   public string[] lovi;
   public int k;
   public GameObject slicice;
   public GameObject[] lovina;
   public GameObject spaw;
   public GameObject krc;

   public void Start()
{
   spaw = GameObject.Find("spawn");
   anim = prati.GetComponent<Animation>();
   target = prat;
   // poeni and jedenje run parallel to lovi: the index found for a caught enemy's name reads both
   // arrays.
   poeni = new int[] {30,50,80,70,100,70,82,60,120,80,50,90,40,70,60,120,90,180,60,90,60,45,55,75,50,80,110,180,120};
   jedenje = new int[] {3,3,5,4,6,5,4,5,6,6,4,7,3,6,3,5,7,9,4,7,5,4,5,6,3,5,6,9,7};
}

   public void Update()
{
      // Falls back to prat when the current target has been destroyed.
      if (!target) target = prat;
      // Farther than 20 units the turn and lerp rate is damp; closer it doubles, so damp 1.4 gives
      // 2.8.
      if ((transform.position - target.position).magnitude >=20)
      damping = damp; else damping = 2*damp;
      brz = orao.GetComponent<NewBehaviourScript22>().brz - 10;
      transform.Translate(0, 0, brz * Time.deltaTime);
      Quaternion rotation;
      // While heading to the nest the position is not lerped, so the bird only turns and flies
      // forward.
      if (target != gnezdo)
      {
         Vector3 pos = transform.position;
         pos.x = Mathf.Lerp(transform.position.x,target.position.x, damping * Time.deltaTime);
         transform.position = pos;
         pos = transform.position;
         pos.y = Mathf.Lerp(transform.position.y,target.position.y, damping * Time.deltaTime);
         transform.position = pos;
         pos = transform.position;
         pos.z = Mathf.Lerp(transform.position.z,target.position.z, damping * Time.deltaTime);
         transform.position = pos;
      }
      rotation = Quaternion.LookRotation(target.position - transform.position);
      transform.rotation = Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime * damping );
      // Every Enemy is scanned each frame; the last one within distan in array order becomes the
      // target, and any within half of distan raises damp.
      if (a == 1 && (target != gnezdo))
      {
         anim.CrossFade("napad");
         damp = 1.4f;
         GameObject[] objekti = GameObject.FindGameObjectsWithTag("Enemy");
         for(int t=0; t<objekti.Length; t++) {
            if ((objekti[t].transform.position - transform.position).magnitude < distan)
            target = objekti[t].transform;
            if ((objekti[t].transform.position - transform.position).magnitude < distan/2)
            {
               damp = 2.7f;
               anim.CrossFade("napad");
            }
            if ((objekti[t].transform.position - transform.position).magnitude < 12)
            {
               // A damp of 0 freezes steering during the catch, and ka later sets it back to 0.5.
               damp = 0;
               target = gnezdo;
                            for (int v =0; v<(lovi.Length); v++)
               if (objekti[t].name == lovi[v])
                {
                   k = v;
                   PlayerPrefs.SetInt("novac",(PlayerPrefs.GetInt("novac") + poeni[k]));
                   PlayerPrefs.SetInt("novac1",(PlayerPrefs.GetInt("novac1") + poeni[k]));
                   // The per-prey counter key joins hranabr with the index written without
                   // decimals, for example hranabr4.
                   PlayerPrefs.SetInt("hranabr"+(k.ToString("f0")), (PlayerPrefs.GetInt("hranabr"+(k.ToString("f0")))+1));
                     spaw.SendMessage("bodovi",poeni[k]);
                     slicice.SendMessage("teksture",k);
                     krc.active = true;
                     objekti[t].SendMessage("kraj");
                     lovina[k].active = true;
                }
               anim.CrossFade("let");
               StartCoroutine(ka());
               break;
            }
         }
      }
      else if (target != gnezdo)
      {
         // Outside the attack window the bird goes back to following prat at a slow damp of 0.7.
         target = prat;
         anim.CrossFade("let");
         damp = 0.7f;
         }
      // On arrival within 500 units of the nest, the eagle gets jedenje[k] minus 1 as food, the
      // carried prey models are hidden, and this script disables itself in favour of pratnja.
      if (target == gnezdo) if ((transform.position - gnezdo.position).magnitude < 500)
      {
         target = prat;
         this.tag="pratnja";
         orao.SendMessage("hrana",jedenje[k] - 1);
         orao.SendMessage("prat");
         gnezdo.SendMessage("klopa");
         foreach (GameObject mm in lovina) mm.active = false;
         orao.SendMessage("pov"); 
         this.gameObject.GetComponent<pratilac>().enabled = false;
         this.gameObject.GetComponent<pratnja>().enabled = true;
      }
      // okr is 1 only during ka's first stage, pitching the bird at 120 degrees per second.
      if(okr ==1) transform.Rotate(-120 * Time.deltaTime, 0, 0); 
   }

   /// <summary>
   /// Spins for 0.5 s, then targets the nest, and after another 0.5 s stops spinning and steers
   /// slowly.
   /// </summary>
   public IEnumerator ka() {
      okr = 1;
      yield return new WaitForSeconds (0.5f);
      target = gnezdo;
      yield return new WaitForSeconds (0.5f);
      okr = 0;
      damp = 0.5f;
      orao.SendMessage("pov1");
      this.tag="raspad";
   }

   /// <summary>
   /// a stays 1 from 0.2 s until 2.1 s after this starts, and only during that time does Update
   /// hunt.
   /// </summary>
   public IEnumerator napad() {
      yield return new WaitForSeconds (0.2f);
      a = 1;
      yield return new WaitForSeconds (1.9f);
      a = 0;
}
}
