/*
 * Runs the buttons of the in-game menus (pause, level clear, game over and rate prompt). Each
 * button carries this script, and its GameObject name decides what a click does. Start loads an
 * interstitial ad, does setup for some names, then routes onClick to OnClick. The handlers close
 * whichever menu is open, set Time.timeScale back to 1 and spawn the next prefab from Resources.
 * Progress lives in PlayerPrefs, and the mode and pause flags live in static Constants fields.
 */
using UnityEngine;
using System.Collections.Generic;   
public class SubMenuListener : MonoBehaviour {
	
	private static Dictionary<string, int> qq;
	
	void Start () {
		admob.Admob.Instance().loadInterstitial();
		// For the Next button, the unlock count of the mode in Constants.sceneToLoad rises by one
		// only while it is below the current level. With unlocked 3 and current 4 it becomes 4;
		// with unlocked 4 and current 4 it stays 4.
		if(this.gameObject.name == "NextButton")
		{
			if(Constants.sceneToLoad==1)
			{
				if(PlayerPrefs.GetInt("UnlockedLevels2D",0)<PlayerPrefs.GetInt("CurrentLevel2D",0))
				{
					PlayerPrefs.SetInt ("UnlockedLevels2D",PlayerPrefs.GetInt ("UnlockedLevels2D",0)+1);
				}
			}else if(Constants.sceneToLoad==2)
			{
				if(PlayerPrefs.GetInt("UnlockedLevelsSky",0)<PlayerPrefs.GetInt("CurrentLevelSky",0))
				{
					PlayerPrefs.SetInt ("UnlockedLevelsSky",PlayerPrefs.GetInt ("UnlockedLevelsSky",0)+1);
				}
			}else if(Constants.sceneToLoad==3)
			{
				if(PlayerPrefs.GetInt("UnlockedLevelsTricky",0)<PlayerPrefs.GetInt("CurrentLevelTricky",0))
				{
					PlayerPrefs.SetInt ("UnlockedLevelsTricky",PlayerPrefs.GetInt ("UnlockedLevelsTricky",0)+1);
				}
			}
		}

		// The object tagged GameManager gets HideEveryThing as soon as the Restart button starts;
		// Resume sends the matching ShowEveryThing.
		if(this.gameObject.name == "RestartButton")
		{
			GameObject.FindGameObjectWithTag("GameManager").gameObject.SendMessage("HideEveryThing");
		}
		
		// The lambda reads the name at click time, so renaming the GameObject changes which case
		// runs.
		GetComponent <UnityEngine.UI.Button>().onClick.AddListener(()=> OnClick (gameObject.name));
	}
	
	void Update () {
	}
	
	void OnClick(string btn)
	{
		// A name with no case here makes the click do nothing.
		switch(btn)
		{
		case "ResumeButton":
			Constants.isGamePaused = false;
			admob.Admob.Instance().removeBanner("large");
			Time.timeScale=1f;
			Destroy (GameObject.FindGameObjectWithTag("PauseMenu").gameObject);
			GameObject.FindGameObjectWithTag("GameManager").gameObject.SendMessage("ShowEveryThing");
			break;
			
		case "RestartButton":
			RestartGame();	
			break;
			
		case "MenuButton":
			InitializeMainMenu();
			break;
			
		case "NextButton":
			LoadNextLevel();			
			break;	
		case "Rate":
			Rate();
			break;
		case "RateButton":
			RateButton();
			break;
		case "NotNow":
			NotNow();
			break;
		}
	}
	
	void RateButton(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trickybike.rider.free");
	}
	
	void Rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trickybike.rider.free");
		// RateUsStatus 1 records that the prompt's rate choice was taken; NotNow closes the prompt
		// without setting it.
		PlayerPrefs.SetInt("RateUsStatus", 1);
		Destroy(GameObject.FindGameObjectWithTag("RateUsMenu").gameObject);
	}
	
	void NotNow(){
		Destroy(GameObject.FindGameObjectWithTag("RateUsMenu").gameObject);	
	}
	
	void RestartGame()
	{
		Constants.isGamePaused = false;
		Time.timeScale=1f;
		// Only the first menu found is destroyed, checked in the order pause, level clear, game
		// over.
		if(GameObject.FindGameObjectWithTag("PauseMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("PauseMenu").gameObject);
		}else if(GameObject.FindGameObjectWithTag("LevelClearMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("LevelClearMenu").gameObject);
		}else if(GameObject.FindGameObjectWithTag("GameOverMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("GameOverMenu").gameObject);
		}
		admob.Admob.Instance().removeBanner("large");
		Resources.UnloadUnusedAssets();
		Instantiate(Resources.Load("Menu/Loading"));
	}
	
	void InitializeMainMenu()
	{
		Constants.isGamePaused = false;
		Time.timeScale=1f;
		
		if(GameObject.FindGameObjectWithTag("PauseMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("PauseMenu").gameObject);
		}else if(GameObject.FindGameObjectWithTag("LevelClearMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("LevelClearMenu").gameObject);
		}else if(GameObject.FindGameObjectWithTag("GameOverMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("GameOverMenu").gameObject);
		}
		
		// Unlike RestartGame, this also sets firstTime to true and sceneToLoad to 0 before the
		// Loading prefab spawns.
		Constants.firstTime=true;
		admob.Admob.Instance().removeBanner("large");
		Resources.UnloadUnusedAssets();	
		Constants.sceneToLoad = 0;
		Instantiate(Resources.Load("Menu/Loading"));
	}
	
	void LoadNextLevel()
	{
		Time.timeScale=1f;
		Constants.LS_BackButton=1;
		if(GameObject.FindGameObjectWithTag("PauseMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("PauseMenu").gameObject);
		}else if(GameObject.FindGameObjectWithTag("LevelClearMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("LevelClearMenu").gameObject);
		}else if(GameObject.FindGameObjectWithTag("GameOverMenu")!=null)
		{
			Destroy (GameObject.FindGameObjectWithTag("GameOverMenu").gameObject);
		}
		// The mode comes from the PlayerPrefs key scene, not from Constants.sceneToLoad. Each
		// block writes its own value back to scene, so the later checks fail and only one block
		// runs. The level wraps: 12 becomes 13, which is over 12, so it resets to 1.
		if(PlayerPrefs.GetInt("scene")==1)
		{
			PlayerPrefs.SetInt("CurrentLevel2D",PlayerPrefs.GetInt ("CurrentLevel2D",0)+1);
			
			PlayerPrefs.SetInt("scene",1);
			if(PlayerPrefs.GetInt ("CurrentLevel2D",0)>12)
				PlayerPrefs.SetInt("CurrentLevel2D",1);
			Instantiate(Resources.Load("Menu/LevelSelection2D"));
		}
		

		if(PlayerPrefs.GetInt("scene")==2)
		{
			PlayerPrefs.SetInt("CurrentLevelSky",PlayerPrefs.GetInt ("CurrentLevelSky",0)+1);
			
			PlayerPrefs.SetInt("scene",2);
			if(PlayerPrefs.GetInt ("CurrentLevelSky",0)>12)
				PlayerPrefs.SetInt("CurrentLevelSky",1);
			Instantiate(Resources.Load("Menu/LevelSelectionSky"));
		}
		

		if(PlayerPrefs.GetInt("scene")==3)
		{
			PlayerPrefs.SetInt("CurrentLevelTricky",PlayerPrefs.GetInt ("CurrentLevelTricky",0)+1);
			
			PlayerPrefs.SetInt("scene",3);
			// This mode counts up to 15 before it wraps to 1.
			if(PlayerPrefs.GetInt ("CurrentLevelTricky",0)>15)
				PlayerPrefs.SetInt("CurrentLevelTricky",1);
			Instantiate(Resources.Load("Menu/LevelSelectionTricky"));
		}
	}
}
