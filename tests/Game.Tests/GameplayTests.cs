/*
 * Plays through level scenes and the scripts in them. These include GameManager set-up, the HUD
 * and sub-menu listeners, the bike's trigger and collision outcomes, cameras, spinning props, and
 * the object that outlives scene loads. Most tests build a tagged level with Level, then send
 * Unity messages such as OnTriggerEnter or click buttons built by Menu. They step time with
 * EngineHost.Run to see delayed effects. State passes between scripts through static Constants
 * fields, PlayerPrefs keys and the AdMob banner list.
 */
using System;
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Play
{
	/// <summary>
	/// Three separate materials, so the skybox check can tell by identity which one GameManager
	/// picked.
	/// </summary>
	readonly Material[] skies = { new Material(), new Material(), new Material() };
	/// <summary>
	/// Assigned by Level and read afterwards; they stay null in tests that never call Level.
	/// </summary>
	GameObject hud, rider, camera, overlay;

	/// <summary>A level scene: HUD, rider, main camera following it, the "Loading" overlay and the GameManager.</summary>
	GameManager Level(int mode, string levelKey, int level)
	{
		// AdMob is started before the scene exists, since the tests later read its banner list.
		Admob.Instance().initAdmob("", "");
		// The levelKey passed must be the CurrentLevel key of this mode: the rows pair 1 with
		// CurrentLevel2D, 2 with CurrentLevelSky and 3 with CurrentLevelTricky.
		Constants.sceneToLoad = mode;
		// Bike 3 is why the first test expects bike03(Clone).
		Constants.currentBike = 3;
		PlayerPrefs.SetInt(levelKey, level);
		hud = Make("Hud", "HudMenu");
		rider = Make("Rider", "Player");
		camera = Make("Main Camera", "MainCamera");
		camera.transform.position = new Vector3(0, 2, -5);
		// The camera's audio is left playing so the pause test can see it stopped.
		camera.AddComponent<AudioSource>().Play();
		camera.AddComponent<BikeCamera>().target = rider.transform;
		overlay = Make("Loading");
		// The skyboxes are assigned after AddComponent, so GameManager must not read them before
		// the frame below.
		GameManager manager = Make("GameManager", "GameManager").AddComponent<GameManager>();
		manager.skyBoxMaterials = skies;
		EngineHost.Frame();
		return manager;
	}

	[Fact]
	public void GameManagerBuildsTheLevelAndPlacesTheRider()
	{
		// All three flags start true so the test can see GameManager clear them.
		Constants.isGameOver = Constants.isGamePaused = Constants.isParkingComplete = true;
		// A SoundStatus of 1 is the muted setting, which is why volume ends at 0 below.
		PlayerPrefs.SetInt("SoundStatus", 1);
		GameManager manager = Level(1, "CurrentLevel2D", 5);

		// Mode 1 at level 5 with bike 3 expects bike03(Clone), Level05(Clone), the rider at (-180,
		// 1.90, 0) and the second skybox.
		Assert.True(InScene("bike03(Clone)"));
		Assert.True(InScene("Level05(Clone)"));
		Assert.False(Constants.isGameOver || Constants.isGamePaused || Constants.isParkingComplete);
		Assert.Equal("(-180.00, 1.90, 0.00)", rider.transform.position.ToString());
		Assert.Same(skies[1], RenderSettings.skybox);
		Assert.Equal(0, AudioListener.volume);
		// Level 5 brings no rate prompt, unlike level 3 in the theory below.
		Assert.False(InScene("RateUsMenu(Clone)"));

		manager.HideEveryThing();
		Assert.False(hud.activeSelf);
		manager.ShowEveryThing();
		Assert.True(hud.activeSelf);
	}

	[Theory]
	[InlineData(2, "CurrentLevelSky", 3, 0, true)]
	[InlineData(3, "CurrentLevelTricky", 6, 1, false)]
	[InlineData(3, "CurrentLevelTricky", 7, 0, false)]
	public void RatePromptComesOnEveryThirdLevelUntilRated(int mode, string levelKey, int level, int rated, bool prompt)
	{
		// In the rows, Sky level 3 unrated gets the prompt, Tricky level 6 already rated does not,
		// and Tricky level 7 unrated does not, as it is not a third level.
		PlayerPrefs.SetInt("RateUsStatus", rated);
		AudioListener.volume = 0;
		Level(mode, levelKey, level);
		Assert.Equal(prompt, InScene("RateUsMenu(Clone)"));
		// Volume, set to 0 above, is expected back at 1 in every row, with or without the prompt.
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void PauseShowsAnAdThenThePauseMenuAndCameraButtonTurnsTheCamera()
	{
		Level(1, "CurrentLevel2D", 1);
		// Loaded after Level so the pause flow finds an interstitial ready.
		Admob.Instance().loadInterstitial();
		// The Menu root is tagged "Hud"; the level's HUD is the separate object tagged HudMenu,
		// and that is the one checked below.
		Menu("Hud", typeof(HudMenuListener), new[] { "PauseButton", "CameraButton" });

		// Pausing at once sets the flag, shows the large banner and the full overlay, hides the
		// HUD and stops the camera audio. After 1 second the interstitial shows. After 2 seconds
		// the pause menu appears, the overlay is at 0 and time stays frozen.
		Click("PauseButton");
		Assert.True(Constants.isGamePaused);
		Assert.Equal("300x250 at BOTTOM_LEFT", Admob.Instance().banners["large"]);
		Assert.Equal(1f, overlay.transform.localScale.x);
		Assert.False(hud.activeSelf);
		Assert.False(camera.GetComponent<AudioSource>().playing);
		EngineHost.Run(1f);
		Assert.Contains("AdMob: interstitial shown", Output);
		Assert.False(InScene("PauseMenu(Clone)"));
		EngineHost.Run(1f);
		Assert.True(InScene("PauseMenu(Clone)"));
		Assert.Equal(0f, overlay.transform.localScale.x);
		Assert.Equal(0, Time.timeScale);

		// Time and the HUD are restored by hand so the camera button acts as it would in play.
		Time.timeScale = 1;
		hud.SetActive(true);
		Click("CameraButton");
		// Each click mirrors the camera's depth from -5 to 5 and back, compared to three decimals.
		Assert.Equal(5f, camera.transform.position.z, 3);
		Click("CameraButton");
		Assert.Equal(-5f, camera.transform.position.z, 3);
	}

	[Theory]
	[InlineData(true, false, false)]
	[InlineData(false, true, false)]
	[InlineData(false, false, true)]
	public void PauseIsIgnoredWhenPausedOverOrParked(bool paused, bool over, bool parked)
	{
		Level(1, "CurrentLevel2D", 1);
		Menu("Hud", typeof(HudMenuListener), new[] { "PauseButton" });
		// Each row sets exactly one blocking flag. In all three, a click followed by more than the
		// two-second pause delay leaves no pause menu and the HUD visible.
		Constants.isGamePaused = paused;
		Constants.isGameOver = over;
		Constants.isParkingComplete = parked;
		Click("PauseButton");
		EngineHost.Run(2.1f);
		Assert.False(InScene("PauseMenu(Clone)"));
		Assert.True(hud.activeSelf);
	}

	[Fact]
	public void ControlsKeepTurningWhileEitherSideIsHeld()
	{
		// Both flags are set true before the component starts, to check that its first frame
		// clears them.
		Constants.accelerate = Constants.left = true;
		InputControls controls = Make("Controls").AddComponent<InputControls>();
		EngineHost.Frame();
		Assert.False(Constants.accelerate || Constants.left);

		controls.AccelDown();
		controls.BrakeDown();
		Assert.True(Constants.accelerate && Constants.brake);
		controls.AccelUp();
		controls.BrakeUp();
		Assert.False(Constants.accelerate || Constants.brake);
		// leftORright stays true while either side is still held and clears only when the second
		// one is released, in either order.
		controls.LeftDown();
		controls.RightDown();
		controls.LeftUp();
		Assert.True(Constants.leftORright);
		controls.RightUp();
		Assert.False(Constants.leftORright);
		controls.RightDown();
		controls.LeftDown();
		controls.RightUp();
		Assert.True(Constants.leftORright);
	}

	static Collider Thing(string tag)
	{
		return Make(tag, tag).AddComponent<Collider>();
	}

	[Theory]
	[InlineData("Sea", "LevelFailedMenu(Clone)")]
	[InlineData("Finish", "LevelClearMenu(Clone)")]
	public void RiderOutcomeShowsItsMenuAfterSixSecondsAndTheFirstOneWins(string outcome, string menu)
	{
		Level(2, "CurrentLevelSky", 1);
		MyBikeControl bike = rider.AddComponent<MyBikeControl>();
		rider.AddComponent<Rigidbody>();
		EngineHost.Frame();

		// The opposite trigger sent 0.6 seconds later must not change the outcome, so only the
		// first contact counts.
		rider.SendMessage("OnTriggerEnter", Thing(outcome));
		EngineHost.Run(0.6f);
		rider.SendMessage("OnTriggerEnter", Thing(outcome == "Sea" ? "Finish" : "Sea"));
		EngineHost.Run(0.5f);
		// At 1.1 seconds the rigidbody is kinematic only for Finish.
		Assert.Equal(outcome == "Finish", rider.GetComponent<Rigidbody>().isKinematic);
		// At 2.1 seconds the overlay is full, the HUD hidden and the large banner placed. The menu
		// appears between 5.8 and 6.1 seconds after the first trigger, and the overlay is then at
		// 0.
		EngineHost.Run(1f);
		Assert.Equal(1f, overlay.transform.localScale.x);
		Assert.False(hud.activeSelf);
		Assert.Equal("300x250 at BOTTOM_LEFT", Admob.Instance().banners["large"]);
		EngineHost.Run(3.7f);
		Assert.False(InScene(menu));
		EngineHost.Run(0.3f);
		Assert.True(InScene(menu));
		Assert.Equal(0f, overlay.transform.localScale.x);
		// Only one end menu may exist. The flags name the winner: parking complete for Finish,
		// game over for Sea.
		Assert.False(InScene("LevelFailedMenu(Clone)") && InScene("LevelClearMenu(Clone)"));
		Assert.Equal(outcome == "Finish", Constants.isParkingComplete);
		Assert.Equal(outcome == "Sea", Constants.isGameOver);
	}

	[Fact]
	public void HurdleStopsTheCameraAndPlatformsCarryTheRider()
	{
		Level(1, "CurrentLevel2D", 1);
		rider.AddComponent<MyBikeControl>();
		// Touching the object tagged Plateform parents the rider to it, and leaving it clears the
		// parent.
		GameObject platform = Make("Platform", "Plateform");
		rider.SendMessage("OnCollisionEnter", new Collision(platform));
		Assert.Same(platform.transform, rider.transform.parent);
		rider.SendMessage("OnCollisionExit", new Collision(platform));
		Assert.Null(rider.transform.parent);

		// Hitting a Hurdle ends the game and holds the camera at x -170. Moving the rider far away
		// and waiting 6.1 seconds shows the camera stays there while the fail menu opens.
		rider.SendMessage("OnCollisionEnter", new Collision(Make("Wall", "Hurdle")));
		Assert.True(Constants.isGameOver);
		Assert.Equal(-170f, camera.transform.position.x);
		rider.transform.position = new Vector3(50, 0, 0);
		EngineHost.Run(6.1f);
		Assert.Equal(-170f, camera.transform.position.x);
		Assert.True(InScene("LevelFailedMenu(Clone)"));
	}

	[Theory]
	[InlineData(1, "2D", 3, 4, 4)]
	[InlineData(1, "2D", 3, 2, 3)]
	[InlineData(3, "Tricky", 0, 1, 1)]
	public void NextButtonUnlocksOnlyBelowTheCurrentLevel(int mode, string key, int unlocked, int current, int after)
	{
		// No click happens here: the listener's start-up alone is expected to adjust
		// UnlockedLevels. If the stored count is below CurrentLevel it is raised to it (3 with
		// current 4 gives 4, 0 with current 1 gives 1). If the count is above, it is left as is (3
		// with current 2 stays 3).
		Constants.sceneToLoad = mode;
		PlayerPrefs.SetInt("UnlockedLevels" + key, unlocked);
		PlayerPrefs.SetInt("CurrentLevel" + key, current);
		Menu("LevelClearMenu", typeof(SubMenuListener), new[] { "NextButton" });
		Assert.Equal(after, PlayerPrefs.GetInt("UnlockedLevels" + key));
	}

	[Theory]
	[InlineData(1, "CurrentLevel2D", 12, 1, "LevelSelection2D(Clone)")]
	[InlineData(2, "CurrentLevelSky", 12, 1, "LevelSelectionSky(Clone)")]
	[InlineData(3, "CurrentLevelTricky", 15, 1, "LevelSelectionTricky(Clone)")]
	[InlineData(3, "CurrentLevelTricky", 12, 13, "LevelSelectionTricky(Clone)")]
	public void NextLevelWrapsAfterTheLastLevel(int scene, string key, int level, int next, string opens)
	{
		// The mode is read from the "scene" key here. In the rows, 2D and Sky wrap from level 12
		// to 1 and Tricky from 15 to 1, while Tricky at 12 just moves to 13.
		PlayerPrefs.SetInt("scene", scene);
		PlayerPrefs.SetInt(key, level);
		Menu("LevelClearMenu", typeof(SubMenuListener), new[] { "NextButton" });
		Click("NextButton");
		Assert.Equal(next, PlayerPrefs.GetInt(key));
		Assert.Equal(1, Constants.LS_BackButton);
		Assert.True(InScene(opens));
		// A name without "(Clone)" finds the Menu root, so this checks that the menu closed
		// itself.
		Assert.False(InScene("LevelClearMenu"));
	}

	[Theory]
	[InlineData("RestartButton")]
	[InlineData("MenuButton")]
	public void RestartAndMenuCloseOnlyTheFirstMenuFound(string button)
	{
		Level(1, "CurrentLevel2D", 1);
		Constants.sceneToLoad = 1;
		Time.timeScale = 0;
		Menu("PauseMenu", typeof(SubMenuListener), new[] { button });
		// A second menu tagged LevelClearMenu checks that only the pressed button's menu closes.
		Make("LevelClearMenu", "LevelClearMenu");
		// The Restart listener is expected to hide the HUD already at start-up; the Menu listener
		// is not.
		Assert.Equal(button == "RestartButton", !hud.activeSelf);

		// Both buttons open Loading(Clone) and resume time. Menu also sets firstTime and sets
		// sceneToLoad to 0, while Restart keeps 1.
		Click(button);
		Assert.False(InScene("PauseMenu"));
		Assert.True(InScene("LevelClearMenu"));
		Assert.True(InScene("Loading(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(button == "MenuButton", Constants.firstTime);
		Assert.Equal(button == "MenuButton" ? 0 : 1, Constants.sceneToLoad);
	}

	[Fact]
	public void ResumeAndTheRatePromptsButtons()
	{
		// Level 3 unrated brings up the prompt, and that clone stays for the rest of the test.
		Level(1, "CurrentLevel2D", 3);
		Assert.True(InScene("RateUsMenu(Clone)"));
		hud.SetActive(false);
		Constants.isGamePaused = true;
		Time.timeScale = 0;
		Menu("PauseMenu", typeof(SubMenuListener), new[] { "ResumeButton" });
		Click("ResumeButton");
		Assert.False(Constants.isGamePaused || InScene("PauseMenu"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(hud.activeSelf);

		// NotNow and Rate close only the Menu root named RateUsMenu, and Rate also stores
		// RateUsStatus 1.
		Menu("RateUsMenu", typeof(SubMenuListener), new[] { "RateButton", "NotNow", "Rate" });
		Click("RateButton");
		Assert.Contains("OpenURL: ", Output);
		Click("NotNow");
		Assert.False(InScene("RateUsMenu"));
		Menu("RateUsMenu", typeof(SubMenuListener), new[] { "Rate" });
		Click("Rate");
		Assert.False(InScene("RateUsMenu"));
		Assert.Equal(1, PlayerPrefs.GetInt("RateUsStatus"));
		// Level 6 is a prompt level, but with the status stored no new prompt appears. Exactly one
		// RateUsMenu(Clone) is found, the one left from level 3.
		Level(1, "CurrentLevel2D", 6);
		Assert.Single(EngineHost.SceneObjects, go => go.name == "RateUsMenu(Clone)");
	}

	[Fact]
	public void Camera2DFollowsAheadOfTheTarget()
	{
		CameraFollow2D follow = Make("Camera").AddComponent<CameraFollow2D>();
		follow.transform.position = new Vector3(0, 0, -10);
		follow.target = Make("Bike").transform;
		follow.target.position = new Vector3(10, 3, 0);
		EngineHost.Frame();
		// With the target at (10, 3, 0), the camera is expected at (12, 4, -10): two ahead in x,
		// one up in y, with its own z kept.
		Assert.Equal("(12.00, 4.00, -10.00)", follow.transform.position.ToString());
	}

	[Fact]
	public void HelicopterTrackFliesRisesAndFails()
	{
		CarColliderScript track = Make("Car").AddComponent<CarColliderScript>();
		track.HelilCopter = Make("Heli");
		track.HelilCopter1 = Make("Heli1");
		track.HelilCopter2 = Make("Heli2");
		track.StillHeli = Make("StillHeli");
		track.DrumStoper = Make("Drum");
		track.GamePanal = Make("Game");
		track.FailPanal = Make("Fail");
		track.FailPanal.SetActive(false);
		EngineHost.Frame();
		Assert.False(track.HelilCopter.activeSelf);

		track.gameObject.SendMessage("OnTriggerEnter", Thing("HeliCopterActivator"));
		Assert.Contains("HeliCopter Actvated", Output);
		EngineHost.Run(1f);
		// After 1 second HelilCopter2 is expected near z -8. By 15.1 seconds both helicopters are
		// hidden again.
		Assert.Equal(-8f, track.HelilCopter2.transform.position.z, 1);
		EngineHost.Run(14.1f);
		Assert.False(track.HelilCopter.activeSelf || track.HelilCopter2.activeSelf);

		track.gameObject.SendMessage("OnTriggerEnter", Thing("StillHeli"));
		EngineHost.Run(2f);
		Assert.Equal(4f, track.StillHeli.transform.position.y, 1);

		// The drum collision and the GameOver trigger together hide the drum and game panel, show
		// the fail panel and slow time to 0.02.
		track.gameObject.SendMessage("OnCollisionEnter", new Collision(Make("Drum1", "DrumStoper1")));
		track.gameObject.SendMessage("OnTriggerEnter", Thing("GameOver"));
		EngineHost.Frame();
		Assert.False(track.DrumStoper.activeSelf || track.GamePanal.activeSelf);
		Assert.True(track.FailPanal.activeSelf);
		Assert.Equal(0.02f, Time.timeScale);
	}

	[Fact]
	public void DoorOpensForThePlayerOnly()
	{
		GameObject door = Make("Door");
		door.AddComponent<Animator>();
		door.AddComponent<DoorOpener>();
		EngineHost.Frame();
		// A Sea-tagged contact must not start the animation; only Player does.
		door.SendMessage("OnTriggerEnter", Thing("Sea"));
		Assert.DoesNotContain("DoorOpening", Output);
		door.SendMessage("OnTriggerEnter", Thing("Player"));
		Assert.Contains("Animator Door: DoorOpening", Output);
	}

	[Fact]
	public void SpinnersTurnAtTheirRates()
	{
		HelicopterRotation rotor = Make("Rotor").AddComponent<HelicopterRotation>();
		HelicopterRotation tail = Make("Tail").AddComponent<HelicopterRotation>();
		// CheckDirection 1 moves the spin from the y axis to the z axis, as the checks below show.
		tail.CheckDirection = 1;
		Rotation wheel = Make("Wheel").AddComponent<Rotation>();
		wheel.rotation = new Vector3(0, 0, 2);
		Transform blade = Make("Blade").AddComponent<r111>().transform;
		Transform fan = Make("Fan").AddComponent<r125>().transform;
		Transform water = Make("Water").AddComponent<waterblade>().transform;
		// Half a second of play. At a steady rate the expected angles mean 40 degrees a second for
		// both helicopter parts, 120 for the wheel and blade, 72 for the fan and 60 for the water
		// blade.
		EngineHost.Run(0.5f);
		Assert.Equal(20f, rotor.transform.eulerAngles.y, 1);
		Assert.Equal(20f, tail.transform.eulerAngles.z, 1);
		Assert.Equal(60f, wheel.transform.eulerAngles.z, 1);
		Assert.Equal(60f, blade.eulerAngles.x, 1);
		Assert.Equal(36f, fan.eulerAngles.y, 1);
		Assert.Equal(30f, water.eulerAngles.y, 1);
	}

	[Fact]
	public void ReturnToMainMenuOutlivesSceneLoadsAndGoesBackToSceneZero()
	{
		GameObject ui = Make("Ui");
		Canvas canvas = ui.AddComponent<Canvas>();
		ui.AddComponent<ReturnToMainMenu>();
		EngineHost.Frame();
		// Scene 4 is loaded while the object exists. After 0.1 seconds the object is still found
		// with its canvas on. GoBackToMainMenu then returns to build index 0, and the object is
		// still present.
		SceneManager.LoadScene(4);
		EngineHost.Run(0.1f);
		Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
		Assert.True(InScene("Ui"));
		Assert.True(canvas.enabled);
		ui.GetComponent<ReturnToMainMenu>().GoBackToMainMenu();
		EngineHost.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.True(InScene("Ui"));
	}
}
