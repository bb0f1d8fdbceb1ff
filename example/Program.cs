// Stands in for the Unity player: it runs the scene's scripts, frames and coroutines.
using System;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		var fade = new SceneFadeInOut();
		MonoBehaviour[] scripts = { fade, new ScreenChanger() };
		foreach (var message in new[] { "Awake", "Start" })
			foreach (var script in scripts)
				script.SendMessage(message);
		Time.deltaTime = 0.1f;
		for (var frame = 1; !Application.isQuitting; frame++)
		{
			foreach (var message in new[] { "Update", "OnGUI" })
				foreach (var script in scripts)
					script.SendMessage(message);
			var rect = GUI.lastRect;
			Console.WriteLine("frame {0}: colour {1} {2} {3}, alpha {4}, rect {5} {6} {7} {8}", frame, GUI.color.r, GUI.color.g, GUI.color.b, GUI.color.a, rect.x, rect.y, rect.width, rect.height);
			MonoBehaviour.EndOfFrame();
			if (Application.loadedLevelName != null)
			{
				Console.WriteLine("loaded " + Application.loadedLevelName);
				return;
			}
			// The scene named by the first argument is asked for once, as a game script would.
			if (!fade.IsFading())
			{
				if (args.Length == 0)
					return;
				fade.EndScene(args[0]);
				args = new string[0];
			}
		}
		Console.WriteLine("quit");
	}
}
