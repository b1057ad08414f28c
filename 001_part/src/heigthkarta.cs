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
		gameObject.tag = "tara";
	}

	public virtual IEnumerator Start()
	{
		gameObject.tag = "tara";
		var tereni = GameObject.FindGameObjectsWithTag("tereni");
		var tara = GameObject.FindGameObjectsWithTag("tara");
		int num = 0;
		var objs = tara;
		int num1 = objs.Length;
		while (num < num1)
		{
			GameObject obj = objs[num];
			if (obj != gameObject)
			{
				if ((obj.transform.position - transform.position).magnitude < 1000)
				{
					Destroy(gameObject);
					enabled = false;
				}
			}

			num++;
		}

		int num2 = 0;
		while (num2 < tereni.Length)
		{
			if (tereni[num2] != gameObject &&
			    (tereni[num2].transform.position - transform.position).magnitude < 1000)
			{
				Destroy(gameObject);
				enabled = false;
			}

			if (tereni[num2] != gameObject)
			{
				if (tereni[num2].transform.position.x - 10000 == transform.position.x &&
				    tereni[num2].transform.position.z == transform.position.z)
				{
					xx = 1 + tereni[num2].GetComponent<HeightmapGenerator2>().xx;
					zz = tereni[num2].GetComponent<HeightmapGenerator2>().zz;
				}

				if (tereni[num2].transform.position.x + 10000 == transform.position.x &&
				    tereni[num2].transform.position.z == transform.position.z)
				{
					xx = -1 + tereni[num2].GetComponent<HeightmapGenerator2>().xx;
					zz = tereni[num2].GetComponent<HeightmapGenerator2>().zz;
				}

				if (tereni[num2].transform.position.z - 10000 == transform.position.z &&
				    tereni[num2].transform.position.x == transform.position.x)
				{
					zz = 1 + tereni[num2].GetComponent<HeightmapGenerator2>().zz;
					xx = tereni[num2].GetComponent<HeightmapGenerator2>().xx;
				}

				if (tereni[num2].transform.position.z + 10000 == transform.position.z &&
				    tereni[num2].transform.position.x == transform.position.x)
				{
					zz = -1 + tereni[num2].GetComponent<HeightmapGenerator2>().zz;
					xx = tereni[num2].GetComponent<HeightmapGenerator2>().xx;
				}
			}

			num2++;
		}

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
			if ((player.transform.position - centar.position).magnitude < 8000 && a == 0)
			{
				a = 1;
				Transform transform = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(0, 0, 10000), this.transform.rotation);
				transform.GetComponent<HeightmapGenerator2>().zz = -1;
				Transform transform1 = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(0, 0, -10000), this.transform.rotation);
				transform1.GetComponent<HeightmapGenerator2>().zz = 1;
				Transform transform2 = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(10000, 0, -10000), this.transform.rotation);
				transform2.GetComponent<HeightmapGenerator2>().zz = 1;
				transform2.GetComponent<HeightmapGenerator2>().xx = -1;
				Transform transform3 = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(-10000, 0, -10000), this.transform.rotation);
				transform3.GetComponent<HeightmapGenerator2>().zz = 1;
				transform3.GetComponent<HeightmapGenerator2>().xx = 1;
				Transform transform4 = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(10000, 0, 0), this.transform.rotation);
				transform4.GetComponent<HeightmapGenerator2>().xx = -1;
				Transform transform5 = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(-10000, 0, 0), this.transform.rotation);
				transform5.GetComponent<HeightmapGenerator2>().xx = 1;
				Transform transform6 = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(-10000, 0, 10000), this.transform.rotation);
				transform6.GetComponent<HeightmapGenerator2>().zz = -1;
				transform6.GetComponent<HeightmapGenerator2>().xx = 1;
				Transform transform7 = (Transform)Instantiate(teren,
					this.transform.position + new Vector3(10000, 0, 10000), this.transform.rotation);
				transform7.GetComponent<HeightmapGenerator2>().zz = -1;
				transform7.GetComponent<HeightmapGenerator2>().xx = -1;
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

		Mesh mesh = upp.GetComponent<MeshFilter>().mesh;
		int num = 20;
		int num1 = 20;
		int num2 = 0;
		int num3 = 0;
		var vertices = new Vector3[num1 * num];
		var uVs = new Vector2[num1 * num];
		var tangents = new Vector4[num1 * num];
		var vector2 = new Vector2(1f / (num - 1), 1f / (num1 - 1));
		var vector3 = new Vector3(size.x / (num - 1), size.y, size.z / (num1 - 1));
		while (num2 < num)
		{
			for (num3 = 0; num3 < num; num3++)
			{
				float single = UnityEngine.Random.Range(-0.01f, 0.01f);
				float height = mesh.vertices[num2 * num + num3].y * (1 - heightMap.GetPixel(num3 + pozx, num2 + pozz).a);
				var vector31 = new Vector3(num3, height, num2);
				vertices[num2 * num + num3] = Vector3.Scale(vector3, vector31);
				uVs[num2 * num + num3] = Vector2.Scale(new Vector2(num3, num2), vector2);
				var vector32 = new Vector3(num3 - 1, 1 - heightMap.GetPixel(num3 - 1 + pozx, num2 + pozz).a, num2 + pozz);
				var vector33 = new Vector3(num3 + 1, 1 - heightMap.GetPixel(num3 + 1 + pozx, num2 + pozz).a, num2 + pozz);
				var normalized = Vector3.Scale(vector3, vector33 - vector32).normalized;
				tangents[num2 * num + num3] = new Vector4(normalized.x, normalized.y, normalized.z, -1f);
			}

			num2++;
		}

		mesh.vertices = vertices;
		mesh.uv = uVs;
		var numArray = new int[(num1 - 1) * (num - 1) * 6];
		int num4 = 0;
		num2 = 0;
		while (num2 < num1 - 1)
		{
			num3 = 0;
			while (num3 < num - 1)
			{
				numArray[num4++] = num2 * num + num3;
				numArray[num4++] = (num2 + 1) * num + num3;
				numArray[num4++] = num2 * num + num3 + 1;
				numArray[num4++] = (num2 + 1) * num + num3;
				numArray[num4++] = (num2 + 1) * num + num3 + 1;
				numArray[num4++] = num2 * num + num3 + 1;
				num3++;
			}

			num2++;
		}

		mesh.triangles = numArray;
		mesh.RecalculateNormals();
		mesh.tangents = tangents;
		gameObject.GetComponent<MeshCollider>().sharedMesh = mesh;
	}
}
