// Test helper: runs the host as the start does and reads what it left.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Run
{
	/// <summary>Runs the start's command line, e.g. "setings --frames 3 --at 2:click:touch".</summary>
	public static Host Start(string commandLine)
	{
		return new Host(Split(commandLine), false).Run();
	}
	public static Host Build(string commandLine) { return new Host(Split(commandLine), false); }
	static string[] Split(string s)
	{
		return System.Text.RegularExpressions.Regex.Matches(s, "\"([^\"]*)\"|(\\S+)").Cast<System.Text.RegularExpressions.Match>()
			.Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
	}
	/// <summary>Log lines that contain the text.</summary>
	public static string[] Lines(string text) { return Engine.log.Where(l => l.Contains(text)).ToArray(); }
	public static bool Logged(string text) { return Engine.log.Any(l => l.Contains(text)); }
	/// <summary>The frame of the first log line that contains the text, or -1.</summary>
	public static int FrameOf(string text)
	{
		string l = Engine.log.FirstOrDefault(x => x.Contains(text));
		return l == null ? -1 : int.Parse(l.Substring(1, l.IndexOf(']') - 1));
	}
	public static bool Shown(string text) { return Engine.gui.Any(l => l.Contains(text)); }
	/// <summary>Runs n more frames of a built host.</summary>
	public static void Steps(Host host, int n) { for (int i = 0; i < n; i++) host.Step(); }
	/// <summary>A component of the scene object of that name.</summary>
	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
}
