using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine with Constants cleared, and reads what was printed.</summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		EngineHost.Reset();
		foreach (FieldInfo field in typeof(Constants).GetFields(BindingFlags.Public | BindingFlags.Static))
			field.SetValue(null, field.FieldType == typeof(int) ? (object)0 : false);
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Output { get { return output.ToString(); } }

	protected static GameObject Make(string name, string tag = "Untagged", Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		return go;
	}

	/// <summary>A button of a prefab: the Button and the listener that its Start hooks to it.</summary>
	protected static T Button<T>(string name, Transform parent = null) where T : Component
	{
		GameObject go = Make(name, "Untagged", parent);
		go.AddComponent<Button>();
		return go.AddComponent<T>();
	}

	protected static void Click(string name)
	{
		GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
		EngineHost.Frame();
	}

	protected static bool InScene(string name)
	{
		return GameObject.Find(name) != null;
	}
}
