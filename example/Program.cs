// The start: does Unity's part for this game and no more. It builds the splash level, and the menu
// level when it loads, under the engine stand-in, then plays them from commands on standard input:
//   click X Y      a click at a pixel of the 1280x800 screen, origin top left
//   key Escape     the key held for one frame, then let go (Android's back button)
//   wait SECONDS   time passing
// After each it prints what the screen drew; what is logged is printed as it happens.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Application.platform = RuntimePlatform.Android;
		Host.LevelLoaded += level =>
		{
			if (level == "Menu") Levels.Menu();
			else Console.WriteLine("(level " + level + " is not built here: it stays empty)");
		};
		Levels.Splash();
		Host.Frame();
		Print();
		for (string line; !Host.Log.Contains("Quit") && (line = Console.ReadLine()) != null; )
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			switch (words[0])
			{
				case "click":
					Host.Click(Number(words[1]), Number(words[2]));
					Host.Frame();
					break;
				case "key":
					KeyCode key = Enum.Parse<KeyCode>(words[1]);
					Host.Keys.Add(key);
					Host.Frame();
					Host.Keys.Remove(key);
					Host.Frame();
					break;
				case "wait":
					Host.Run(Number(words[1]));
					break;
				default:
					Console.WriteLine("commands: click X Y, key Escape, wait SECONDS");
					continue;
			}
			Print();
		}
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static void Print()
	{
		Console.WriteLine("-- screen (" + Application.loadedLevelName + ") --");
		foreach (string item in Host.Drawn) Console.WriteLine("  " + item);
	}
}
