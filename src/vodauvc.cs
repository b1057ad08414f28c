/*
 * Flattens the object on Y and scales X and Z to 19000 / sqrt(3), about 10970.
 */
using System;
using UnityEngine;

[Serializable]
public class vodauvc : MonoBehaviour
{
	public virtual void  Start()
	{
		transform.localScale = new Vector3(19000 / Mathf.Sqrt(3), 0, 19000 / Mathf.Sqrt(3));
	}
	public virtual void  Update()
	{
	}
}
