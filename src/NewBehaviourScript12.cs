/*
 * Spawns meci at this object's position and rotation, then waits a random 0.2 to 1 second before
 * spawning again.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class NewBehaviourScript12 : MonoBehaviour
{
  public Transform meci;
  public int a;

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
    if (a == 0)
    {
      // a is set at once, so Update spawns only one copy until gk resets it.
      a = 1;
      StartCoroutine(gk());
      Instantiate(meci, transform.position, transform.rotation);
    }
  }

  public virtual IEnumerator gk()
  {
    float b = Random.Range(0.2f, 1f);
    yield return new WaitForSeconds(b);
    a = 0;
  }

  public virtual void Main()
  {
  }
}
