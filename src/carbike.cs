using UnityEngine;
using UnityEngine.UI;
public class carbike : MonoBehaviour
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
	/// This swaps from the car to the bike, and it is the reverse of biketocar.
	/// </summary>
	void OnTriggerEnter(Collider col)//this will detect the other object collider
	{
		if (col.tag == ("player"))
		{
			// The bike is turned on before the camera target is set, so the camera follows an
			// active bike.
			bike.SetActive(true);//bike actual game will get activates
			getbike.GetComponent<BikeCamera> ().target = bike.transform;//bike  getbike script is on and the target is it self
			bikecan2.SetActive(true);//bike  can get activates
			camera2.SetActive(true);//bike camera activates
			song.Play();//sound will play for few seconds
			hit.SetActive(true);//when hits with the plane this particle will comes
			car.SetActive(false);
			carcan1.SetActive(false);
			camera1.SetActive (false);
			// Removing the trigger stops the swap from firing again if the player drives back
			// through it.
			Destroy(gameObject);

		}
	}
}
