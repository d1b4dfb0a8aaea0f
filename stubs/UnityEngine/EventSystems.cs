// Stand-in for the Unity engine's UnityEngine.EventSystems namespace: the scripts only name it in a
// using directive.
namespace UnityEngine.EventSystems
{
	internal static class EventSystemsNamespace
	{
	}
}
