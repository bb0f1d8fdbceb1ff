// A plain stand-in for the Unity engine: only the members that the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static readonly Color black = new Color(0f, 0f, 0f, 1f);
		public static readonly Color white = new Color(1f, 1f, 1f, 1f);
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) { }
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		public static Color color { get; set; }
		public static Rect lastRect { get; private set; }

		public static void DrawTexture(Rect position, Texture2D image)
		{
			lastRect = position;
		}
	}

	public static class Screen
	{
		// The size is kept between launches, as the player keeps it in its settings.
		private static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "screen.txt");
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		// Read when the screen is first used; with no saved size it starts at 1024×768.
		static Screen()
		{
			var size = File.Exists(file) ? File.ReadAllText(file).Split('x') : new[] { "1024", "768" };
			width = int.Parse(size[0]);
			height = int.Parse(size[1]);
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			File.WriteAllText(file, width + "x" + height);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			t = Math.Max(0f, Math.Min(1f, t));
			return a + (b - a) * t;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }
		// Ends the host's loop.
		public static bool isQuitting { get; private set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void Quit()
		{
			isQuitting = true;
		}
	}

	public class WaitForEndOfFrame { }

	public class MonoBehaviour
	{
		private static List<IEnumerator> waiting = new List<IEnumerator>();

		// Calls the script's method of that name, private ones too; a script without it is skipped.
		public void SendMessage(string methodName)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, null);
		}

		// Every yield waits for the end of the frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add(routine);
		}

		// Called by the host after the frame's OnGUI.
		public static void EndOfFrame()
		{
			var routines = waiting.ToArray();
			waiting.Clear();
			foreach (var routine in routines)
				if (routine.MoveNext())
					waiting.Add(routine);
		}
	}
}
