using UnityEngine;


public class watchvideo : MonoBehaviour
{
	public GameObject car;
	// Use this for initialization
	void Start () {
		car = GameObject.FindGameObjectWithTag ("player");

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void Watchvideo()
	{
		// The player is looked up again because the car and the bike swap, and the search only
		// finds active objects.
		car = GameObject.FindGameObjectWithTag ("player");
		car.GetComponent<watchvideotoresume> ().restart ();
}
}
