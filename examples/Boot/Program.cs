// The start: does the engine's part for the game's first scene. It makes the objects that the scene
// holds, the loading panel and the ad start-up, runs four seconds of frames and shows what is left.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		EngineHost.Reset();
		GameObject panel = new GameObject("LoadingPanel");
		panel.tag = "LoadingPanel";
		panel.AddComponent<LoadingPanel>();
		new GameObject("AdInitialization").AddComponent<AdInitialization>();

		for (int second = 1; second <= 4; second++)
		{
			EngineHost.Run(1f);
			Console.WriteLine("-- " + second + " s");
		}
		foreach (GameObject go in EngineHost.SceneObjects)
			Console.WriteLine(go.name + (go.activeSelf ? " (active)" : " (hidden)"));
	}
}
