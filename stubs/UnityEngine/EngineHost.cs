// Stand-in for the Unity engine's own player loop, the part that no script calls: it runs frames
// (Start, FixedUpdate, Update, Invoke, coroutines, Destroy and scene loads at the end of the frame)
// and resets everything between runs. The start (examples/Boot) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public long order;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public object wait;
			public double resumeAt;
			public int frame;
		}

		const double Epsilon = 1e-6;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static long sequence;
		internal static int frame;
		internal static double now;
		internal static Scene? sceneToOpen;

		/// <summary>The objects of the scene, active or not, in the order they were made.</summary>
		public static IEnumerable<GameObject> SceneObjects { get { return scene.ToArray(); } }

		/// <summary>Empties the scene and sets time, prefs, volume, assets and the ad SDKs back to a fresh start.</summary>
		public static void Reset()
		{
			scene.Clear();
			doomed.Clear();
			invokes.Clear();
			routines.Clear();
			loads.Clear();
			sequence = 0;
			frame = 0;
			now = 0;
			sceneToOpen = null;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			PlayerPrefs.DeleteAll();
			AudioListener.volume = 1;
			RenderSettings.skybox = null;
			Resources.prefabs.Clear();
			SceneManager.active = new Scene(0, "");
			admob.Admob.instance = null;
			Heyzap.HeyzapAds.interstitial = new AdSlot();
			StartApp.StartAppWrapper.ad = new AdSlot();
			AppLovin.interstitial = new AdSlot();
			UnityEngine.Advertisements.Advertisement.started = false;
		}

		/// <summary>Runs frames of the given length for the given seconds of real time.</summary>
		public static void Run(float seconds, float frameLength = 1f / 60f)
		{
			int frames = (int)Math.Ceiling(seconds / frameLength - Epsilon);
			for (int i = 0; i < frames; i++)
				Frame(frameLength);
		}

		/// <summary>Runs one frame of the given length; at timeScale 0 scaled time does not move.</summary>
		public static void Frame(float frameLength = 1f / 60f)
		{
			frame++;
			Time.deltaTime = frameLength * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;

			foreach (AsyncOperation load in loads.ToArray())
				if (load.frame < frame)
				{
					load.progress = 1;
					load.isDone = true;
					sceneToOpen = load.target;
					loads.Remove(load);
				}

			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component component in go.components.ToArray())
					if (component is MonoBehaviour)
						behaviours.Add((MonoBehaviour)component);
			foreach (MonoBehaviour behaviour in behaviours)
				if (Live(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					GameObject.Call(behaviour, "Start");
				}
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour behaviour in behaviours)
					if (Live(behaviour) && behaviour.started)
						GameObject.Call(behaviour, message);

			List<Invocation> due = invokes.FindAll(i => i.due <= now + Epsilon);
			due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.order.CompareTo(b.order));
			foreach (Invocation invocation in due)
			{
				invokes.Remove(invocation);
				if (!invocation.owner.gameObject.destroyed)
					GameObject.Call(invocation.owner, invocation.method);
			}

			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && Ready(routine))
					Step(routine);

			EndOfFrame();
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static bool Ready(Routine routine)
		{
			if (routine.wait is WaitForSeconds)
				return now + Epsilon >= routine.resumeAt;
			if (routine.wait is AsyncOperation)
				return ((AsyncOperation)routine.wait).isDone;
			return frame > routine.frame;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator body, string name)
		{
			Routine routine = new Routine { owner = owner, body = body, name = name };
			routines.Add(routine);
			Step(routine);
			return new Coroutine();
		}

		/// <summary>Runs a coroutine up to its next yield and notes what it waits for.</summary>
		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.wait = routine.body.Current;
			routine.frame = frame;
			WaitForSeconds wait = routine.wait as WaitForSeconds;
			if (wait != null)
				routine.resumeAt = now + wait.seconds;
		}

		static void EndOfFrame()
		{
			foreach (Object obj in doomed.ToArray())
			{
				Component component = obj as Component;
				if (component != null)
					component.gameObject.components.Remove(component);
				else
					Remove((GameObject)obj);
			}
			doomed.Clear();

			if (sceneToOpen == null)
				return;
			SceneManager.active = sceneToOpen.Value;
			sceneToOpen = null;
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null && !go.kept)
					Remove(go);
			foreach (GameObject go in scene.ToArray())
				foreach (Component component in go.components.ToArray())
					if (component is MonoBehaviour)
						GameObject.Call(component, "OnLevelWasLoaded", SceneManager.active.buildIndex);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				Remove(child.gameObject);
			go.destroyed = true;
			go.transform.parent = null;
			scene.Remove(go);
			routines.RemoveAll(r => r.owner.gameObject == go);
		}
	}
}
