/*
 * Drives a homing missile that accelerates toward brz1 and destroys itself after 12 seconds. A
 * forward ray on mask locks a target into avio, and the missile then faces that target every
 * frame. Coming within 300 units of any "ava" object counts a hit. A forward ray on mask1 within
 * 250 units spawns eks and destroys the missile.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript121 : MonoBehaviour
{
  public float brz = 300f;
  public int brz1 = 8000;
  public Transform eks;
  public LayerMask mask;
  public LayerMask mask1;
  public float damping = 2f;
  public int rastoj = 5600;
  public Transform avio;
  public GameObject avioncent;
  public int a;
  public GameObject orao;

  public virtual IEnumerator Start()
  {
    avioncent = GameObject.FindGameObjectWithTag("avioncent");
    orao = GameObject.FindGameObjectWithTag("avion");
    yield return new WaitForSeconds(12);
    Destroy(gameObject);
  }

  public virtual void Update()
  {
    // Each frame the speed closes a fraction deltaTime of the gap to brz1. At 60 fps, starting at
    // 300, the first frame gives about 300 + 7700/60 ≈ 428.
    brz = Mathf.Lerp(brz, brz1, Time.deltaTime);
    transform.Translate(0, 0, brz * Time.deltaTime);
    var direction = transform.TransformDirection(Vector3.forward);
    var hit = new RaycastHit();
    Quaternion rotation;
    if (Physics.Raycast(transform.position, direction, out hit, rastoj, mask.value))
    {
      avio = hit.transform;
      rotation = Quaternion.LookRotation(avio.position - transform.position);
      transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
    }

    if (avio)
    {
      // LookAt turns the missile fully toward avio. Once a target is set, the missile keeps facing
      // it even if later rays miss.
      transform.LookAt(avio);
      a = 1;
    }

    var rava = GameObject.FindGameObjectsWithTag("ava");
    if (GameObject.FindGameObjectWithTag("ava"))
    {
      for (var i = 0; i < rava.Length; i++)
      {
        // This branch runs when the distance is under 300 units.
        if (! ((transform.position - rava[i].transform.position).magnitude >= 300))
        {
          rava[i].SendMessage("kraja");
          Destroy(gameObject);
          // Destroy takes effect at the end of the frame, so the count and the messages below
          // still run.
          PlayerPrefs.SetInt("avionkraj", PlayerPrefs.GetInt("avionkraj") + 1);
          avioncent.SendMessage("avio");
          orao.SendMessage("krajaviii");
        }
      }
    }

    var forwardHit = new RaycastHit();
    var ray = new Ray(transform.position, transform.forward);
    if (Physics.Raycast(ray, out forwardHit, 250, mask1.value))
    {
      Destroy(gameObject);
      // The explosion is placed at the ray's hit point, using the missile's rotation.
      Instantiate(eks, forwardHit.point, transform.rotation);
    }
  }

  public virtual void Main()
  {
  }
}
