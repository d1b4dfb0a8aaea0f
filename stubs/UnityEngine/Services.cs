// Stand-in for the Unity engine's static services: Time, PlayerPrefs (kept in memory), Resources
// (a blank placeholder for every asset), AudioListener, Application (Android; OpenURL prints the
// link, as there is no browser), RenderSettings and Debug (prints).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>The assets are not in this repository: each path gives a blank prefab named after its last part.</summary>
		public static Object Load(string path)
		{
			GameObject prefab;
			if (!prefabs.TryGetValue(path, out prefab))
				prefabs[path] = prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
			return prefab;
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum RuntimePlatform
	{
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}
}
