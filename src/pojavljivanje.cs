/*
 * Fades in this object's material: after vrem seconds its alpha is eased toward 1 for one second,
 * and then the shader switches to "Diffuse".
 */
using UnityEngine;
using System.Collections;

public class pojavljivanje : MonoBehaviour {
	
	public int a;
	public int vrem;

	IEnumerator Start () {
		GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
		yield return new WaitForSeconds(vrem);
		a=1;
		yield return new WaitForSeconds(1);
		a=2;
	}
	
	void Update () {
		if(a==1)
		{
			GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
			
			Color col=GetComponent<Renderer>().material.color;
			// Each frame closes the fraction deltaTime of the gap to full opacity, so at 60 fps
			// about 1.7 percent.
			col.a=Mathf.Lerp(GetComponent<Renderer>().material.color.a,1,1*Time.deltaTime);
			GetComponent<Renderer>().material.color=col;
		}
		
		if(a==2)
		GetComponent<Renderer>().material.shader = Shader.Find("Diffuse");
	
		
	}
}
