// Stand-in for the Unity engine's Object: a name, Instantiate, Destroy (at the end of the frame) and
// DontDestroyOnLoad.
namespace UnityEngine
{
	public class Object
	{
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Puts a copy of a GameObject in the scene, named as Unity names it: "MainMenu(Clone)".</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			EngineHost.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
