// Stand-in for Unity: time, screen, input, GUI, saved values and scenes as src/ calls them. The example
// or a test plays the engine's part by setting time, the screen and input; GUI drawing draws nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime = 0.02f, timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration, mousePosition;
		public static bool[] mouseButtonDown = new bool[3], mouseButtonUp = new bool[3];

		public static bool GetMouseButtonDown(int button) => mouseButtonDown[button];
		public static bool GetMouseButtonUp(int button) => mouseButtonUp[button];
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static Color color;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only, unlike Unity, which keeps them between runs.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static void SetInt(string key, int value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		/// <summary>
		/// Only records the name and clears objects; loadedLevel never changes, unlike Unity, which
		/// loads the scene and sets it.
		/// </summary>
		public static void LoadLevel(string name)
		{
			GameObject.Unload();
			loadedLevelName = name;
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}
