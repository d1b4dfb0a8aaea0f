// Stand-in for the Unity engine's SceneManager: a load happens at the end of the frame (an async one
// on the next frame) and leaves only the objects kept by DontDestroyOnLoad. There are no scene files:
// a scene is its build index or its name.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public Scene(int buildIndex, string name)
		{
			this.buildIndex = buildIndex;
			this.name = name;
		}

		public int buildIndex { get; private set; }
		public string name { get; private set; }
	}

	public static class SceneManager
	{
		internal static Scene active;

		public static void LoadScene(int sceneBuildIndex)
		{
			EngineHost.sceneToOpen = new Scene(sceneBuildIndex, "");
		}

		public static void LoadScene(string sceneName)
		{
			EngineHost.sceneToOpen = new Scene(-1, sceneName);
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			AsyncOperation load = new AsyncOperation { frame = EngineHost.frame, target = new Scene(sceneBuildIndex, "") };
			EngineHost.loads.Add(load);
			return load;
		}

		public static Scene GetActiveScene()
		{
			return active;
		}
	}
}
