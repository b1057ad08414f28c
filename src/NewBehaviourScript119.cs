/*
 * Shows or hides trav through trava: 1 hides it, 0 shows it, and any other value leaves it
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript119 : MonoBehaviour
{
  public GameObject trav;

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
  }

  public virtual void trava(int a)
  {
    if (a == 1)
      trav.active = false;
    if (a == 0)
      trav.active = true;
  }

  public virtual void Main()
  {
  }
}
