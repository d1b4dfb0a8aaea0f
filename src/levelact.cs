/*
 * Switches the player from bike to car: a "player"-tagged collider entering hides the bike,
 * bikecan2 and camera2, shows the car, carcan1, camera1 and part, plays song, then removes this
 * trigger.
 */
using UnityEngine;

public class levelact : MonoBehaviour {
		public GameObject car;
		public GameObject bike;
		public GameObject getcar;
		public GameObject getbike;
		public GameObject carcan1;
		public GameObject bikecan2;
		public GameObject camera1;
		public GameObject camera2;
		public GameObject part;
		public AudioSource song;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "player") {
						bike.SetActive (false);
						getbike.GetComponent<BikeCamera> ().target = bike.transform;
			
						bikecan2.SetActive (false);
						camera2.SetActive (false);
						car.SetActive (true);
						carcan1.SetActive (true);
						camera1.SetActive (true);
						song.Play ();
						part.SetActive (true);

						// Destroying it prevents the switch from firing a second time.
						Destroy (gameObject);

				}
	}
}
