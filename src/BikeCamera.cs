using UnityEngine;

/// <summary>
/// Follows the rider at the offset it had from the target at Start. "StopCamera" leaves the camera
/// where it is; "ChangeCamera" moves it to the front of the target and back on the next press.
/// </summary>
public class BikeCamera : MonoBehaviour {
	
	public Transform target;
	private Vector3 offset;
	private bool following = true;
	
	// Use this for initialization
	void Start () {
		if (target != null)
			offset = transform.position - target.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (following && target != null)
			transform.position = target.position + offset;
	}
	
	void StopCamera () {
		following = false;
	}
	
	void ChangeCamera () {
		offset.z = -offset.z;
	}
}
