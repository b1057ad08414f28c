/*
 * Builds a narrow terrain strip, 3 vertices wide and 20 long by default, from the same height
 * image as a linked HeightmapGenerator2 tile. Start waits, copies that tile's pixel offsets and
 * mean alpha, and then builds the mesh. The strip samples the three columns that end at the tile's
 * first column, and it takes its material band from the copied mean.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class HeightmapGenerator3 : MonoBehaviour {
	public Texture2D heightMap;
	public Material[] material;
	public Vector3 size = new Vector3(200,30,200);
	public int pozx;
	public int pozz;
	public Transform centar;
	public GameObject player;
	public Transform teren;
	public int xx;
	public int zz;
	public int a;
	public GameObject upp;
	public int[] xod ;
	public int[] yod ;
	public int[] xod5 ;
	public int[] yod5 ;
	public int[] xod55 ;
	public int[] yod55 ;
	public int ce;
	/// <summary>
	/// Object carrying the HeightmapGenerator2 whose offsets and mean alpha this strip reuses.
	/// </summary>
	public GameObject generator;
	
	// Use this for initialization
	IEnumerator Start () {
		ce = 0;
		oo = 0;
		
		// The delay gives the generator's Start time to set pozx, pozz and oo before they are
		// copied.
		yield return new WaitForSeconds (.1f);
		pozx = generator.GetComponent<HeightmapGenerator2>().pozx;
		
		pozz = generator.GetComponent<HeightmapGenerator2>().pozz;

		oo = generator.GetComponent<HeightmapGenerator2>().oo;
		
		player = GameObject.FindGameObjectWithTag("avion");
		GenerateHeightmap();
		a = 0;
		yield return new WaitForSeconds (.1f);

		yield return new WaitForSeconds (.1f);
		ce = 1;
	}
	/// <summary>
	/// Grid size in vertices; the mesh spans size.x over width-1 steps and size.z over height-1
	/// steps.
	/// </summary>
	public int width = 3;
	public int height = 20;

	public Texture2D texh;
	public float oo;
	public int abc;
	public void GenerateHeightmap() {

		Mesh mesh = ((MeshFilter) GetComponent(typeof(MeshFilter))).mesh;
		int terrainWidth = width;
		int terrainHeight = height;

		int h = 0;
		int x = 0;
		Vector3[] vertices = new Vector3[terrainHeight * terrainWidth];
		Vector2[] uvs = new Vector2[terrainHeight * terrainWidth];
		Vector2 uvScale = new Vector2(1 / ((float) terrainWidth - 1), 1 / ((float) terrainHeight - 1));
		Vector3 meshScale = new Vector3(size.x / ((float) terrainWidth - 1), size.y, size.z / ((float) terrainHeight - 1));

		for (h = 0; h < terrainHeight; h++)
		{
			for (x = 0; x < terrainWidth; x ++)
			{

					int k = UnityEngine.Random.Range ( 0, 3);
					// elevation is the per-vertex height; xod is indexed by row and yod by
					// column, the reverse of the tile, so xod needs height entries and yod needs
					// width entries.
					float elevation = 1 - heightMap.GetPixel (x + pozx-2, h + pozz).a ;
					elevation += (xod [h] + yod [x]) * (1 - heightMap.GetPixel (x + pozx-2, h + pozz).a) * (1 - heightMap.GetPixel (x + pozx-2, h + pozz).a ) / 10;
					vertices [h * terrainWidth + x] = Vector3.Scale (meshScale, new Vector3 (x, elevation, h));
					uvs [h * terrainWidth + x] = Vector2.Scale (new Vector2 (x, h), uvScale);
			}
		}
		mesh.vertices = vertices;
		mesh.uv = uvs;
		
		int[] triangles = new int[(terrainHeight-1) * (terrainWidth - 1) * 6];
		int t = 0;
		for (h = 0; h < terrainHeight-1; h++)
		{
			for (x = 0; x < terrainWidth-1; x ++)
			{
					triangles [t++] = h * terrainWidth + x;
					triangles [t++] = (h + 1) * terrainWidth + x;
					triangles [t++] = h * terrainWidth + (x + 1);
					triangles [t++] = (h + 1) * terrainWidth + x;
					triangles [t++] = (h + 1) * terrainWidth + (x + 1);
					triangles [t++] = h * terrainWidth + (x + 1);
				}
				

		}
		mesh.triangles = triangles;
		
		mesh.RecalculateNormals();
		
		// No collider is set for the strip; its bounds are fixed at 3000 by 7000 by 10000.
		Bounds meshBounds = mesh.bounds;
		meshBounds.size = new Vector3(3000,7000,10000);
		mesh.bounds = meshBounds;

		abc = 0;
		// These tests read the field oo copied from the generator, not the loop's local, so the
		// strip gets the same band as its tile.
		if (oo/400 < .25f) {
			abc = 0;
		}
		if (oo/400 >= .25f && oo/400<.5f){
			abc = 1;
		}
		if (oo/400 >= .5f && oo/400<.7f){
			abc = 2;
		}
		if (oo/400 >= .7f && oo/400<.85f){
			abc = 3;
		}
		if (oo/400 >= .85f ){
			abc = 4;
		}
		GetComponent<Renderer>().material = material[abc];
	
	}
}
