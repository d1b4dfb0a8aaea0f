using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class time : MonoBehaviour
{
	public Text countdownText;
	public int timeLeft = 5; //Seconds Overall
	public GameObject over;
	public GameObject carcan;
	public GameObject bikecan;
	// Use this for initialization
	void Start()
	{
		// The coroutine is started by name so that StopCoroutine can stop it by the same name.
		StartCoroutine("LoseTime");
	}
	
	// Update is called once per frame
	void Update()
	{
		// This runs every frame, so a timeLeft of 5 reaches zero after about 5 seconds.
		countdownText.text = " " + timeLeft;
		if (timeLeft <= 0)
		{
			StopCoroutine("LoseTime");
			countdownText.text = "Times Up!";
			// This mutes the whole game, not just this object.
			AudioListener.volume = 0;//lets there be no sound

			over.SetActive(true);//when time will be completely finished it will activate this gameobject.this contaiin gameoveer panel
			carcan.SetActive(false);
			bikecan.SetActive(false);
		}
	}
	
	IEnumerator LoseTime()//this is the function for losing time of countdown
	{
		while (true)
		{
			yield return new WaitForSeconds(1);
			timeLeft--;
		}
	}
}
