using UnityEngine;

public class posandrotfixed : MonoBehaviour {
	public GameObject car;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter (Collider other) {
		// Only world-space z is reset, and any collider entering triggers it.
		Vector3 p = car.transform.position;
		p.z = 86.95243f;
		car.transform.position = p;
		car.transform.rotation = Quaternion.Euler(car.transform.eulerAngles.x, - 90, car.transform.eulerAngles.z);
	}
}
