// Stand-in for the engine's standard camera script SmoothFollow: it keeps the offset it had from its
// target at Start and moves each frame part of the way back to it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	Vector3 offset;

	void Start()
	{
		if (target != null)
			offset = transform.position - target.position;
	}

	void Update()
	{
		if (target == null)
			return;
		Vector3 goal = target.position + offset;
		transform.position = transform.position + (goal - transform.position) * System.Math.Min(1f, 3f * Time.deltaTime);
	}
}
