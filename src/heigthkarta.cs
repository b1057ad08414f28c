/*
 * One square terrain tile. Start refuses to coexist with another tile within 1000 units, takes its
 * heightmap offset xx and zz from a tile 10000 away, reshapes upp's mesh from heightMap, and is
 * retagged from tara to tereni after 5.1 s. Update spawns the eight surrounding teren tiles once
 * when the player comes within 8000 of centar. It allows that again once the player is more than
 * 18000 away, and it destroys the tile beyond 34000.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class heigthkarta : MonoBehaviour
{
	public Texture2D heightMap;
	public Material material;
	public Vector3 size = new Vector3(200.0f, 30.0f, 200.0f);
	public int pozx;
	public int pozz;
	public Transform centar;
	public GameObject player;
	public Transform teren;
	public int xx;
	public int zz;
	public int a;
	public GameObject upp;

	public virtual void Awake()
	{
		// Tagged in Awake, so another tile's Start can already find this one.
		gameObject.tag = "tara";
	}

	public virtual IEnumerator Start()
	{
		gameObject.tag = "tara";
		var tereni = GameObject.FindGameObjectsWithTag("tereni");
		var tara = GameObject.FindGameObjectsWithTag("tara");
		foreach (GameObject obj in tara)
		{
			if (obj != gameObject)
			{
				if ((obj.transform.position - transform.position).magnitude < 1000)
				{
					Destroy(gameObject);
					enabled = false;
				}
			}
		}

		int i = 0;
		while (i < tereni.Length)
		{
			if (tereni[i] != gameObject &&
			    (tereni[i].transform.position - transform.position).magnitude < 1000)
			{
				Destroy(gameObject);
				enabled = false;
			}

			if (tereni[i] != gameObject)
			{
				// The positions must match exactly. A tile 10000 further along +x gives this tile
				// its xx plus 1, and one 10000 along -x gives its xx minus 1; z works the same
				// way.
				if (tereni[i].transform.position.x - 10000 == transform.position.x &&
				    tereni[i].transform.position.z == transform.position.z)
				{
					xx = 1 + tereni[i].GetComponent<HeightmapGenerator2>().xx;
					zz = tereni[i].GetComponent<HeightmapGenerator2>().zz;
				}

				if (tereni[i].transform.position.x + 10000 == transform.position.x &&
				    tereni[i].transform.position.z == transform.position.z)
				{
					xx = -1 + tereni[i].GetComponent<HeightmapGenerator2>().xx;
					zz = tereni[i].GetComponent<HeightmapGenerator2>().zz;
				}

				if (tereni[i].transform.position.z - 10000 == transform.position.z &&
				    tereni[i].transform.position.x == transform.position.x)
				{
					zz = 1 + tereni[i].GetComponent<HeightmapGenerator2>().zz;
					xx = tereni[i].GetComponent<HeightmapGenerator2>().xx;
				}

				if (tereni[i].transform.position.z + 10000 == transform.position.z &&
				    tereni[i].transform.position.x == transform.position.x)
				{
					zz = -1 + tereni[i].GetComponent<HeightmapGenerator2>().zz;
					xx = tereni[i].GetComponent<HeightmapGenerator2>().xx;
				}
			}

			i++;
		}

		// Converts the world position to pixels, 20 per 10000 units, plus the offset. At x = 20000
		// with xx = -1, pozx = 40 - 1 = 39. The int cast truncates toward zero.
		pozx = (int)(20 * transform.position.x / 10000 + xx);
		pozz = (int)(20 * transform.position.z / 10000 + zz);
		player = GameObject.FindGameObjectWithTag("avion");
		GenerateHeightmap();
		a = 0;
		yield return new WaitForSeconds(5.1f);
		gameObject.tag = "tereni";
	}

	public virtual void Update()
	{
		if (!player) return;
		// Clearing a lets the tile spawn its neighbours again the next time the player comes near
		// centar.
		if ((transform.position - player.transform.position).magnitude > 18000)
		{
			a = 0;
		}

		if ((transform.position - player.transform.position).magnitude > 34000)
		{
			Destroy(gameObject);
		}

		if (player)
		{
			// Each new tile gets an offset of the opposite sign to its position, so the east tile
			// at +10000 x gets xx = -1. These are set right after Instantiate, which runs Awake
			// but not yet Start, so the new tile's Start sees them.
			if ((player.transform.position - centar.position).magnitude < 8000 && a == 0)
			{
				a = 1;
				Transform north = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(0, 0, 10000), this.transform.rotation);
				north.GetComponent<HeightmapGenerator2>().zz = -1;
				Transform south = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(0, 0, -10000), this.transform.rotation);
				south.GetComponent<HeightmapGenerator2>().zz = 1;
				Transform southEast = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(10000, 0, -10000), this.transform.rotation);
				southEast.GetComponent<HeightmapGenerator2>().zz = 1;
				southEast.GetComponent<HeightmapGenerator2>().xx = -1;
				Transform southWest = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(-10000, 0, -10000), this.transform.rotation);
				southWest.GetComponent<HeightmapGenerator2>().zz = 1;
				southWest.GetComponent<HeightmapGenerator2>().xx = 1;
				Transform east = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(10000, 0, 0), this.transform.rotation);
				east.GetComponent<HeightmapGenerator2>().xx = -1;
				Transform west = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(-10000, 0, 0), this.transform.rotation);
				west.GetComponent<HeightmapGenerator2>().xx = 1;
				Transform northWest = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(-10000, 0, 10000), this.transform.rotation);
				northWest.GetComponent<HeightmapGenerator2>().zz = -1;
				northWest.GetComponent<HeightmapGenerator2>().xx = 1;
				Transform northEast = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(10000, 0, 10000), this.transform.rotation);
				northEast.GetComponent<HeightmapGenerator2>().zz = -1;
				northEast.GetComponent<HeightmapGenerator2>().xx = -1;
			}
		}
	}

	public virtual void GenerateHeightmap()
	{
		if (material)
		{
			upp.GetComponent<Renderer>().material = material;
		}
		else
		{
			upp.GetComponent<Renderer>().material.color = Color.white;
		}

		// The old vertex heights are scaled by 1 minus the pixel alpha, so upp's mesh needs at
		// least 400 vertices.
		Mesh mesh = upp.GetComponent<MeshFilter>().mesh;
		int columns = 20;
		int rows = 20;
		int z = 0;
		int x = 0;
		var vertices = new Vector3[rows * columns];
		var uVs = new Vector2[rows * columns];
		var tangents = new Vector4[rows * columns];
		// With 20 columns, both scales divide by 19, so a size.x of 200 puts the columns about
		// 10.53 units apart.
		var uvScale = new Vector2(1f / (columns - 1), 1f / (rows - 1));
		var sizeScale = new Vector3(size.x / (columns - 1), size.y, size.z / (rows - 1));
		while (z < columns)
		{
			for (x = 0; x < columns; x++)
			{
				float jitter = UnityEngine.Random.Range(-0.01f, 0.01f);
				float height = mesh.vertices[z * columns + x].y * (1 - heightMap.GetPixel(x + pozx, z + pozz).a);
				var vertex = new Vector3(x, height, z);
				vertices[z * columns + x] = Vector3.Scale(sizeScale, vertex);
				uVs[z * columns + x] = Vector2.Scale(new Vector2(x, z), uvScale);
				// The pixels on either side give the slope along x, which becomes the tangent,
				// with w set to -1.
				var left = new Vector3(x - 1, 1 - heightMap.GetPixel(x - 1 + pozx, z + pozz).a, z + pozz);
				var right = new Vector3(x + 1, 1 - heightMap.GetPixel(x + 1 + pozx, z + pozz).a, z + pozz);
				var normalized = Vector3.Scale(sizeScale, right - left).normalized;
				tangents[z * columns + x] = new Vector4(normalized.x, normalized.y, normalized.z, -1f);
			}

			z++;
		}

		mesh.vertices = vertices;
		mesh.uv = uVs;
		// Each of the 19 x 19 cells gets two triangles, or 6 indices, for 2166 in all. Cell (x,z)
		// uses corners (z,x), (z+1,x) and (z,x+1), then (z+1,x), (z+1,x+1) and (z,x+1).
		var triangles = new int[(rows - 1) * (columns - 1) * 6];
		int index = 0;
		z = 0;
		while (z < rows - 1)
		{
			x = 0;
			while (x < columns - 1)
			{
				triangles[index++] = z * columns + x;
				triangles[index++] = (z + 1) * columns + x;
				triangles[index++] = z * columns + x + 1;
				triangles[index++] = (z + 1) * columns + x;
				triangles[index++] = (z + 1) * columns + x + 1;
				triangles[index++] = z * columns + x + 1;
				x++;
			}

			z++;
		}

		mesh.triangles = triangles;
		// The normals are recalculated only after the triangles are set, because they depend on
		// them.
		mesh.RecalculateNormals();
		mesh.tangents = tangents;
		// The collider gets the reshaped mesh, so collisions follow the new heights.
		gameObject.GetComponent<MeshCollider>().sharedMesh = mesh;
	}
}
