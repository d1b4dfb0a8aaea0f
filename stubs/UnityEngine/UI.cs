// Stand-in for the Unity engine's UI: Button with its onClick event, Image and Text. Nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public readonly UnityEvent onClick = new UnityEvent();
	}

	public class Image : Behaviour
	{
		public float fillAmount;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
