using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: does Unity's part for the game in src/ (scenes, frames at 60 a second, touches) and
/// reads the player's commands, one a line, from the file given as argument or from standard input.
/// Exits 1 if a frame threw during the run, else 0.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		var player = new Player();
		Scenes.Start();
		Console.WriteLine(player.Run("wait 0.02")); // the first frame shows the logo
		string line;
		while ((line = input.ReadLine()) != null)
		{
			var answer = player.Run(line);
			if (answer == null) continue;
			Console.WriteLine("> " + line.Trim());
			Console.WriteLine(answer);
			if (line.Trim() == "quit" || Engine.QuitRequested) break;
		}
		return player.Failed ? 1 : 0;
	}
}
