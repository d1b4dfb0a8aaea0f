// Stand-in for the Unity engine's plain components and assets: AudioSource, Collider and Collision
// (the physics engine is not here: the caller sends the physics messages), Rigidbody, Animator,
// Camera, Canvas, Material and the SerializeField attribute. Nothing is rendered or heard.
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		internal bool playing;

		public void Play()
		{
			playing = true;
		}

		public void Stop()
		{
			playing = false;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>What a collision message carries: the other object.</summary>
	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Animator : Behaviour
	{
		public void Play(string stateName)
		{
			Console.WriteLine("Animator " + name + ": " + stateName);
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}

	public class Material : Object
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
