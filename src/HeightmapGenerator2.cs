/*
 * Generates one square terrain tile and keeps the grid of tiles alive around the player. Start
 * discards the tile if another tile already sits within 1000 units. Otherwise it takes its
 * heightmap offset from any tile exactly 10000 units away, builds the mesh from a 20 by 20 window
 * of the height image, and picks a material from the window's mean alpha. Update spawns the eight
 * surrounding tiles when the player nears the centre and removes the tile when the player is far
 * away. Once setup is done it also adds trees and animals a few at a time.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class HeightmapGenerator2 : MonoBehaviour {
    public Texture2D heightMap;
	public Material[] material;
	public Vector3 size = new Vector3(200,30,200);
	/// <summary>
	/// Pixel column and row where this tile's 20 by 20 window starts in heightMap; set in Start.
	/// </summary>
	public int pozx;
	public int pozz;
	public Transform centar;
	public GameObject player;
	public Transform teren;
	/// <summary>
	/// Shift added to the pixel offset so neighbouring tiles share an edge; preset by the spawning
	/// tile or copied from a neighbour in Start.
	/// </summary>
	public int xx;
	public int zz;
	/// <summary>
	/// Becomes 1 once this tile has spawned its eight neighbours, and goes back to 0 when the
	/// player leaves range so they can be spawned again.
	/// </summary>
	public int a;
	public GameObject upp;
	/// <summary>
	/// Per-column and per-row height boosts read in GenerateHeightmap; xod and yod need at least 20
	/// entries each.
	/// </summary>
	public int[] xod ;
	public int[] yod ;
	public int[] xod5 ;
	public int[] yod5 ;
	public int[] xod55 ;
	public int[] yod55 ;
	/// <summary>
	/// Set to 1 about 0.2 s after Start begins; trees and animals are spawned only after that.
	/// </summary>
	public int ce;
	public Transform[] drvo;
	/// <summary>
	/// Target and current tree counts for this tile; broj5 and bro5 do the same for animals.
	/// </summary>
	public int broj;
	public int bro;
	public int broj5;
	public int bro5;
	public Texture2D texh;
	/// <summary>
	/// Sum of the heightmap alpha over the tile's 400 samples; oo/400 is their mean and drives the
	/// choice of material and tree.
	/// </summary>
	public float oo;
	public int abc;
	public Transform[] zivotinja;
	void Awake () {
		gameObject.tag = "tara";
	}
	
	// Use this for initialization
	IEnumerator Start () {
		// Range with int arguments excludes the maximum, so a tile gets 5 to 14 trees and 1 to 6
		// animals.
		broj = UnityEngine.Random.Range (5, 15);
		bro = 0;
		broj5 = UnityEngine.Random.Range (1, 7);

		bro5 = 0;

		ce = 0;
		oo = 0;
		gameObject.tag = "tara";
		// Tiles still in setup carry the "tara" tag and finished ones carry "tereni", so both
		// lists are checked to find any tile already at this spot.
		GameObject[] tereni = GameObject.FindGameObjectsWithTag("tereni");
		GameObject[] tara = GameObject.FindGameObjectsWithTag("tara");

		foreach (GameObject t in tara) {
			if (t != this.gameObject){
				if ((t.transform.position - this.transform.position).magnitude < 1000){
					Destroy (this.gameObject);
					enabled = false;
				}
				}
		}
		foreach (GameObject t in tereni) {
			if (t != this.gameObject){
				if ((t.transform.position - this.transform.position).magnitude < 1000){
					Destroy (this.gameObject);
					enabled = false;
				}
			}
			if (t != this.gameObject){
				// A tile 10000 units east means this one is one step west, so xx is one more than
				// the neighbour's; the other three cases mirror this along x and z.
				if (t.transform.position.x - 10000 == this.transform.position.x){
					if (t.transform.position.z == this.transform.position.z){
						xx = 1 + t.GetComponent<HeightmapGenerator2>().xx ;
						zz =  t.GetComponent<HeightmapGenerator2>().zz ;

					}
				}
				if (t.transform.position.x + 10000 == this.transform.position.x){
					
					if (t.transform.position.z == this.transform.position.z){
						xx =  -1 + t.GetComponent<HeightmapGenerator2>().xx ;
						zz =  t.GetComponent<HeightmapGenerator2>().zz ;

					}
				}
				if (t.transform.position.z - 10000 == this.transform.position.z){
					
					if (t.transform.position.x == this.transform.position.x){
							zz = 1 + t.GetComponent<HeightmapGenerator2>().zz ;
							xx =  t.GetComponent<HeightmapGenerator2>().xx ;

						}
				}
				if (t.transform.position.z + 10000 == this.transform.position.z){
					if (t.transform.position.x == this.transform.position.x){
						zz =  -1 + t.GetComponent<HeightmapGenerator2>().zz ;
						xx =  t.GetComponent<HeightmapGenerator2>().xx ;

					}
				}
			}
		}
		// Each 10000-unit step moves the window 20 pixels and the xx shift takes one back, so
		// adjacent windows share one column and their edge heights match. Example: a tile at x 0
		// with xx 0 has pozx 0, and the tile at x 10000 gets xx -1 and pozx 19.
		pozx = (int) (20*this.transform.position.x/10000 + xx);
		pozz = (int) (20*this.transform.position.z/10000 + zz);

		player = GameObject.FindGameObjectWithTag("avion");
		GenerateHeightmap();
		a = 0;
		yield return new WaitForSeconds (.1f);
		// Switching the tag after the delay marks the tile as finished for later tiles' checks.
		gameObject.tag = "tereni";
		yield return new WaitForSeconds (.1f);
		ce = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (!player) return;
		// Player position flattened to y 0, so the distance tests below are horizontal.
		Vector3 player2= player.transform.position - new Vector3(0, player.transform.position.y, 0);
		// Leaving the size.x√2 radius rearms neighbour spawning; beyond twice that radius the tile
		// removes itself.
		if ((centar.transform.position - player2).magnitude > size.x*Mathf.Sqrt(2)){
				
				a = 0;
			} 

		if ((centar.transform.position - player2).magnitude <= size.x *2* Mathf.Sqrt(2)){
			} else  {
			
			
				Destroy(this.gameObject);
		}
		if (player) {
			// Within half that radius of the centre, the eight tiles around this one are spawned
			// once at 10000-unit steps.
			if ((player2 - centar.position).magnitude < size.x * Mathf.Sqrt(2) / 2) {
				if (a == 0){
					a = 1;
				Transform g1;
				Transform g2;

				Transform g4;
				Transform g5;
				Transform g6;
				Transform g3;
				Transform g7;
				Transform g8;
				g1 = Instantiate(teren, this.transform.position + new Vector3(0f,0,10000f), this.transform.rotation) as Transform;
				// These presets give each new tile the seam shift for its direction; its own Start
				// replaces them if it finds an adjacent tile, and removes the tile if the spot is
				// taken.
				g1.GetComponent<HeightmapGenerator2>().zz = -1;
				g2 = Instantiate(teren, this.transform.position + new Vector3(0f,0,-10000f), this.transform.rotation) as Transform;
				g2.GetComponent<HeightmapGenerator2>().zz = 1;
				g3 = Instantiate(teren, this.transform.position + new Vector3(10000,0,-10000f), this.transform.rotation) as Transform;
				g3.GetComponent<HeightmapGenerator2>().zz = 1;
				g3.GetComponent<HeightmapGenerator2>().xx = -1;
				g4 = Instantiate(teren, this.transform.position + new Vector3(-10000,0,-10000f), this.transform.rotation) as Transform;
				g4.GetComponent<HeightmapGenerator2>().zz = 1;
				g4.GetComponent<HeightmapGenerator2>().xx = 1;
				g5 = Instantiate(teren, this.transform.position + new Vector3(10000,0,0f), this.transform.rotation) as Transform;
				g5.GetComponent<HeightmapGenerator2>().xx = -1 ;
				g6 = Instantiate(teren, this.transform.position + new Vector3(-10000,0,0f), this.transform.rotation) as Transform;
				g6.GetComponent<HeightmapGenerator2>().xx =  1;
				g7 = Instantiate(teren, this.transform.position + new Vector3(-10000,0,10000f), this.transform.rotation) as Transform;
				g7.GetComponent<HeightmapGenerator2>().zz = -1;
				g7.GetComponent<HeightmapGenerator2>().xx = 1;
				g8 = Instantiate(teren, this.transform.position + new Vector3(10000,0,10000f), this.transform.rotation) as Transform;
				g8.GetComponent<HeightmapGenerator2>().zz = -1;
				g8.GetComponent<HeightmapGenerator2>().xx = -1;

				}

				}
		}

		if (drvo[0])
		{
			// Trees use the full 3D distance, unlike the other tests, and one tree is added per
			// frame until broj is reached.
			if ((centar.transform.position - player.transform.position).magnitude < 15000){
				if (bro < broj && ce == 1){
					bro++;
					int n = UnityEngine.Random.Range(1000,8000);
					int o = UnityEngine.Random.Range(1000,6000);
					// A mean alpha below 0.5 picks drvo[0], otherwise drvo[1]; each tree goes at a
					// random local offset (1000–7999, 3800, 1000–5999) and is parented to the tile
					// so it is removed with it.
					if (oo/400<.5){
						Transform tree = Instantiate(drvo[0], this.transform.position + new Vector3(n,3800f,o), this.transform.rotation) as Transform;
						tree.transform.SetParent (transform);
					}
					else{
						Transform tree = Instantiate(drvo[1], this.transform.position + new Vector3(n,3800f,o), this.transform.rotation) as Transform;
						tree.transform.SetParent (transform);
					}
				}
				}
				
				}
		
		// Each pass may add one animal, so up to zivotinja.Length appear per frame until broj5 is
		// reached; animals are not parented and remain after the tile is removed.
		for (int d = 0; d <zivotinja.Length; d++){
			if (zivotinja[0]){
				if (bro5 < broj5 && ce == 1){
					if ((centar.transform.position - player2).magnitude < 8000){
						bro5++;
						int n = UnityEngine.Random.Range(0,zivotinja.Length);
						int k = UnityEngine.Random.Range(1000,9000);
						int l = UnityEngine.Random.Range(2000,7000);
						Instantiate(zivotinja[n], this.transform.position + new Vector3(k,3800f,l), this.transform.rotation);
					}
				}
				}
		}
	}

	
	/// <summary>
	/// Builds a 20 by 20 vertex grid from the heightMap window at pozx and pozz, gives it to the
	/// mesh and the collider, and sets the material; it needs oo to be zero beforehand, as Start
	/// leaves it.
	/// </summary>
	public void GenerateHeightmap() {
		Mesh mesh = ((MeshFilter) GetComponent(typeof(MeshFilter))).mesh;
		int terrainWidth = 20;
		int terrainHeight = 20;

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
				oo += heightMap.GetPixel(x+pozx,h+pozz).a;
				int cf = UnityEngine.Random.Range ( 0, 3);
					// Low alpha gives high ground: elevation is 1 minus alpha, plus
					// (xod[x]+yod[h]) times (1-alpha) squared over 10. Example: alpha 0.5, xod 3
					// and yod 2 give 0.5 + 5*0.25/10 = 0.625, which is then scaled by size.y.
					float elevation = 1 - heightMap.GetPixel (x + pozx, h + pozz).a ;
					elevation += (xod [x] + yod [h]) * (1 - heightMap.GetPixel (x + pozx, h + pozz).a) * (1 - heightMap.GetPixel (x + pozx, h + pozz).a ) / 10;
					// Vertices are stored row by row at index h*20+x, with x and h spread over
					// size.x and size.z in 19 steps.
					vertices [h * terrainWidth + x] = Vector3.Scale (meshScale, new Vector3 (x, elevation, h));
					uvs [h * terrainWidth + x] = Vector2.Scale (new Vector2 (x, h), uvScale);
			}
		}
		mesh.vertices = vertices;
		mesh.uv = uvs;
	
		// 19*19 cells, two triangles each, at 6 indices per cell gives 2166 in total.
		int[] triangles = new int[(terrainHeight-1) * (terrainWidth - 1) * 6];
		int t = 0;
		for (h = 0; h < terrainHeight-1; h++)
		{
			for (x = 0; x < terrainWidth-1; x ++)
			{
					// Each cell is split along the diagonal from (h+1,x) to (h,x+1).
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
	
		// The collider gets the finished mesh so that physics matches the visible ground.
		GetComponent<MeshCollider>().sharedMesh = mesh;
		Bounds meshBounds = mesh.bounds;
		// Bounds are widened to a fixed 10000 by 7000 by 10000 around their centre, which is the
		// box used for visibility culling.
		meshBounds.size = new Vector3(10000,7000,10000);
		mesh.bounds = meshBounds;
	
		// The mean alpha picks one of five materials, split at 0.25, 0.5, 0.7 and 0.85, so
		// material needs five entries. Example: oo 240 gives 0.6 and material[2].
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
