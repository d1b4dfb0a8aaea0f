using UnityEngine;

public class waterblade : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This turns 1 degree per frame, so the speed depends on frame rate: 60 fps gives 60
		// degrees a second.
		transform.Rotate(0, 1, 0) ;
	}
}
