/*
 * Shows the texture picked by the "slovo" PlayerPrefs index on this object. It then spawns a clone
 * of lopta at each dark pixel of a 40-by-40 copy of that texture, so pixel coordinates become
 * world x and y. After spawning, it sends "Star" to the objects named slovko and cent.
 */
using UnityEngine;

[System.Serializable]
public class slovo : MonoBehaviour
{
	private Texture2D destTex;
	public Texture2D prazna;
	public Texture2D[] destTex1;
	public Transform lopta;
	
	public  virtual void  Start ()
	{
		
		int randomSchemeNumber = PlayerPrefs.GetInt("slovo");
		TextureScale.Bilinear (destTex1[randomSchemeNumber],512,512);
		Color[] texColors =destTex1[randomSchemeNumber].GetPixels(0,0,512,512);
		destTex =new Texture2D(512,512);
		destTex.SetPixels(texColors);
		destTex.Apply();
		TextureScale.Bilinear (destTex,40,40);
		destTex.Apply();
		
		GetComponent<Renderer>().material .mainTexture =destTex1[randomSchemeNumber];
		
		
		if (destTex){
			
			for(var width = 0; width < destTex.width; width ++) 
			{
				
				for(int height = 0; height < destTex.height ; height ++) 
				{
					var  pixel = destTex.GetPixel(width,height);	
					// Only near-black pixels spawn a clone. The lopta template itself is moved
					// before each Instantiate, so it ends at the last dark pixel and keeps its
					// original z.
					if (pixel .grayscale  <0.03f)
					{
						
						Vector3 position = lopta.position;
						position.x=width;
						position.y=height;
						lopta.position = position;
						Instantiate(lopta);
					}
					
				}
				
				
			}
			
		}
		
		GameObject.Find("slovko").SendMessage("Star");
		GameObject.Find("cent").SendMessage("Star");
	}
	
	public  virtual void  Update ()
	{
	}
	public  virtual void  prazno ()
	{
		GetComponent<Renderer>().material .mainTexture =prazna;
	}
}
