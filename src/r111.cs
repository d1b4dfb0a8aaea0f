using UnityEngine;

public class r111 : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		// This turns 2 degrees per frame around X, so 60 fps gives 120 degrees a second.
		transform.Rotate(2, 0, 0) ;
	}
}
