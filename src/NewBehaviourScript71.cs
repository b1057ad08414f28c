/*
 * Puts the attached renderer's material in render queue 2920 when the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript71 : MonoBehaviour
{
    public  Renderer rend;
    public int a=0;
     public float tr=1F;


	public virtual void Start()
	{
		rend = GetComponent<Renderer>();
        // Reading rend.material gives this renderer its own material instance.
        rend.material.renderQueue = 2920;
	}
	

	public virtual void Update () 
	{
	}
	
 
}
