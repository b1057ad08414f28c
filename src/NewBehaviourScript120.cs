/*
 * Scrolls the renderer's main texture sideways at scrollSpeed units per second of game time.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript120 : MonoBehaviour
{
  public float scrollSpeed = 0.5f;
  public Renderer rend;

  public virtual void Start()
  {
    rend = GetComponent<Renderer>();
  }

  public virtual void Update()
  {
    float a = Time.time * scrollSpeed;
    rend.material.SetTextureOffset("_MainTex", new Vector2(a, 0));
  }

  public virtual void Main()
  {
  }
}
