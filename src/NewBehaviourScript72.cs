/*
 * A component whose Start and Update bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript72 : MonoBehaviour
{
	public virtual void Start () 
	{
	}
	

	public virtual void Update () 
	{
	}
}
