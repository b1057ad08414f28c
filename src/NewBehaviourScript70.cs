/*
 * Fades the material float _Blend toward 0 while a is 1 and toward 1 while a is 0 or 2. Calling
 * promena sets a and so chooses the target.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript70 : MonoBehaviour
{

 public float d = 1F;
 public int a = 0;
 public Texture tex;
 public  Renderer rend;
 
 public Texture texpro;
 public Texture texprod;
 
 public Texture texlet;
 public Texture texletd;
 
 public Texture  texzim;
 public Texture  texzimd;
  

	public virtual void Start () 
	{
		rend = GetComponent<Renderer>();
		// Only the object named Mesh_003 gets render queue 2950. Every other object keeps its
		// material's own queue.
		if (gameObject.name=="Mesh_003") rend.material.renderQueue = 2950;
	}
	

	public virtual void Update () 
	{

		 // Lerp with factor 0.07*deltaTime eases d slowly. At 60 fps each frame closes about 0.12%
		 // of the remaining gap. Any other value of a holds d where it is.
		 if (a==1) { d=Mathf.Lerp(d,0,0.07f*Time.deltaTime); rend.material.SetFloat("_Blend",d);}
		  if (a==0||a==2) { d=Mathf.Lerp(d,1,0.07f*Time.deltaTime); rend.material.SetFloat("_Blend",d);}
	}
 	public virtual void promena (int ka)
{
a=ka;
 }	
}
