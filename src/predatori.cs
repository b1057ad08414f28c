/*
 * Stores zivot and angle, both defaulting to 20; Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class predatori : MonoBehaviour
{
   public int zivot = 20;
   public float angle = 20;

   public void Start()
   {
   }

   public void Update()
   {
   }
}
