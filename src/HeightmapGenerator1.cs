/*
 * Builds one 40 by 40 terrain tile from a window of heightMap at pozx, pozz and, while the player
 * is near centar, spawns four more tiles around it. Start first destroys this object, and stops, if another
 * object tagged tereni lies within 1000 units, then generates the mesh, then looks up the object
 * tagged avion. If teren carries this component, each spawned tile runs the same check, so one
 * landing on an existing tile removes itself.
 */
using System;
using UnityEngine;
[Serializable]
public class HeightmapGenerator1 : MonoBehaviour
{
    public Texture2D heightMap;
    public Material material;
    public Vector3 size = new Vector3(200.0f, 30.0f, 200.0f);
    public int pozx;
    public int pozz;
    public Transform centar;
    public GameObject player;
    public Transform teren;
    public virtual void Start()
    {
        GameObject[] tereni = GameObject.FindGameObjectsWithTag("tereni");
        foreach(GameObject ud in tereni)
        if (ud != this.gameObject && (ud.transform.position - transform.position).magnitude < 1000)
        {
            Destroy(this.gameObject);
            return;
        }
        GenerateHeightmap();
        player = GameObject.FindGameObjectWithTag("avion");
        if (player)
            if ((player.transform.position-centar.position).magnitude<8000)
        {
            // Neighbours go 9500 units ahead and behind along z, and two more go 7200 to either
            // side on x and 4700 back.
            Instantiate(teren, transform.position + new Vector3(0, 0, 9500), transform.rotation);
            Instantiate(teren, transform.position + new Vector3(0, 0, -9500), transform.rotation);
            Instantiate(teren, transform.position + new Vector3(7200, 0, -4700), transform.rotation);
            Instantiate(teren, transform.position + new Vector3(-7200, 0, -4700), transform.rotation);
        }
    }

    public virtual void GenerateHeightmap()
    {
        this.gameObject.AddComponent(typeof(MeshFilter));
        this.gameObject.AddComponent<MeshRenderer>();
        if (material)
            GetComponent<Renderer>().material = this.material;
        else
            GetComponent<Renderer>().material.color = Color.white;
        Mesh mesh = ((MeshFilter)this.GetComponent(typeof(MeshFilter))).mesh;
        // Fixed resolution, so with the default size each grid step is 200 / 39, about 5.13 units.
        int resX = 40;
        int resY = 40;
        int x = 0;
        int z = 0;
        Vector3[] vertices = new Vector3[resY * resX];
        Vector2[] uv = new Vector2[resY * resX];
        Vector4[] tan = new Vector4[resY * resX];
        Vector2 uvScale = new Vector2(1.0f / (resX - 1), 1.0f / (resY - 1));
        Vector3 sizeScale = new Vector3(this.size.x / (resX - 1), this.size.y, this.size.z / (resY - 1));
        for (z = 0; z < resY; z++)
        {
            for (x = 0; x < resX; x++)
            {
                // The jitter in -0.01..0.01 is divided by alpha, so low-alpha pixels get the
                // largest bumps.
                float intensity = UnityEngine.Random.Range(-0.01f, 0.01f);
                float y;
                // This test is the same as the jittered y being below 2. With alpha 0.005 and
                // jitter 0.01, y would be 2.995, so the plain 0.995 is used instead.
                if (heightMap.GetPixel(x + pozx, z + pozz).a > 0 && -heightMap.GetPixel(x + pozx, z + pozz).a + intensity / heightMap.GetPixel(x + pozx, z + pozz).a < 1)
                    y = 1.0f - heightMap.GetPixel(x + pozx, z + pozz).a + intensity / heightMap.GetPixel(x + pozx, z + pozz).a;
                else
                    y = 1.0f - heightMap.GetPixel(x + pozx, z + pozz).a;
                Vector3 vertex = new Vector3(x, y, z);
                vertices[z * resX + x] = Vector3.Scale(sizeScale, vertex);
                uv[z * resX + x] = Vector2.Scale(new Vector2(x, z), uvScale);
                Vector3 p1 = new Vector3(x - 1, (1.0f - heightMap.GetPixel(x - 1 + pozx, z + pozz).a), z + pozz);
                Vector3 p2 = new Vector3(x + 1, (1.0f - heightMap.GetPixel(x + 1 + pozx, z + pozz).a), z + pozz);
                Vector3 n = Vector3.Scale(sizeScale, (p2 - p1)).normalized;
                tan[z * resX + x] = new Vector4(n.x, n.y, n.z, -1.0f);
            }
        }
        mesh.vertices = vertices;
        mesh.uv = uv;
        int[] tris = new int[((resY - 1) * (resX - 1)) * 6];
        int t = 0;
        for (z = 0; z < resY - 1; z++)
        {
            for (x = 0; x < resX - 1; x++)
            {
                // A hexagon test pointed at x 0 and 40, using resY in one bound, which gives the
                // same shape while resX equals resY. Column 30 keeps z 1..38 and column 38 keeps z
                // 17..23.
                if ((x < resX / 2 && ((z > (resX / 2) - (2 * x) && z < resX / 2) || (z < (resX / 2) + (2 * x) && z >= resX / 2))) || x >= resX / 2 && ((z > (2 * x) - ((3 * resX) / 2) && z < resX / 2) || (!(z >= (2.5f * resY) - (2 * x)) && z >= resX / 2)))
                {
                    tris[t++] = (z * resX) + x;
                    tris[t++] = ((z + 1) * resX) + x;
                    tris[t++] = (z * resX) + x + 1;
                    tris[t++] = ((z + 1) * resX) + x;
                    tris[t++] = ((z + 1) * resX) + x + 1;
                    tris[t++] = (z * resX) + x + 1;
                }
            }
        }
        mesh.triangles = tris;
        mesh.RecalculateNormals();
        mesh.tangents = tan;
    }
}
