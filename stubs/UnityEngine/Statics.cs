// A plain stand-in for the Unity engine: its static services, as the scripts in src/ call them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		/// <summary>
		/// Always 0.02, unlike Unity, where deltaTime varies from frame to frame.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class Screen {
		/// <summary>
		/// A fixed 800 by 600 screen.
		/// </summary>
		public static int width => 800;
		public static int height => 600;
	}

	public static class Input {
		public static bool GetKey (KeyCode key) => Engine.keys.Contains(key);
		public static bool GetKeyDown (KeyCode key) => Engine.keys.Contains(key) && !Engine.heldBefore.Contains(key);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	// Kept as key=value lines in the file that PLAYERPREFS names, else PlayerPrefs.txt.
	public static class PlayerPrefs {
		static string file => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, string> Read () {
			if (!File.Exists(file)) return new Dictionary<string, string>();
			return File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
		}

		static void Write (string key, string value) {
			var all = Read();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
		}

		public static float GetFloat (string key, float defaultValue) {
			return Read().TryGetValue(key, out var value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat (string key, float value) {
			Write(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static int GetInt (string key, int defaultValue) {
			return Read().TryGetValue(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Write(key, value.ToString(CultureInfo.InvariantCulture));
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// The level is loaded at the end of the frame.
		public static void LoadLevel (string name) {
			// An unknown name gives -1, so no level loads and nothing is logged.
			Engine.next = Engine.scenes.FindIndex(s => s.name == name);
		}

		public static void LoadLevel (int index) {
			Engine.next = index;
		}

		public static void Quit () {
			Engine.quit = true;
		}
	}

	public static class GUI {
		public static bool Button (Rect position, Texture image, GUIStyle style) => Engine.Control(position, image?.name);
		public static bool Button (Rect position, string text, GUIStyle style) => Engine.Control(position, text);
		public static bool RepeatButton (Rect position, Texture image, GUIStyle style) => Engine.Control(position, image?.name);
		public static bool RepeatButton (Rect position, string text, GUIStyle style) => Engine.Control(position, text);
	}
}
