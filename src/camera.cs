using UnityEngine;

public class camera : MonoBehaviour
{
	public GameObject camera125;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// This fires on every entry, and the camera is never turned off here.
	/// </summary>
	void OnTriggerEnter(Collider col)//this is the script to assign for collider to play the camera
	{
		if (col.tag == ("player"))
		{
			camera125.SetActive (true);
		}
	}
}
