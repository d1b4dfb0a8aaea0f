using UnityEngine;

public class CameraFollow2D : MonoBehaviour {
	
	public Transform target;
	private Transform cam;
	
	// Use this for initialization
	void Start () {
		cam = transform;
	}
	
	// Update is called once per frame
	void Update () {
		 
		// Keeps the camera's own z. A target at (10, 3) puts the camera at (12, 4).
		cam.position = new Vector3(target.position.x+2f,target.position.y+1f, cam.position.z);
	}
}
