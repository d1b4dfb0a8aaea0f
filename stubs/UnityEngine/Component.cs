// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: the messages Awake, OnEnable,
// OnDisable and Start, Invoke and coroutines in scaled time, and print.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Awake once, then OnEnable, when the object becomes active in the scene.</summary>
		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				GameObject.Call(this, "Awake");
			}
			if (enabled)
				GameObject.Call(this, "OnEnable");
		}

		/// <summary>OnDisable, and the coroutines stop, as when the engine deactivates an object.</summary>
		internal void Deactivate()
		{
			if (enabled && awoken)
				GameObject.Call(this, "OnDisable");
			EngineHost.routines.RemoveAll(r => r.owner == this);
		}

		public void Invoke(string methodName, float time)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = EngineHost.now + time, order = EngineHost.sequence++ });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.Start(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			return EngineHost.Start(this, routine, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			EngineHost.routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
