/*
 * Trigger that sets both bikes' local z to 87.022 and yaw to -90 degrees, keeping their other
 * position axes and their pitch and roll.
 */
using UnityEngine;

public class level3bike : MonoBehaviour {
	public GameObject bike;
	public GameObject bike2;
	

	void Start () {
	
	}
	

	void Update () {
	
	}

	/// <summary>
	/// Any entering collider fires this, not only the player.
	/// </summary>
	void OnTriggerEnter (Collider other) {
	
		Vector3 p = bike.transform.localPosition;
		p.z = 87.022f;
		bike.transform.localPosition = p;
		bike.transform.rotation = Quaternion.Euler(bike.transform.eulerAngles.x, - 90, bike.transform.eulerAngles.z);

		Vector3 p2 = bike2.transform.localPosition;
		p2.z = 87.022f;
		bike2.transform.localPosition = p2;
		bike2.transform.rotation = Quaternion.Euler(bike2.transform.eulerAngles.x, - 90, bike2.transform.eulerAngles.z);
	}

}
