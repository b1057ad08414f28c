/*
 * A mark left where a multiplayer rocket hits (gr1 spawns it at the hit point). GenerateDecal
 * sticks the mark to the object hit, so it moves with it, and records what kind of surface it was.
 */
using UnityEngine;

[System.Serializable]
public class BulletMarks : MonoBehaviour
{
	public HitType hitType;

	public virtual void GenerateDecal (HitType type, GameObject go)
	{
		hitType = type;
		transform.parent = go.transform;
	}
}
