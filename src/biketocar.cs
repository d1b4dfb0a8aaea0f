using UnityEngine;

public class biketocar : MonoBehaviour
{
	public GameObject car;//this is the car in actual game
	public GameObject bike;//this is the bike which is in another game where we have to go
	public GameObject getcar;//this is a getbike_script which is in actual game
	public GameObject getbike;//this is a getbike_script which is in another game

	public GameObject carcan1;//this is the can in actual game from here we know how much time of petrol is left
	public GameObject bikecan2;//this is the can in another game

	public GameObject camera1;//this is the camera in the actual game for car
	public GameObject camera2;//this is the camera in another game for bike

	public GameObject hit;//this is the particle whoch comes when we colliders with the changeing plane

	public AudioSource song;//this is the sound when we car change to bike ,it is acar or bike starting sound
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// This trigger swaps back from the bike to the car, and it is the mirror of carbike.
	/// </summary>
	void OnTriggerEnter(Collider col)//this will detect the other object collider
	{
		// The tag comparison is case sensitive, so only objects tagged exactly "player" switch
		// vehicles.
		if (col.tag == ("player"))
		{
			bike.SetActive(false);//bike gets deactivated
			// The bike camera target is set to the bike even though the bike was just turned off.
			getbike.GetComponent<BikeCamera> ().target = bike.transform;
			bikecan2.SetActive(false);//bike can gets deactivated
			camera2.SetActive (false);//bike camera gets deactivated
			car.SetActive(true);//car actual game will get activate and comes on the road
			carcan1.SetActive(true);
			camera1.SetActive(true);//player can see the game from car camera
			song.Play();//sound will play for few seconds
			hit.SetActive(true);//when hits with the plane this particle will comes
			// Destroy takes effect after this frame, so the lines above still run, and the trigger
			// only fires once.
			Destroy(gameObject);//the changing plane is removed after use
		}
	}
}
