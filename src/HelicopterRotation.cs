/*
 * Spins its object every frame at Speed degrees per second. It turns about the local y axis when
 * CheckDirection is 0 and about the local z axis when it is 1; other values leave it still.
 */
using UnityEngine;

public class HelicopterRotation : MonoBehaviour 
{
	public float Speed = 40f;
	public int CheckDirection;
	// Update is called once per frame
	void Update ()
	{
		if (CheckDirection == 0) {
			this.gameObject.transform.Rotate (0, Speed * Time.deltaTime, 0);
		}
		if (CheckDirection == 1) {
			this.gameObject.transform.Rotate (0, 0, Speed * Time.deltaTime);
		}
	}
}
