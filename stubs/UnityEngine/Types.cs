// Stand-in for the Unity engine (not Unity's code): value types, attributes, time, input, logs,
// randomness and the application calls the scripts make.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		/// <summary>
		/// Unity prints each component with a fixed number of decimals; this stub prints the float
		/// in its default form.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get { return Host.deltaTime; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.current.mouse; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.current.mouseDown; }
		public static int touchCount { get { return Host.current.touch.HasValue ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (index >= touchCount) throw new ArgumentException("Index out of bounds.");
			return new Touch { phase = Host.current.touch.Value };
		}

		public static bool GetKeyUp(KeyCode key) { return Host.current.keyUp == key; }
	}

	public static class Debug
	{
		/// <summary>Where logs go; null silences them.</summary>
		public static System.IO.TextWriter output = Console.Error;

		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("warning: ", message); }
		public static void LogError(object message) { Write("error: ", message); }

		static void Write(string level, object message)
		{
			if (output != null) output.WriteLine(level + message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		/// <summary>
		/// Unity's float Range can return max; this one never does.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Application
	{
		/// <summary>Scenes asked for through LoadLevel and addresses opened, in order.</summary>
		public static readonly List<string> loadedLevels = new List<string>();
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested { get; private set; }

		public static void LoadLevel(string name)
		{
			// Only records and prints the name; no scene is loaded, unlike Unity.
			loadedLevels.Add(name);
			Console.WriteLine("[Application] LoadLevel: " + name);
		}

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Console.WriteLine("[Application] OpenURL: " + url);
		}

		/// <summary>
		/// Only sets a flag; the process keeps running.
		/// </summary>
		public static void Quit() { quitRequested = true; }

		internal static void Clear()
		{
			loadedLevels.Clear();
			openedURLs.Clear();
			quitRequested = false;
		}
	}
}
