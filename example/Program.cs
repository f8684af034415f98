// The start: level 3 on a 1920x1080 screen; one input a line, each followed by a line of state.
using System;
using UnityEngine;

class Program {
	static void Main () {
		Screen.width = 1920;
		Screen.height = 1080;
		Level.Load (3, "levelTwoDeer");
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null) {
			Level.Play (line);
			Console.WriteLine (Level.State ());
		}
	}
}
