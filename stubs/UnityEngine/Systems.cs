// Stand-in for the Unity engine: time, input, screen, application, saved preferences, logging, the
// signed-out Game Center service and the immediate-mode GUI calls that draw nothing here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public const float fixedDeltaTime = 0.02f;
		internal static double exactTime;
		public static float time => (float)exactTime;
		/// <summary>
		/// deltaTime is always 0.02 in this stub, and time moves only when Advance runs, unlike
		/// Unity, where both follow the real frames.
		/// </summary>
		public static float deltaTime => fixedDeltaTime;
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			exactTime += fixedDeltaTime;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>Input values that the host sets from typed commands; presses and touches last one frame unless held.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static bool mouseDown;
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttonsDown = new HashSet<string>();

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>
		/// Only button 0 can report a press in this stub, while Unity also reports the other mouse
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static float GetAxis(string axis) => axes.TryGetValue(axis, out float v) ? v : 0;
		public static bool GetButtonDown(string button) => buttonsDown.Contains(button);

		internal static void EndFrame()
		{
			mouseDown = false;
			buttonsDown.Clear();
		}
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static int sleepTimeout;
		public static bool autorotateToLandscapeLeft, autorotateToLandscapeRight;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
		public static bool quitting { get; private set; }

		public static void LoadLevel(int index) => Engine.PendingLevel = index;
		public static void LoadLevel(string name) => Engine.PendingLevel = name;
		/// <summary>
		/// OpenURL only prints the address here, while Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Engine.Print($"[open] {url}");

		public static void Quit()
		{
			// Quit only sets quitting and prints, and the process keeps running, unlike Unity's
			// player, which closes.
			quitting = true;
			Engine.Print("[quit]");
		}
	}

	/// <summary>Saved preferences, kept in a plain text file (PLAYERPREFS_PATH, else playerprefs.txt) so they outlive a run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";

		static Dictionary<string, int> Values => values ??= File.Exists(Path)
			? File.ReadAllLines(Path).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int fallback) => Values.TryGetValue(key, out int v) ? v : fallback;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			// Every SetInt writes the file at once in this stub, while Unity writes preferences on
			// Save or when the player quits.
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(Path, Values.Select(p => $"{p.Key}={p.Value}"));
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print($"[log] {message}");
	}

	public class LocalUser
	{
		public bool authenticated => false;
		public string userName => "";
		public string id => "";
		public bool underage => false;

		public void Authenticate(Action<bool> callback) => callback(false);
	}

	/// <summary>Game Center is a sign-in service and is not rebuilt: the user is signed out and every report answers false.</summary>
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
		public static void ReportProgress(string achievement, double progress, Action<bool> callback) => callback(false);
		public static void ReportScore(long score, string board, Action<bool> callback) => callback(false);
		public static void ShowAchievementsUI() => Engine.Print("[game center] achievements (signed out)");
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyle { }

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image, ScaleMode mode, bool alphaBlend, float aspect) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}
}
