using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Drives the example as a person would, through its commands.</summary>
static class Play {
	/// <summary>Runs the commands and returns what the game printed.</summary>
	public static string Run (params string[] commands) {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		foreach (string command in commands)
			Program.Run (command);
		return output.ToString ();
	}

	/// <summary>A new start, left at the main menu.</summary>
	public static void Menu () {
		Program.Start ();
		Run ("wait 1.5");
	}

	/// <summary>From the main menu into a level, started at the given throttle.</summary>
	public static void Race (string throttle, int level = 2) {
		Run ("call MainMenu.OnClick_Levels " + level, "wait 2", "call Loading_Manager.Show_Ad_Now", "call GameManager.sethorizontal 0", "call GameManager.setvertical " + throttle);
	}

	public static T Find<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static bool Active (string name) {
		return GameObject.Find (name) != null;
	}
}
