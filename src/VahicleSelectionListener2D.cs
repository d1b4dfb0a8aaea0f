/*
 * Runs the vehicle picker for the 2D mode. The left, right, play and back buttons each carry this
 * script, and the GameObject name picks the action. The chosen vehicle is a 1-based index in
 * Constants.currentBike, saved in PlayerPrefs under the key Constants.currentBike, which the other
 * pickers read as well. Only the selected entry of BikeArray is shown.
 */
using UnityEngine;

public class VahicleSelectionListener2D : MonoBehaviour {
	
	public GameObject[] BikeArray;
	
	/// <summary>
	/// A missing key reads as 0 and is treated as vehicle 1. Every button's Start repeats this, so
	/// all of them begin from the same saved index.
	/// </summary>
	void Start () { Constants.currentBike = PlayerPrefs.GetInt("Constants.currentBike", 0);
		if(Constants.currentBike==0)
		{
			Constants.currentBike = 1;
		}
		for(int i=0;i<BikeArray.Length;i++)
		{
			BikeArray[i].SetActive(false);
			if(Constants.currentBike == (i + 1))
			{
				BikeArray[i].SetActive(true);
				// A stored 1 under Car plus the index hides the vehicle's first child. Each switch
				// checks this again.
				if(PlayerPrefs.GetInt("Car"+Constants.currentBike, 0)==1)
				{
					BikeArray[Constants.currentBike-1].transform.GetChild(0).gameObject.SetActive(false);
				}
			}
		}
		GetComponent <UnityEngine.UI.Button>().onClick.AddListener(()=> OnClick (gameObject.name));	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnClick(string name)
	{
		switch(name)
		{
		
		case "LeftButton":
			BikeArray[Constants.currentBike-1].SetActive(false);
			Constants.currentBike--;
			// Selection wraps. With 5 vehicles, left from 1 gives 0, which becomes 5, and right
			// from 5 gives 6, which becomes 1.
			if(Constants.currentBike<1){
				Constants.currentBike= BikeArray.Length;
			}
			
			BikeArray[Constants.currentBike-1].SetActive(true);
			PlayerPrefs.SetInt("Constants.currentBike", Constants.currentBike);
			if(PlayerPrefs.GetInt("Car"+Constants.currentBike, 0)==1)
			{
				BikeArray[Constants.currentBike-1].transform.GetChild(0).gameObject.SetActive(false);
			}
			break;
			
		case "RightButton":
			BikeArray[Constants.currentBike-1].SetActive(false);
			Constants.currentBike++;
			if(Constants.currentBike>BikeArray.Length){
				Constants.currentBike = 1;
			}
			
			BikeArray[Constants.currentBike-1].SetActive(true);
			PlayerPrefs.SetInt("Constants.currentBike", Constants.currentBike);
			if(PlayerPrefs.GetInt("Car"+Constants.currentBike, 0)==1)
			{
				BikeArray[Constants.currentBike-1].transform.GetChild(0).gameObject.SetActive(false);
			}
			break;
		case "play":
			Play();
			break;
		case "back":
			Back();
			break;
 		
		default:
			break;
		}
	}
	
	void left()
	{
		if(BikeArray.Length<=0)
		{
			for(int i=0;i<BikeArray.Length;i++)
			{
				BikeArray[i].SetActive(true);
			}	
		}
	}
	
	
	void right()
	{	
		if(BikeArray.Length>=14)
		{
			for(int i=0;i>=BikeArray.Length;i--)
			{
				BikeArray[i].SetActive(true);
			}	
		}
	}
	void Play()
	{
		Destroy (GameObject.FindGameObjectWithTag("VahicleSelection").gameObject);
		Resources.UnloadUnusedAssets();
		Instantiate(Resources.Load("Menu/LevelSelection2D"));
		
	}
	
	
	
	void Back()
	{
		// An ad is shown only on Android before the mode selection prefab replaces this menu.
		if (Application.platform == RuntimePlatform.Android) {
			StartApp.StartAppWrapper.showAd();
			
		}
		Destroy (GameObject.FindGameObjectWithTag("VahicleSelection").gameObject);
		Instantiate(Resources.Load("Menu/GameModeSelection"));
	}
}
