// Stand-in helper for the ad SDKs (no SDK of this name): one full-screen ad of a network. It loads
// only once the network was started, is ready after the load (from the next frame where the network
// takes one to load), and a show uses it up.
using System;
using UnityEngine;

internal class AdSlot
{
	internal bool started;
	int loadedFrame = -1;
	readonly bool takesAFrame;

	internal AdSlot(bool takesAFrame = false)
	{
		this.takesAFrame = takesAFrame;
	}

	/// <summary>Starts the network, with a line the first time.</summary>
	internal void Start(string network)
	{
		if (!started)
			Console.WriteLine(network + ": started");
		started = true;
	}

	internal bool Ready { get { return loadedFrame >= 0 && (!takesAFrame || EngineHost.frame > loadedFrame); } }

	internal void Load()
	{
		if (started && loadedFrame < 0)
			loadedFrame = EngineHost.frame;
	}

	/// <summary>Shows the ad when one is ready, with a line that says so.</summary>
	internal void Show(string line)
	{
		if (!Ready)
			return;
		loadedFrame = -1;
		Console.WriteLine(line);
	}
}
