/*
 * Shows tex1 on the renderer, or blinks one entry of tex chosen by teksture three times.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript73 : MonoBehaviour
{
    public  Renderer rend;
   public Texture[] tex;
   public Texture tex1;
   public int a = 0;
  public int k = 0;
   

	public virtual void Start()
	{
		rend = GetComponent<Renderer>();
	}
	

	public virtual void Update () 
	{
		// This runs every frame, so the texture follows a as soon as the coroutine flips it. While
		// a is 1, k must be a valid index into tex.
		if (a==1) rend.material.mainTexture = tex[k]; else rend.material.mainTexture = tex1;
	}


	/// <summary>
	/// Run it with StartCoroutine. The timeline is a 0.5 s wait, then three cycles of 0.2 s on and
	/// 0.2 s off, ending on tex1 after 1.7 s.
	/// </summary>
	public virtual IEnumerator teksture(int b) 
	{
		k=b;
		 yield return new WaitForSeconds(.5F);
		a=1;
		 yield return new WaitForSeconds(.2F);
		a=0;
		 yield return new WaitForSeconds(.2F);
		a=1;
		yield return new WaitForSeconds(.2F);
		a=0;
		yield return new WaitForSeconds(.2F);
		a=1;
		 yield return new WaitForSeconds(.2F);
		a=0;
	}
}
