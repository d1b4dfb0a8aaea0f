using UnityEngine;

public class r125 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This turns 1.2 degrees per frame around Y, so 60 fps gives 72 degrees a second.
		transform.Rotate(0, 1.2f, 0) ;

	}
}
