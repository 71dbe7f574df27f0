using System;
using UnityEngine;

/// <summary>
/// dotnet run --project host [-- --screen 1136x640 --data DIR --seed N]: starts at firstScene and reads one
/// command a line from standard input.
/// </summary>
public static class Program {

	public static void Main(string[] args) {
		int width = 1136, height = 640, seed = 1;
		string data = "data";
		for (int i = 0; i + 1 < args.Length; i += 2) {
			switch (args[i]) {
			case "--screen":
				string[] size = args[i + 1].Split('x');
				width = int.Parse(size[0]);
				height = int.Parse(size[1]);
				break;
			case "--data": data = args[i + 1]; break;
			case "--seed": seed = int.Parse(args[i + 1]); break;
			}
		}
		GameHost.Boot(width, height, data, seed);
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
			Console.Write(GameHost.Command(line));
		// Leaving the app, however it ends, pauses it first on the device, so the game saves its progress.
		Engine.ApplicationPause(true);
	}
}
