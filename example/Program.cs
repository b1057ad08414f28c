// The start: puts a GameObject with SCRIPT into an empty scene, runs its frames and prints the log,
// then the scene, the script's public fields and PlayerPrefs. See README.md for the options.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0 || args[0].StartsWith("-"))
		{
			Console.WriteLine("usage: dotnet run --project example -- SCRIPT [--frames N] [--dt S] [--screen WxH] [--platform NAME] [--level NAME] [--seed N]");
			Console.WriteLine("       [--prefs FILE] [--pref KEY=VALUE] [--www DIR] [--with C1,C2] [--name NAME[:TAG]] [--pos x,y,z] [--rot x,y,z]");
			Console.WriteLine("       [--object NAME[:TAG][@x,y,z][+C1,C2]] [--trigger NAME] [--off NAME] [--remote NAME] [--offscreen NAME]");
			Console.WriteLine("       [--host COMMENT[:PLAYERS]] [--set [OBJECT.]FIELD=VALUE] [--at F:EVENT]");
			return 2;
		}
		try
		{
			Host host = new Host(args, true);
			host.Run();
			host.Print();
			return 0;
		}
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			return 2;
		}
	}
}
