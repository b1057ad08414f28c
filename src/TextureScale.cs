/*
 * Resizes a Texture2D in place by nearest-pixel or bilinear sampling, splitting the destination
 * rows across threads. ThreadedScale puts the source pixels, the target buffer and the sampling
 * ratios in static fields. It gives each worker a row range and runs the last range on the calling
 * thread. It then loops until every slot of finishCounts reads 1 and writes the result back into
 * the texture. Because this state is static, two resizes must not run at the same time.
 */
using UnityEngine;
using System.Threading;

[System.Serializable]
public class TextureScale : MonoBehaviour {
    [System.NonSerialized]
    private static Color32[] texColors;
    [System.NonSerialized]
    private static Color32[] newColors;
    [System.NonSerialized]
    private static int w;
    [System.NonSerialized]
    private static float ratioX;
    [System.NonSerialized]
    private static float ratioY;
    [System.NonSerialized]
    private static int w2;
    /// <summary>
    /// One slot per row slice; the code that scales a slice adds 1 to its slot, and the calling
    /// thread sums the slots to know when all slices are done.
    /// </summary>
    [System.NonSerialized]
    private static int[] finishCounts;

    public static void Point (Texture2D tex, int newWidth, int newHeight, float b) {
        ThreadedScale (tex, newWidth, newHeight, b, false);
    }

    public static void Bilinear (Texture2D tex, int newWidth, int newHeight, float b = 0f) {
        ThreadedScale (tex, newWidth, newHeight, b, true);
    }

    private static void ThreadedScale (Texture2D tex, int newWidth, int newHeight, float b, bool useBilinear) {
       texColors = tex.GetPixels32();
			newColors = new Color32[newWidth * newHeight];
			if (useBilinear)
			{
				// Source step per destination pixel across a span of width-1, so a pixel and its
				// right neighbour can both be read; for example, 256 to 128 gives 255/128 = 1.992.
				ratioX = 1.0f / ((float)newWidth / (tex.width-1));
				ratioY = 1.0f / ((float)newHeight / (tex.height-1));
			}
			else {
				// Plain size ratio; for example, 256 to 128 gives 2.0, so destination x 10 reads
				// source x 20.
				ratioX = (float)tex.width / newWidth;
				ratioY = (float)tex.height / newHeight;
			}
			w = tex.width;
			w2 = newWidth;
			// Capped at newHeight so that every slice holds at least one row.
			var cores = Mathf.Min(SystemInfo.processorCount, newHeight);
			
			// A reused array must be reset to zero, or the wait below would count earlier runs.
			if (finishCounts == null || finishCounts.Length != cores) {
				finishCounts = new int[cores];
			} else {
					var i=0;
					foreach (var count in finishCounts)
						finishCounts[i++] = 0;
			}
			
			if (cores > 1)
			{
			// For example, 103 rows on 4 cores gives a slice of 25: threads cover 0-25, 25-50 and
			// 50-75, and the calling thread takes 75-103, remainder included.
			var slice = newHeight/cores;
				var i = 0 ;
				
				for (i=0; i<cores-1; i++) {
					var threadData = new ThreadData (slice*i, slice * (i+1), i);
					Thread ts = useBilinear ? new Thread(data => BilinearScale((ThreadData)data)) : new Thread(data => PointScale((ThreadData)data));
					ts.Start( threadData);
				}
				// After the loop, i equals cores-1, so this last range uses the final slot.
				var threadData2 = new ThreadData( slice * i,newHeight , i)  ;
				if (useBilinear)
					BilinearScale(threadData2);
				else 
					PointScale(threadData2);
				// wait until all done
				while (true)
				{
						// Sums the finish flags; the loop ends only when every slice has reported.
						var d =0;
						        for (var j =0;j <cores;j++)
						        {
						        	d+=finishCounts[j];
						        }
						        if (d == cores)
						            break;
				}
			}
			else {
				var threadData = new ThreadData( 0 , newHeight, 0) ;
				if (useBilinear)
					BilinearScale(threadData);
				else 
					PointScale(threadData);
			}
			
			// The texture is resized before the pixels are set so that its size matches newColors,
			// and Apply uploads the result.
			tex.Resize (newWidth, newHeight);
			tex.SetPixels32(newColors);
			tex.Apply();
    }

    private static void BilinearScale (ThreadData threadData)
    {
			for (var y = threadData.start; y < threadData.end; y++)
			{
			// Y coordinate
				var yFloat = Mathf.Floor(y * ratioY);
				// Offsets of source rows yFloat and yFloat+1 in the flat pixel array.
				var y1 = yFloat*w;
				var y2 = (yFloat+1)*w;
				var yw = y*w2;
				
			for (var x = 0; x < w2; x++) {
					var xFloat = Mathf.Floor(x * ratioX);
					var xLerp = x * ratioX-xFloat;
					// Blends the two horizontal pairs by the x fraction, then blends those results
					// by the y fraction.
					newColors[yw + x] = ColorLerpUnclamped(
									ColorLerpUnclamped(texColors[(int)(y1 + xFloat)],texColors[(int)(y1 + xFloat+1)],xLerp),
									ColorLerpUnclamped(texColors[(int)(y2 + xFloat)], texColors[(int)(y2 + xFloat+1)],xLerp),y*ratioY-yFloat
									);
				}
			}
			
			finishCounts[threadData.i]+= 1;
    }

	private static void PointScale (ThreadData threadData)
	{
			for (int y =threadData.start; y < threadData.end; y++) {
				// Source row offset for this destination row, truncated toward zero.
				int thisY = (int)(ratioY*y) * w;
			int yw = y * w2;
			 for (int x = 0; x < w2; x++) {
				  	newColors[yw + x] = texColors[ (int)(thisY + ratioX*x)] ;
			 }
			}
			
			finishCounts[threadData.i]+= 1;
	}

	/// <summary>
	/// Per channel computes c1 + (c2-c1)*value without clamping value; for example, red 100 to 200
	/// at 0.25 gives 125.
	/// </summary>
	private static Color32 ColorLerpUnclamped(Color32 c1, Color32 c2, float value)
	{
		return new Color32((byte)(c1.r + (c2.r - c1.r)*value), 
							  (byte)(c1.g + (c2.g - c1.g)*value), 
							  (byte)(c1.b + (c2.b - c1.b)*value), 
							  (byte)(c1.a + (c2.a - c1.a)*value));
	}
}

/// <summary>
/// The destination rows from start to end (end excluded) that one slice scales, and its slot i in finishCounts.
/// </summary>
public class ThreadData
{
	public int start;
	public int end;
	public int i;

	public ThreadData (int start, int end, int i) {
		this.start = start;
		this.end = end;
		this.i = i;
	}
}
