/*
 * On entry by a collider tagged "player", hides bike1, shows bike2 and part, points both camera
 * scripts at bike2 and plays song.
 */
using UnityEngine;

public class active : MonoBehaviour {
	public GameObject bike1;
	public GameObject bike2;
	public AudioSource song;
	public GameObject getbike;
	public GameObject getsmo;
	public GameObject part;

	void Start () {
	
	}
	

	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "player") {

			bike1.SetActive(false);
			bike2.SetActive(true);
			part.SetActive(true);
			getsmo.GetComponent<SmoothFollow>().target=bike2.transform;
			getbike.GetComponent<BikeCamera>().target=bike2.transform;
			song.Play();
			// Destroying this trigger keeps the swap from happening twice.
			Destroy(gameObject);

				}
	}

}
