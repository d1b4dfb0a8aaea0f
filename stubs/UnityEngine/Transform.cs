// Stand-in for the Unity engine's Transform: position and rotation, local and in the world, scale,
// a parent that keeps the world position when it changes, children, Rotate and Translate.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + Quaternion.Rotate(parentTransform.rotation, localPosition); }
			set { localPosition = parentTransform == null ? value : Quaternion.Rotate(Quaternion.Inverse(parentTransform.rotation), value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : Quaternion.Combine(parentTransform.rotation, localRotation); }
			set { localRotation = parentTransform == null ? value : Quaternion.Combine(Quaternion.Inverse(parentTransform.rotation), value); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>Turns by the given degrees about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = Quaternion.Combine(localRotation, Quaternion.Euler(xAngle, yAngle, zAngle));
		}

		public void Rotate(Vector3 eulers)
		{
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + Quaternion.Rotate(rotation, new Vector3(x, y, z));
		}
	}
}
