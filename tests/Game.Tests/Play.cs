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

	protected static Component Add(GameObject go, Type type)
	{
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	/// <summary>A menu prefab: a tagged root whose buttons each hold a Button and the listener.</summary>
	protected static GameObject Menu(string tag, Type listener, string[] buttons, Action<Component> setUp = null)
	{
		GameObject menu = Make(tag, tag);
		foreach (string button in buttons)
		{
			GameObject go = Make(button, "Untagged", menu.transform);
			go.AddComponent<Button>();
			Component component = Add(go, listener);
			if (setUp != null)
				setUp(component);
		}
		EngineHost.Frame();
		return menu;
	}

	/// <summary>Objects with one child each, as the bikes and level locks of a prefab.</summary>
	protected static GameObject[] WithChild(int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			objects[i] = Make("item" + (i + 1));
			Make("child", "Untagged", objects[i].transform);
		}
		return objects;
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
