/*
 * Drives helicopter and fail events from the car's trigger and collision contacts. Entering a
 * "HeliCopterActivator" trigger sets CheckHeliActive to 1, and Update then flies three helicopters
 * along their local negative z axis. A "StillHeli" trigger sets it to 2, which lifts one
 * helicopter upward, and a coroutine clears the state after a delay. A "GameOver" trigger swaps
 * the game panel for the fail panel.
 */
using System.Collections;
using UnityEngine;

public class CarColliderScript : MonoBehaviour
{
	public GameObject HelilCopter;
	public GameObject HelilCopter1;
	public GameObject HelilCopter2;
	public GameObject DrumStoper;
	public GameObject StillHeli;
	/// <summary>
	/// 0 means idle, 1 means helicopters flying and 2 means the still helicopter rising; Update
	/// reads it, and only the triggers and the coroutine write it.
	/// </summary>
	int CheckHeliActive;
	public GameObject GamePanal;
	public GameObject FailPanal;


	void Start ()
	{
		HelilCopter.SetActive (false);
		HelilCopter1.SetActive (false);
	}

	void Update (){
		if (CheckHeliActive == 1){
			// At -8 units per second for the 15-second wait, each helicopter travels about 120
			// units before it is hidden.
			HelilCopter.transform.Translate (0, 0, -8 * Time.deltaTime);
			HelilCopter1.transform.Translate (0, 0, -8 * Time.deltaTime);
			HelilCopter2.transform.Translate (0, 0, -8 * Time.deltaTime);
		}
		if (CheckHeliActive == 2){
			StillHeli.transform.Translate (0,4 * Time.deltaTime,0);
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "HeliCopterActivator") {
			print ("HeliCopter Actvated . . .");
			HelilCopter.SetActive (true);
			HelilCopter1.SetActive (true);
			CheckHeliActive = 1;
			StartCoroutine (DestroyGameObject());

		} 

		if (col.gameObject.tag == "StillHeli") {
			CheckHeliActive = 2;
			StartCoroutine (DestroyGameObject());
		} 
		if (col.gameObject.tag == "GameOver") {
			GamePanal.SetActive (false);
			FailPanal.SetActive (true);
			// Slows the game to 2 percent speed instead of stopping it, so motion carries on
			// slowly behind the fail panel.
			Time.timeScale = 0.02f;

		}

	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "DrumStoper1") {
			DrumStoper.SetActive (false);
		}
	}

	IEnumerator DestroyGameObject()
	{
		// The coroutine runs up to its first yield inside StartCoroutine, so this reads the state
		// just set by the trigger. State 2 clears after 1 second; state 1 clears after 15 seconds
		// and also hides the helicopters.
		if (CheckHeliActive == 2) {
			yield return new WaitForSeconds (1);
			CheckHeliActive = 0;
		} else {
			yield return new WaitForSeconds (15);
			CheckHeliActive = 0;
			HelilCopter.SetActive (false);
			HelilCopter1.SetActive (false);
			HelilCopter2.SetActive (false);
		}
	}
}
