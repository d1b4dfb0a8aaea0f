using UnityEngine;

public class DoorOpener : MonoBehaviour {

	Animator Door;

	// Use this for initialization
	void Start ()
	{
		Door = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col) 
	{
		if (col.gameObject.tag == "Player") 
		{
			Debug.LogError ("Door Triger");
			// Needs an Animator on this object with a state named "DoorOpening".
			Door.Play ("DoorOpening");
		}
	}
}
