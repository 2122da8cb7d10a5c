// The start: loads a scene description, runs its frames and takes the player's input from
// standard input: tap X Y, press Method, key escape, wait S, quit.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- SCENE_FILE");
			return 2;
		}
		SceneLoader scene = SceneLoader.Load(args[0]);
		Host.Run(1.5f);
		Console.WriteLine(scene.Screen());
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0])
			{
				case "tap": Host.Tap(float.Parse(w[1]), float.Parse(w[2])); Host.Run(0.1f); break;
				case "press": scene.Press(w[1]); Host.Run(0.1f); break;
				case "key": Host.KeyUp(KeyCode.Escape); Host.Run(0.1f); break;
				case "wait": Host.Run(float.Parse(w[1])); break;
				case "quit": return 0;
				default: Console.WriteLine("commands: tap X Y, press Method, key escape, wait S, quit"); continue;
			}
			Console.WriteLine("> " + line);
			Console.WriteLine(scene.Screen());
		}
		return 0;
	}
}
