/*
 * Builds one terrain tile mesh as a 20 by 3 vertex grid sampled from the heightmap's alpha
 * channel. Start first waits 0.1 seconds, then reads the sampling offset pozx, pozz and the value
 * oo from the generator object's HeightmapGenerator2 and builds the mesh. Finally it sets ce to 1
 * about 0.2 seconds later, so ce reads 0 until the tile exists. The value oo then chooses one of
 * five materials.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HeightmapGenerator4 : MonoBehaviour
{
    public Texture2D heightMap;
	public Material[] material;
    public Vector3 size = new Vector3(200, 30, 200);
	public int pozx;
	public int pozz;
	public Transform centar;
	public GameObject player;
	public Transform teren;
	public int xx;
	public int zz;
	public int a;
	public GameObject upp;
    public int[] xod;
	public int[] yod;
	public int[] xod5;
	public int[] yod5;
	public int[] xod55;
	public int[] yod55;
	public int ce;
	public GameObject generator;
	public Texture2D texh;
	public float oo;
	
	public IEnumerator Start() {
		ce = 0;
	   	oo = 0;
		yield return new WaitForSeconds(0.1f);
		pozx =generator.GetComponent<HeightmapGenerator2>().pozx;
		pozz = generator.GetComponent<HeightmapGenerator2>().pozz;
		oo =generator.GetComponent<HeightmapGenerator2>().oo;
		player = GameObject.FindGameObjectWithTag("avion");
		
       GenerateHeightmap();
	   a = 0;		
	    	yield return new WaitForSeconds(0.1f);   
	   yield return new WaitForSeconds(0.1f);   
	   ce = 1;
	}
	
   public int width = 3;
   public int height =20;
   public int abc;

   /// <summary>
   /// Rows follow x (height) and columns follow z (width), so the vertex index is x*width+z; xod
   /// needs at least height entries and yod at least width entries.
   /// </summary>
   public void GenerateHeightmap() { 
     Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh; 
      int x = 0;
    int z = 0;
    Vector3[] vertices = new Vector3[height*width]; 
     Vector2[] uvs = new Vector2[height*width];  
      Vector2
     uvScale = new Vector2 (1.0F/(width-1),1.0F/(height-1));
      // With the defaults this gives 100 along x, 30 up and about 10.53 (200/19) along z per grid
      // step.
      Vector3 sizeScale = new Vector3(size.x /(width-1),size.y,size.z/(height-1));
      
      for (x = 0; x < height; x++){
         for (z = 0; z < width; z++) {  
		
		int n =Random.Range(0, 3);
		float h =1-heightMap.GetPixel(z+pozx,x+pozz-2).a;
            			 // Adds a bump weighted by the squared inverted alpha; for example, alpha
            			 // 0.5 with xod+yod of 4 gives 0.5+4*0.25/10 = 0.6, which scales to 18
            			 // units.
            			 h = h + (xod[x] + yod[z])*(1-heightMap.GetPixel(z+pozx,x+pozz-2).a)*(1-heightMap.GetPixel(z+pozx,x+pozz-2).a)/10;
            Vector3 vertexPos = new Vector3(z,h,x);
			
			
			
			vertices[(x * width + z)] = Vector3.Scale (sizeScale, vertexPos);
            uvs[x * width + z] = Vector2.Scale(new Vector2(z,x),uvScale);
         }
       }
     mesh.vertices = vertices;
	 
	 mesh.uv = uvs;
      // Each grid cell becomes two triangles of six indices, so the defaults need 19*2*6 = 228
      // entries.
      int[] triangles = new int[(height-1)*(width-1)*6]; 
       int t = 0;
        for (x =0; x < height -1; x++){  
            for (z = 0; z < width-1; z++) {
             
			 triangles[t++] = x * width + z;
			 triangles[t++] = (x + 1) * width + z;   
			 triangles[t++] = x * width + z + 1; 
			 triangles[t++] = (x + 1) * width + z;
			 triangles[t++] = (x + 1) * width + z + 1; 
			 triangles[t++] = x * width + z + 1;
			 
         }
         }      
           mesh.triangles = triangles;   
	 
	 
	  mesh.RecalculateNormals();
	  
       Renderer rend;
       Bounds bounds = mesh.bounds;
       // Unity uses mesh bounds for culling, so these oversized bounds keep the tile from being
       // culled.
       bounds.size=new Vector3(3000,7000,10000);
       mesh.bounds = bounds;

		rend = GetComponent<Renderer>();
		
		abc=0;
		// For example, oo of 240 gives 0.6 and picks material 2, and anything at 340 or above
		// picks material 4.
		if( oo/400>= 0.25f && oo/400 <0.5f )  abc=1;
		if( oo/400>= 0.5f && oo/400 <0.7f )  abc=2;
		if( oo/400>= 0.7f && oo/400 <0.85f )  abc=3;
		if( oo/400>= 0.85f )  abc=4;
		
          rend.material = material[abc];
		
		
		
   }  
}
