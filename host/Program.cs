// The start: parses the options, builds the splash scene (which loads the main scene) and runs the commands
// from the script file, else from standard input.
using System;
using System.Collections.Generic;
using System.IO;

public static class Program
{
	public static int Main(string[] args)
	{
		int width = 1280, height = 800, seed = 0;
		string script = null;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--screen":
					string[] size = args[++i].Split('x');
					width = int.Parse(size[0]);
					height = int.Parse(size[1]);
					break;
				case "--seed": seed = int.Parse(args[++i]); break;
				case "--set":
					string[] pair = args[++i].Split('=', 2);
					Scenes.Settings.Add(new KeyValuePair<string, string>(pair[0], pair[1]));
					break;
				default: script = args[i]; break;
			}
		}
		var session = new Session(width, height, seed, Console.WriteLine);
		TextReader input = script == null ? Console.In : new StreamReader(script);
		string line;
		while (!session.Quit && (line = input.ReadLine()) != null)
		{
			try { session.Run(line); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("bad command: " + line + " (" + e.Message + ")");
			}
		}
		session.Flush();
		return 0;
	}
}
