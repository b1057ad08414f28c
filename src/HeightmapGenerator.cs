/*
 * Builds a terrain mesh on its own GameObject when it starts. It adds a MeshFilter and
 * MeshRenderer and fills vertices, UVs and tangents from the alpha channel of heightMap. It then
 * triangulates only the grid cells inside a hexagon-shaped region. Grid resolution comes from the
 * texture size, and only a 20 by 20 block of vertices starting at pozx, pozz is written, so the
 * rest stay at the origin.
 */
using System;
using UnityEngine;
[Serializable]
public class HeightmapGenerator : MonoBehaviour
{
    public Texture2D heightMap;
    public Material material;
    public Vector3 size = new Vector3(200.0f, 30.0f, 200.0f);
    public int pozx;
    public int pozz;
    public virtual void Start()
    {
        this.GenerateHeightmap();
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
        // Integer division, so a 4080-pixel-wide texture gives 40 columns.
        int resX = heightMap.width / 102;
        int resY = heightMap.height / 102;
        int x = 0;
        int z = 0;
        Vector3[] vertices = new Vector3[resY * resX];
        Vector2[] uv = new Vector2[resY * resX];
        Vector4[] tan = new Vector4[resY * resX];
        Vector2 uvScale = new Vector2(1.0f / (resX - 1), 1.0f / (resY - 1));
        // The horizontal step spreads the grid over size, so column resX - 1 lands at size.x.
        // Height is (1 - alpha) times size.y, so alpha 1 sits at 0.
        Vector3 sizeScale = new Vector3(this.size.x / (resX - 1), this.size.y, this.size.z / (resY - 1));
        for (z = pozz; z < pozz + 20; z++)
        {
            for (x = pozx; x < pozx + 20; x++)
            {
                float y = 1.0f - heightMap.GetPixel(x, z).a;
                Vector3 vertex = new Vector3(x, y, z);
                vertices[z * resX + x] = Vector3.Scale(sizeScale, vertex);
                uv[z * resX + x] = Vector2.Scale(new Vector2(x, z), uvScale);
                Vector3 p1 = new Vector3(x - 1, (1.0f - heightMap.GetPixel(x - 1, z).a), z);
                Vector3 p2 = new Vector3(x + 1, (1.0f - heightMap.GetPixel(x + 1, z).a), z);
                Vector3 n = Vector3.Scale(sizeScale, (p2 - p1)).normalized;
                // The tangent points from the left neighbour pixel to the right one, scaled like
                // the vertices, with w set to -1.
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
                // Keeps cells inside a hexagon that narrows to points at x = 0 and x = resX. With
                // resX 40, column 5 covers z 11..29 and column 30 covers z 1..38. Skipped cells
                // leave their six tris entries at 0.
                if ((x < resX / 2 && ((z > (resX / 2) - (2 * x) && z < resX / 2) || (z < (resX / 2) + (2 * x) && z >= resX / 2))) || x >= resX / 2 && ((z > (2 * x) - ((3 * resX) / 2) && z < resX / 2) || (!(z >= (2.5f * resX) - (2 * x)) && z >= resX / 2)))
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
        // Vertices are assigned before triangles so every index already refers to an existing
        // vertex.
        mesh.triangles = tris;
        mesh.RecalculateNormals();
        mesh.tangents = tan;
    }
}
