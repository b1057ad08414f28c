// Stand-in for the Unity engine: WWW never leaves this machine. With a root folder set (the host's --www DIR),
// http://HOST/PATH is read from the file DIR/HOST/PATH; with no such file or no root it sets error.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		public static string root;
		readonly byte[] data;
		public readonly string url, error;
		public WWW(string url)
		{
			this.url = url;
			string path = Local(url);
			if (path != null && File.Exists(path)) data = File.ReadAllBytes(path);
			else error = "Could not resolve host: no network here (" + url + ")";
			Engine.Log("WWW " + url + (error == null ? " (" + data.Length + " bytes)" : " error"));
		}
		static string Local(string url)
		{
			if (root == null) return null;
			int i = url.IndexOf("://", StringComparison.Ordinal);
			string rest = i >= 0 ? url.Substring(i + 3) : url;
			int q = rest.IndexOfAny(new[] { '?', '#' });
			if (q >= 0) rest = rest.Substring(0, q);
			if (rest.Contains("..")) return null;
			return Path.Combine(root, rest.Replace('/', Path.DirectorySeparatorChar));
		}
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public byte[] bytes { get { return data ?? new byte[0]; } }
		public string text { get { return data == null ? "" : Encoding.UTF8.GetString(data); } }
		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(8, 8);
				if (data == null || !t.LoadImage(data)) t = new Texture2D(8, 8);
				t.name = url;
				return t;
			}
		}
		public void LoadImageIntoTexture(Texture2D tex) { if (data != null) tex.LoadImage(data); }
		public void Dispose() { }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}
}
