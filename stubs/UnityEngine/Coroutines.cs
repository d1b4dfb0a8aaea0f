// Stand-in for the Unity engine's coroutine types: WaitForSeconds counts scaled time, and an
// AsyncOperation is done, with progress 1, on the frame after it began.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public class Coroutine : YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int frame;
		internal SceneManagement.Scene target;

		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}
}
