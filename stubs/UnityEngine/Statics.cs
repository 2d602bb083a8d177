// Stand-in for the Unity 4 engine (not Unity's code): scenes, input, saved settings, resources,
// logging, screen and time.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		internal static int level;
		internal static string levelName = "";
		internal static string url;

		public static int loadedLevel { get { return level; } }
		public static string loadedLevelName { get { return levelName; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingScene = name; }

		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Host.Scenes.Length) LoadLevel(Host.Scenes[index]);
			else Debug.Log("Scene " + index + " is not in the build");
		}

		/// <summary>
		/// The address is only stored, not opened in a browser as Unity does.
		/// </summary>
		public static void OpenURL(string address) { url = address; }
	}

	public enum KeyCode { Space = 32 }

	public enum TouchPhase { Began, Moved, Stationary }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static bool mouse;
		internal static Touch[] touchList = new Touch[0];
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouse; }
		public static bool GetMouseButton(int button) { return button == 0 && mouse; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
	}

	/// <summary>Kept in memory for the run; the device's storage is not rebuilt.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	/// <summary>Loads from the Resources folder beside the program, any extension, ignoring case.</summary>
	public static class Resources
	{
		static Dictionary<string, string> files;

		public static Object Load(string path) { return Load(path, typeof(Texture2D)); }

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (files == null)
			{
				files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				string root = Path.Combine(AppContext.BaseDirectory, "Resources");
				if (Directory.Exists(root))
					foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
					{
						string rel = Path.GetRelativePath(root, f).Replace('\\', '/');
						files[rel.Substring(0, rel.Length - Path.GetExtension(rel).Length)] = f;
					}
			}
			string file;
			if (path == null || !files.TryGetValue(path, out file)) return null;
			// The asset is an empty instance named after the file, with none of the file's
			// content, whereas Unity loads the data. A requested type of Object gives a Texture2D.
			var asset = (Object)Activator.CreateInstance(systemTypeInstance == typeof(Object) ? typeof(Texture2D) : systemTypeInstance);
			asset.name = Path.GetFileNameWithoutExtension(file);
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(message == null ? "Null" : message.ToString()); }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		internal static float now;

		public static float time { get { return now; } }
		/// <summary>
		/// Every frame counts as 0.02 seconds here, unlike Unity, where deltaTime is the measured
		/// frame time.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}
}
