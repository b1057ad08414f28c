// J39 terrain tiles and J42 texture resize and letter tracing.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests that write small PNG height maps with Png, start scenes from Run command strings, and
/// check the meshes, spawned tiles and log lines that result.
/// </summary>
public class TerrainTests
{
	/// <summary>Writes a small RGBA PNG to a temporary file; px gives the pixel at texture x, y (y from the bottom).</summary>
	static string Png(string name, int w, int h, Func<int, int, Color32> px)
	{
		// Holds the zlib-compressed scanlines. leaveOpen true keeps it usable after the using
		// block disposes z, and that disposal flushes the compressed data before raw.ToArray()
		// reads it.
		MemoryStream raw = new MemoryStream();
		using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
			for (int y = h - 1; y >= 0; y--)
			{
				// Each PNG scanline begins with a filter-type byte, and 0 stores the row
				// unfiltered. Rows run from y = h - 1 down to 0 because PNG stores the top row
				// first while px counts y from the bottom.
				z.WriteByte(0);
				// Four bytes per pixel in R, G, B, A order, matching colour type 6 in the header.
				for (int x = 0; x < w; x++) { Color32 c = px(x, y); z.Write(new[] { c.r, c.g, c.b, c.a }); }
			}
		MemoryStream png = new MemoryStream();
		// The fixed eight-byte signature that every PNG file starts with.
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
		byte[] head = new byte[13];
		// IHDR holds width and height big-endian, then bit depth 8 and colour type 6 (RGBA). The
		// last three bytes stay 0 for the default compression, the default filter method and no
		// interlacing.
		Put(head, 0, (uint)w); Put(head, 4, (uint)h); head[8] = 8; head[9] = 6;
		// PNG requires IHDR first and IEND last; all image data goes into one IDAT chunk.
		Chunk(png, "IHDR", head); Chunk(png, "IDAT", raw.ToArray()); Chunk(png, "IEND", new byte[0]);
		// The name keeps each image in its own file, and writing the same name again overwrites
		// the earlier image.
		string path = Path.Combine(Path.GetTempPath(), "terrain-" + name + ".png");
		File.WriteAllBytes(path, png.ToArray());
		return path;
	}
	/// <summary>
	/// Writes v big-endian, as PNG requires: 64 becomes 0, 0, 0, 64 at b[at] to b[at + 3].
	/// </summary>
	static void Put(byte[] b, int at, uint v) { for (int i = 0; i < 4; i++) b[at + i] = (byte)(v >> (24 - 8 * i)); }
	static void Chunk(Stream s, string type, byte[] data)
	{
		// A chunk is a 4-byte length, a 4-byte type, the data and a 4-byte CRC, hence the 12 extra
		// bytes. The length counts the data only.
		byte[] b = new byte[data.Length + 12];
		Put(b, 0, (uint)data.Length);
		for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
		data.CopyTo(b, 8);
		// Bitwise CRC-32 with the reflected polynomial 0xedb88320, run over the type and data
		// bytes but not the length, as PNG specifies. -(crc & 1) is all ones when the low bit is
		// set and zero otherwise, so the polynomial is applied only then.
		uint crc = 0xffffffff;
		for (int i = 4; i < b.Length - 4; i++) { crc ^= b[i]; for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xedb88320 & (uint)-(int)(crc & 1)); }
		// The final complement completes the standard CRC-32 before it is stored big-endian.
		Put(b, b.Length - 4, ~crc);
		s.Write(b);
	}

	// Alpha 60 + 2x + y: heights fall along x and z, and the window at 0, 0 averages 88.5/255, which picks material 1.
	static string TileMap() { return Png("tile", 64, 64, (x, y) => new Color32(255, 255, 255, (byte)(60 + 2 * x + y))); }
	/// <summary>
	/// Ends with "heightMap=" so callers append the image path directly, then any further options
	/// such as the frame count.
	/// </summary>
	const string Tile = "HeightmapGenerator2 --with MeshFilter,MeshRenderer,MeshCollider --set size=10000,3000,10000 --set xod=20*0 --set yod=20*0 --set centar=@HeightmapGenerator2 --set teren=@HeightmapGenerator2 --object avion:avion --set heightMap=";
	static Mesh MeshOf(GameObject go) { return go.GetComponent<MeshFilter>().mesh; }
	/// <summary>
	/// Matches the tile by exact position. First throws if no tile stands there, which fails the
	/// test.
	/// </summary>
	static GameObject TileAt(float x, float z)
	{
		return Engine.Objects().First(o => o.GetComponent<HeightmapGenerator2>() != null && o.transform.position == new Vector3(x, 0, z));
	}

	[Fact]
	public void J39_TileBuildsItsMeshFromTheImageAndSpawnsItsEightNeighbours()
	{
		// Build sets the scene up without running it, so the tag can be checked after Run and
		// again after one more Step.
		Host host = Run.Build(Tile + TileMap() + " --frames 5");
		host.Run();
		Assert.Equal("tara", host.main.tag);
		host.Step();
		Assert.Equal("tereni", host.main.tag);
		Mesh mesh = MeshOf(host.main);
		// 400 vertices make a 20 by 20 grid, indexed row * 20 + column.
		Assert.Equal(400, mesh.vertices.Length);
		Assert.Same(mesh, host.main.GetComponent<MeshCollider>().sharedMesh);
		// Checks only columns 0 and 19, the two ends of row 5.
		for (int x = 0; x < 20; x += 19)
			Assert.Equal((1 - (60 + 2 * x + 5) / 255f) * 3000, mesh.vertices[5 * 20 + x].y, 1);
		Assert.Equal("material1", host.main.GetComponent<Renderer>().material.name);
		// Eight clones form the full ring of neighbours around the start tile.
		Assert.Equal(8, Run.Lines("Instantiate HeightmapGenerator2(Clone)").Length);
		foreach (GameObject go in Engine.Objects().Where(o => o.name == "HeightmapGenerator2(Clone)"))
		{
			HeightmapGenerator2 t = go.GetComponent<HeightmapGenerator2>();
			// xx and zz hold the opposite sign of the neighbour's offset, so the tile at (10000,
			// 0, -10000) has xx -1 and zz 1.
			Assert.Equal(-Math.Sign(go.transform.position.x), t.xx);
			Assert.Equal(-Math.Sign(go.transform.position.z), t.zz);
			// The larger offset component equals the 10000 tile size, so each clone is one step
			// away on the 3 by 3 grid around the origin.
			Assert.Equal(10000f, Mathf.Max(Mathf.Abs(go.transform.position.x), Mathf.Abs(go.transform.position.z)));
		}
	}

	[Fact]
	public void TileSpawnedOntoATakenSpotNearTheEagleLeavesWithoutSpawning()
	{
		// The eagle between this tile and its east neighbour: the neighbour's ring puts a tile back on this one's spot.
		Run.Start(Tile.Replace("--object avion:avion ", "--object avion:avion@5000,0,0 ") + TileMap() + " --frames 6");
		// Sixteen clone lines are two rings of eight. Any ring from the tile placed back on the
		// taken spot would raise the count.
		Assert.Equal(16, Run.Lines("Instantiate HeightmapGenerator2(Clone)").Length);

		// HeightmapGenerator1 on a taken spot spawns no ring; a transparent pixel gives no endless height.
		string clear = Png("clear", 64, 64, (x, y) => new Color32(0, 0, 0, 0));
		Run.Start("HeightmapGenerator1 --frames 1 --object t:tereni@500,0,0 --object avion:avion --set centar=@HeightmapGenerator1 --set teren=@t --set heightMap=" + clear);
		// The tereni-tagged object at 500, 0, 0 already holds the spot, so nothing is
		// instantiated.
		Assert.Empty(Run.Lines("Instantiate"));
		Host host = Run.Start("HeightmapGenerator1 --frames 1 --object avion:avion@0,0,50000 --set centar=@HeightmapGenerator1 --set heightMap=" + clear);
		// float.IsFinite fails for NaN and infinity, and the vertex is printed when the check
		// fails.
		Assert.All(MeshOf(host.main).vertices, v => Assert.True(float.IsFinite(v.y), v.ToString()));
	}

	[Fact]
	public void NeighbourTilesKeepTheirOwnMeshesAndMeetAtTheSeam()
	{
		Run.Start(Tile + TileMap() + " --frames 3");
		Mesh here = MeshOf(TileAt(0, 0)), east = MeshOf(TileAt(10000, 0)), north = MeshOf(TileAt(0, 10000));
		// Each tile owns its mesh, so changing one tile's vertices cannot alter another's.
		Assert.NotSame(here, east);
		// East's first column (h * 20) must equal this tile's last column (h * 20 + 19), or a gap
		// opens at the seam.
		for (int h = 0; h < 20; h++) Assert.Equal(here.vertices[h * 20 + 19].y, east.vertices[h * 20].y);
		// North's first row, indices 0 to 19, must equal this tile's last row at 19 * 20 + x.
		for (int x = 0; x < 20; x++) Assert.Equal(here.vertices[19 * 20 + x].y, north.vertices[x].y);
		// Different corner heights show that the east tile reads its own window of the map rather
		// than repeating this one.
		Assert.NotEqual(here.vertices[0].y, east.vertices[0].y);
	}

	[Fact]
	public void EdgeStripsCopyTheTileWindowAndMeetItsFirstColumnAndRow()
	{
		// Build leaves the strips unstarted, so their fields can be filled from the tile before
		// host.Run.
		Host host = Run.Build(Tile + TileMap() + " --frames 8 --object west+HeightmapGenerator3,MeshFilter,MeshRenderer --object south+HeightmapGenerator4,MeshFilter,MeshRenderer");
		HeightmapGenerator2 tile = (HeightmapGenerator2)host.script;
		HeightmapGenerator3 west = GameObject.Find("west").GetComponent<HeightmapGenerator3>();
		HeightmapGenerator4 south = GameObject.Find("south").GetComponent<HeightmapGenerator4>();
		west.heightMap = south.heightMap = tile.heightMap;
		west.generator = south.generator = host.main;
		west.material = south.material = tile.material;
		west.size = south.size = tile.size;
		// xod of 20 and yod of 3 give a west strip 3 columns wide and 20 rows tall, which is 60
		// vertices.
		west.xod = new int[20]; west.yod = new int[3];
		south.width = 20; south.height = 3; south.xod = new int[3]; south.yod = new int[20];
		host.Run();
		Mesh t = MeshOf(host.main), w = MeshOf(west.gameObject), s = MeshOf(south.gameObject);
		Assert.Equal(60, w.vertices.Length);
		// Column 2, the strip's last, at index h * 3 + 2, meets the tile's first column at h * 20.
		for (int h = 0; h < 20; h++) Assert.Equal(t.vertices[h * 20].y, w.vertices[h * 3 + 2].y);
		// Row 2, the south strip's last row, meets the tile's first row.
		for (int x = 0; x < 20; x++) Assert.Equal(t.vertices[x].y, s.vertices[2 * 20 + x].y);
		Assert.Equal(tile.oo, west.oo);
		Assert.Equal("material1", west.GetComponent<Renderer>().material.name);
		Assert.Equal("material1", south.GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void HexTileTakesItsHeightFromTheMapAndRingsItselfOrTurnsToWater()
	{
		// Alpha 128 at the map's centre: scal 0.498, so the tile stands 6476.5 high with materijali[1].
		Host host = Run.Start("terenispaw --frames 2 --object avion:avion --set mes=+MeshRenderer --set karta=" + Png("hex", 64, 64, (x, y) => new Color32(0, 0, 0, 128)));
		Assert.Equal(6476.5f, host.main.transform.localScale.y, 1);
		Assert.Equal("materijali1", ((terenispaw)host.script).mes.GetComponent<Renderer>().material.name);
		// s ≈ 16454.5. Each of the six positions lies 19000 from the origin, since sqrt(16454.5² +
		// 9500²) = 19000, so the tiles ring a hexagon. The sequence is compared in order.
		float s = Mathf.Sqrt(3) * 19000 / 2;
		Assert.Equal(new[] { new Vector3(0, 0, 19000), new Vector3(s, 0, 9500), new Vector3(s, 0, -9500), new Vector3(0, 0, -19000), new Vector3(-s, 0, -9500), new Vector3(-s, 0, 9500) },
			Engine.Objects().Where(o => o.name.StartsWith("tereni")).Select(o => o.transform.position));

		// Nearly opaque there: the tile gives way to water, which vodauvc spreads over the hexagon.
		Run.Start("terenispaw --frames 2 --object avion:avion --set mes=+MeshRenderer --set teren=+vodauvc --set karta=" + Png("sea", 64, 64, (x, y) => new Color32(0, 0, 0, 250)));
		Assert.True(Run.Logged("Destroy tr"));
		Assert.True(Run.Logged("Instantiate teren(Clone) at (0.0, 0.0, 0.0)"));
		// 19000/√3 ≈ 10969.6 is the circumradius of a hexagon whose centre-to-edge distance is
		// 9500, half the spacing between tile centres.
		Assert.Equal(19000 / Mathf.Sqrt(3), GameObject.Find("teren(Clone)").transform.localScale.x, 1);
	}

	[Fact]
	public void MapTileShapesItsPlaneByTheImageAndGivesItToItsCollider()
	{
		Host host = Run.Build("heigthkarta --frames 1 --with MeshFilter,MeshRenderer,MeshCollider --set upp=@heigthkarta --set centar=@heigthkarta --object avion:avion@0,0,20000 --set heightMap=" + TileMap());
		// A flat 20 by 20 plane at height 1 with x = i % 20 and z = i / 20. It is set before Run
		// so the script reshapes these existing vertices.
		Vector3[] plane = new Vector3[400];
		for (int i = 0; i < 400; i++) plane[i] = new Vector3(i % 20, 1, i / 20);
		host.main.GetComponent<MeshFilter>().mesh.vertices = plane;
		host.Run();
		Mesh mesh = MeshOf(host.main);
		Assert.Same(mesh, host.main.GetComponent<MeshCollider>().sharedMesh);
		// Vertex 0 reads alpha 60: (1 - 60/255) * 30 ≈ 22.94.
		Assert.Equal((1 - 60 / 255f) * 30, mesh.vertices[0].y, 3);
		// Vertex 19 reads alpha 60 + 2 * 19 = 98: (1 - 98/255) * 30 ≈ 18.47.
		Assert.Equal((1 - 98 / 255f) * 30, mesh.vertices[19].y, 3);
		Assert.Empty(Run.Lines("Exception"));
	}

	[Fact]
	public void J42_LetterImageBecomesOneBallPerDarkPixelAndTheFrameFitsThem()
	{
		// An L in a 16x16 image, one bar along the left and one along the bottom.
		string letter = Png("letter", 16, 16, (x, y) => (x <= 2 && y <= 13) || (y <= 2 && x <= 11) ? new Color32(0, 0, 0, 255) : new Color32(255, 255, 255, 255));
		Run.Start("slovo --frames 20 --with MeshRenderer --object ball:slovo2@-5,-5,0 --set lopta=@ball --object slovko+NewBehaviourScript35 --object cent+NewBehaviourScript36 --set destTex1=" + letter);
		Vector3[] balls = Engine.Objects().Where(o => o.name == "ball(Clone)").Select(o => o.transform.position).ToArray();
		// Every logged instantiation must still exist as a ball.
		Assert.Equal(Run.Lines("Instantiate ball(Clone)").Length, balls.Length);
		// Distinct positions mean no two balls share a spot.
		Assert.Equal(balls.Length, balls.Distinct().Count());
		// Each ball lies in the positive quadrant and inside one of the two bars, whose width
		// reaches at most 6.
		Assert.All(balls, b => Assert.True(b.x >= 0 && b.y >= 0 && (b.x <= 6 || b.y <= 6), b.ToString()));
		// Together with the next check, the bars reach past 30 up and past 25 across, a spread
		// larger than the 16-pixel image.
		Assert.Contains(balls, b => b.y > 30);
		Assert.Contains(balls, b => b.x > 25);
		Assert.True(Run.Logged("SendMessage Star to slovko -> NewBehaviourScript35"));
		Assert.True(Run.Logged("SendMessage Star to cent -> NewBehaviourScript36"));
		Transform cent = GameObject.Find("cent").transform;
		// cent sits at the lower-left corner of the balls and its scale equals their extent, so
		// the frame covers them exactly.
		Assert.Equal(new Vector3(balls.Min(b => b.x), balls.Min(b => b.y), 0), cent.position);
		Assert.Equal(balls.Max(b => b.x) - balls.Min(b => b.x), cent.localScale.x);
		Assert.Equal(balls.Max(b => b.y) - balls.Min(b => b.y), cent.localScale.y);
		Assert.Equal(new Vector3(-0.29f, -0.485f, 0), GameObject.Find("slovko").transform.position);
	}

	/// <summary>Runs the resize as if the machine had this many cores, so the rows are split across threads.</summary>
	static void OnCores(int cores, Action scale)
	{
		// The count is restored in finally, so a failing resize cannot leave the fake core count
		// in place for later tests.
		int was = SystemInfo.processorCount;
		SystemInfo.processorCount = cores;
		try { scale(); } finally { SystemInfo.processorCount = was; }
	}

	[Fact]
	public void PointKeepsEveryOtherSourcePixel()
	{
		Texture2D tex = new Texture2D(4, 4);
		for (int y = 0; y < 4; y++) for (int x = 0; x < 4; x++) tex.SetPixel(x, y, new Color32((byte)(10 * x), (byte)(10 * y), 0, 255));
		Color[] source = tex.GetPixels();
		// Only pixels at even x and y survive: (0,0), (2,0), (0,2) and (2,2), which are indices 0,
		// 2, 8 and 10 in row-major order.
		OnCores(4, () => TextureScale.Point(tex, 2, 2, 0));
		Assert.Equal(2, tex.width);
		Assert.Equal(2, tex.height);
		Assert.Equal(new[] { source[0], source[2], source[8], source[10] }, tex.GetPixels());
	}

	[Fact]
	public void BilinearBlendsNeighboursAcrossTheSpanOfWidthMinusOne()
	{
		// Red grows 100 a column and green 50 a row; 3x3 to 4x4 steps half a source pixel.
		Texture2D tex = new Texture2D(3, 3);
		for (int y = 0; y < 3; y++) for (int x = 0; x < 3; x++) tex.SetPixel(x, y, new Color32((byte)(100 * x), (byte)(50 * y), 0, 255));
		OnCores(3, () => TextureScale.Bilinear(tex, 4, 4));
		Assert.Equal(4, tex.width);
		Color32[] p = tex.GetPixels32();
		for (int y = 0; y < 4; y++)
			for (int x = 0; x < 4; x++)
			{
				// Output x maps to source x * (3 - 1) / 4 = x / 2. So x = 3 reads column 1.5 and
				// blends red 100 and 200 equally into 150 = 50 * 3.
				Assert.Equal(50 * x, p[y * 4 + x].r);
				// Green uses the same mapping: y = 3 blends 50 and 100 into 75 = 25 * 3.
				Assert.Equal(25 * y, p[y * 4 + x].g);
			}
	}
}
