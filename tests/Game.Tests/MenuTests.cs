/*
 * Walks the menu chain: boot panel, main menu, mode and vehicle selection, level selection and the
 * loading screen. Each test builds a menu with Menu, which gives every named button a Button and
 * the listener under test, then steps a frame so the listeners start. It clicks buttons by name
 * and checks PlayerPrefs keys, Constants fields, banners and which prefab clones exist. Looking up
 * a name without "(Clone)" finds the Menu root, so its absence means the listener closed its own
 * menu.
 */
using System;
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void BootPanelHidesAndOpensTheMainMenuAfterThreeSeconds()
	{
		// The large banner is placed first so the test can see it replaced by the small one when
		// the panel finishes.
		Admob.Instance().initAdmob("", "");
		Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_CENTER, 0, "large");
		GameObject panel = Make("LoadingPanel", "LoadingPanel");
		panel.AddComponent<LoadingPanel>();

		// The panel is still shown at 2.9 seconds and gone by 3.1, so the delay lies between the
		// two.
		EngineHost.Run(2.9f);
		Assert.True(panel.activeSelf);
		Assert.False(InScene("MainMenu(Clone)"));

		EngineHost.Run(0.2f);
		Assert.False(panel.activeSelf);
		Assert.True(InScene("MainMenu(Clone)"));
		Assert.Equal(new[] { "banner" }, Admob.Instance().banners.Keys);
		Assert.Equal("320x50 at TOP_LEFT", Admob.Instance().banners["banner"]);
	}

	[Fact]
	public void MainMenuTogglesMusicOpensStoreLinksAndPlays()
	{
		Menu("MainMenu", typeof(MainMenuListener), new[] { "PlayButton", "MusicButton", "MoreApps", "RateUs", "Game1", "Game2" });

		// Each click flips SoundStatus; 1 mutes and 0 brings volume back to 1.
		Click("MusicButton");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundStatus"));
		Assert.Equal(0, AudioListener.volume);
		Click("MusicButton");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus"));
		Assert.Equal(1, AudioListener.volume);

		foreach (string link in new[] { "MoreApps", "RateUs", "Game1", "Game2" })
			Click(link);
		// Splitting on the store prefix gives one more piece than there are matches, so four links
		// give five pieces and the expected 4.
		Assert.Equal(4, Output.Split("OpenURL: https://play.google.com/store/apps/").Length - 1);

		Click("PlayButton");
		Assert.False(InScene("MainMenu"));
		Assert.True(InScene("GameModeSelection(Clone)"));
	}

	[Theory]
	[InlineData("2DMode", 0, 1, "VahicleSelection2D(Clone)")]
	[InlineData("SkyMode", 1, 2, "VahicleSelectionSky(Clone)")]
	[InlineData("TrickyMode", 2, 3, "VahicleSelectionTricky(Clone)")]
	[InlineData("BackButton", 0, 0, "MainMenu(Clone)")]
	public void GameModeSelectionStoresTheModeAndOpensItsVehicles(string button, int gameMode, int scene, string opens)
	{
		// StartApp is started and loaded so the Back row has an ad to show.
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		// Starts at 1 so the rows can show the mode buttons clearing it and Back leaving it.
		Constants.LS_BackButton = 1;
		Menu("GameModeSelection", typeof(GameModeSelectionListener), new[] { button });

		// The rows map 2DMode to GameMode 0 and scene 1, SkyMode to 1 and 2, and TrickyMode to 2
		// and 3. Back stores 0 for both, opens MainMenu and shows a StartApp ad.
		Click(button);
		Assert.Equal(gameMode, PlayerPrefs.GetInt("GameMode"));
		Assert.Equal(scene, PlayerPrefs.GetInt("scene"));
		Assert.Equal(scene, Constants.sceneToLoad);
		Assert.Equal(scene == 0 ? 1 : 0, Constants.LS_BackButton);
		Assert.Equal(scene == 0, Output.Contains("StartApp: ad shown"));
		Assert.False(InScene("GameModeSelection"));
		Assert.True(InScene(opens));
	}

	[Fact]
	public void OlderModeSelectionSetsTheSceneAndGoesBack()
	{
		Menu("ModeSelection", typeof(ModeSelection), new[] { "2DMode", "BackButton" });
		Click("2DMode");
		// This menu sets scene 3 for 2DMode, unlike the 1 that GameModeSelection sets.
		Assert.Equal(3, Constants.sceneToLoad);
		Assert.True(InScene("LevelSelection2D(Clone)"));
		Assert.False(InScene("ModeSelection"));

		Menu("ModeSelection", typeof(ModeSelection), new[] { "BackButton" });
		Click("BackButton");
		Assert.Equal(0, Constants.sceneToLoad);
		Assert.True(InScene("MainMenu(Clone)"));
	}

	[Theory]
	[InlineData(typeof(VahicleSelectionListener2D), "LevelSelection2D(Clone)")]
	[InlineData(typeof(VahicleSelectionListenerSky), "LevelSelectionSky(Clone)")]
	[InlineData(typeof(VahicleSelectionListenerTricky), "LevelSelectionTricky(Clone)")]
	public void VehicleSelectionWrapsBothWaysSavesAndPlays(Type listener, string opens)
	{
		// With Car2 stored as 1, the second bike's child is expected to be hidden when that bike
		// is selected.
		PlayerPrefs.SetInt("Car2", 1);
		GameObject[] bikes = WithChild(4);
		string[] buttons = { "LeftButton", "RightButton", "play", "back" };
		// BikeArray is set on each button's listener before Menu steps its frame, so the array is
		// in place when they start.
		Menu("VahicleSelection", listener, buttons, c => listener.GetField("BikeArray").SetValue(c, bikes));
		Assert.True(bikes[0].activeSelf);

		Click("RightButton");
		Assert.True(bikes[1].activeSelf);
		Assert.False(bikes[1].transform.GetChild(0).gameObject.activeSelf);
		Click("RightButton");
		Click("RightButton");
		Assert.Equal(new[] { false, false, false, true }, Array.ConvertAll(bikes, b => b.activeSelf));
		// Selecting bike 4 is expected to save it under the literal key "Constants.currentBike".
		Assert.Equal(4, PlayerPrefs.GetInt("Constants.currentBike"));
		// Right from bike 4 wraps to 1, and left from bike 1 wraps back to 4.
		Click("RightButton");
		Assert.Equal(1, Constants.currentBike);
		Click("LeftButton");
		Assert.Equal(4, Constants.currentBike);
		Assert.True(bikes[3].activeSelf);

		Click("play");
		Assert.False(InScene("VahicleSelection"));
		Assert.True(InScene(opens));

		// A new menu is built because play closed the first one.
		Menu("VahicleSelection", listener, buttons, c => listener.GetField("BikeArray").SetValue(c, bikes));
		Click("back");
		Assert.True(InScene("GameModeSelection(Clone)"));
	}

	static void LevelGrid(Type listener)
	{
		// Buttons 1, 3 and 4 stand for level numbers.
		Menu("LevelSelection", listener, new[] { "1", "3", "4", "NextButton", "BackButton" });
	}

	[Theory]
	[InlineData(typeof(LevelSelectionListener2D), "2D")]
	[InlineData(typeof(LevelSelectionListenerSky), "Sky")]
	[InlineData(typeof(LevelSelectionListenerTricky), "Tricky")]
	public void LevelSelectionOpensOnlyUnlockedLevels(Type listener, string mode)
	{
		PlayerPrefs.SetInt("UnlockedLevels" + mode, 2);
		LevelGrid(listener);
		// Start-up is expected to store level 1 as the current level.
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel" + mode));

		// With two levels unlocked, level 4 is refused and level 3 opens, setting both the
		// CurrentLevel key and selectedLevel to 3.
		Click("4");
		Assert.True(InScene("LevelSelection"));
		Assert.False(InScene("LoadingMainMenu(Clone)"));
		Click("3");
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel" + mode));
		Assert.Equal(3, Constants.selectedLevel);
		Assert.False(InScene("LevelSelection"));
		Assert.True(InScene("LoadingMainMenu(Clone)"));

		LevelGrid(listener);
		// The loader from the first click is destroyed so the next check can only see a new one
		// opened by NextButton.
		UnityEngine.Object.Destroy(GameObject.Find("LoadingMainMenu(Clone)"));
		Click("NextButton");
		Assert.True(InScene("LoadingMainMenu(Clone)"));
		Assert.Equal(3, Constants.selectedLevel);
	}

	[Theory]
	[InlineData(typeof(LevelSelectionListener2D), "VahicleSelection2D(Clone)")]
	[InlineData(typeof(LevelSelectionListenerSky), "VahicleSelectionSky(Clone)")]
	[InlineData(typeof(LevelSelectionListenerTricky), "VahicleSelectionTricky(Clone)")]
	public void LevelSelectionBackGoesToSceneZeroAfterANextLevelElseToTheVehicles(Type listener, string vehicles)
	{
		LevelGrid(listener);
		// With LS_BackButton at 0, Back returns to the vehicle menu; with it at 1, Back loads
		// build index 0 instead.
		Click("BackButton");
		Assert.True(InScene(vehicles));

		// Scene 3 is loaded first so the return to index 0 can be observed.
		SceneManager.LoadScene(3);
		EngineHost.Frame();
		Constants.LS_BackButton = 1;
		LevelGrid(listener);
		Click("BackButton");
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.False(InScene("LevelSelection"));
	}

	[Theory]
	[InlineData(typeof(LevelManager2D), "2D", 12, 20, 11)]
	[InlineData(typeof(LevelManagerSky), "Sky", 12, 20, 11)]
	[InlineData(typeof(LevelManagerTricky), "Tricky", 15, 20, 14)]
	[InlineData(typeof(LevelManager2D), "2D", 12, 2, 2)]
	public void LevelWheelTurnsToTheLevelAndOpensUnlockedLocks(Type manager, string mode, int levels, int unlocked, int opened)
	{
		Admob.Instance().initAdmob("", "");
		Admob.Instance().showBannerRelative(new AdSize(300, 250), AdPosition.TOP_CENTER, 0, "large");
		PlayerPrefs.SetInt("UnlockedLevels" + mode, unlocked);
		GameObject[] locks = WithChild(levels);
		GameObject wheel = Make("Wheel");
		// lockArray is set before the frame so the manager sees it at start-up.
		manager.GetField("lockArray").SetValue(Add(wheel, manager), locks);
		EngineHost.Frame();

		// The stored unlock count is expected capped one below the level count: 20 becomes 11 with
		// 12 levels and 14 with 15 levels, while 2 stays 2. A lock's child stays active only past
		// that count.
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel" + mode));
		Assert.Equal(344f, wheel.transform.localEulerAngles.y, 2);
		Assert.Equal(opened, PlayerPrefs.GetInt("UnlockedLevels" + mode));
		for (int i = 0; i < levels; i++)
			Assert.Equal(i > opened, locks[i].transform.GetChild(0).gameObject.activeSelf);
		// The large banner placed above is expected to give way to the small one.
		Assert.Equal(new[] { "banner" }, Admob.Instance().banners.Keys);
	}

	[Fact]
	public void LoadingScreenLoadsTheSceneAndFillsTheBar()
	{
		Constants.sceneToLoad = 2;
		Loading loading = Make("LoadingScreen").AddComponent<Loading>();
		loading.loadingIconCircle = loading.transform;
		loading.loadingBar = Make("Bar").AddComponent<Image>();
		loading.loadingProgress = Make("Percent").AddComponent<Text>();

		// The first frame shows 0% with scene 0 still active. The second fills the bar, shows 100%
		// and loads scene 2, after which the screen is gone.
		EngineHost.Frame();
		Assert.Equal("0%", loading.loadingProgress.text);
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		EngineHost.Frame();
		Assert.Equal(1f, loading.loadingBar.fillAmount);
		Assert.Equal("100%", loading.loadingProgress.text);
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
		Assert.False(InScene("LoadingScreen"));
	}

	[Fact]
	public void NextButtonOpensTheStoredModesLevelSelectionOnce()
	{
		PlayerPrefs.SetInt("scene", 2);
		GameObject overlay = Make("Loading");
		NextButton next = Make("Next").AddComponent<NextButton>();

		// Scene 2 opens the Sky level selection and shrinks the overlay. The key is reset to 0, so
		// a second click adds no second selection.
		next.click();
		Assert.Equal(0f, overlay.transform.localScale.x);
		Assert.True(InScene("LevelSelectionSky(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("scene"));
		next.click();
		Assert.Single(EngineHost.SceneObjects, go => go.name == "LevelSelectionSky(Clone)");
	}
}
