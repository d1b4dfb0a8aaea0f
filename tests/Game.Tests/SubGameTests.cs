/*
 * Tests the trigger scripts of the sub-game levels: vehicle swaps, a camera switch, lane fixes,
 * checkpoints with a resume button, a fuel countdown and a level select. Scene puts each script on
 * a "Trigger" object and fills its public AudioSource, Text and GameObject fields with new objects
 * named after the fields. Tests then reach those objects by field name through Field. Contact is
 * simulated by sending OnTriggerEnter with a collider from Tagged, and the collider's tag decides
 * whether a script reacts.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SubGameTests : Play
{
	/// <summary>Sets each public object field of a script as its scene would: the cameras carry their follow scripts.</summary>
	static Component Scene(Type type)
	{
		Component script = Add(Make("Trigger"), type);
		// An object is made for every public field, but only the three types below are assigned;
		// other fields keep their own values.
		foreach (FieldInfo field in type.GetFields())
		{
			GameObject go = Make(field.Name);
			// The getbike and getsmo objects get follow scripts so the swap tests can read which
			// transform the cameras target.
			if (field.Name == "getbike")
				go.AddComponent<BikeCamera>();
			if (field.Name == "getsmo")
				go.AddComponent<SmoothFollow>();
			if (field.FieldType == typeof(AudioSource))
				field.SetValue(script, go.AddComponent<AudioSource>());
			else if (field.FieldType == typeof(Text))
				field.SetValue(script, go.AddComponent<Text>());
			else if (field.FieldType == typeof(GameObject))
				field.SetValue(script, go);
		}
		return script;
	}

	static T Scene<T>() where T : Component
	{
		return (T)Scene(typeof(T));
	}

	static GameObject Field(Component script, string name)
	{
		return (GameObject)script.GetType().GetField(name).GetValue(script);
	}

	static Collider Tagged(string tag)
	{
		return Make(tag, tag).AddComponent<Collider>();
	}

	[Theory]
	[InlineData(typeof(carbike), "bike bikecan2 camera2 hit", "car carcan1 camera1", "bike")]
	[InlineData(typeof(biketocar), "car carcan1 camera1 hit", "bike bikecan2 camera2", "bike")]
	[InlineData(typeof(levelact), "car carcan1 camera1 part", "bike bikecan2 camera2", "bike")]
	[InlineData(typeof(skychange1), "bike2 hit", "bike1", "bike2")]
	[InlineData(typeof(active), "bike2 part", "bike1", "bike2")]
	public void VehicleSwapRunsOnceForThePlayerOnly(Type swap, string shown, string hidden, string followed)
	{
		// The rows list the objects the swap should show, those it should hide, and the one the
		// bike camera should follow.
		Component script = Scene(swap);
		foreach (string name in shown.Split(' '))
			Field(script, name).SetActive(false);
		EngineHost.Frame();

		// The capitalised "Player" tag is ignored; only the lower-case "player" tag triggers the
		// swap.
		script.gameObject.SendMessage("OnTriggerEnter", Tagged("Player"));
		Assert.All(shown.Split(' '), name => Assert.False(Field(script, name).activeSelf));

		script.gameObject.SendMessage("OnTriggerEnter", Tagged("player"));
		EngineHost.Frame();
		Assert.All(shown.Split(' '), name => Assert.True(Field(script, name).activeSelf));
		Assert.All(hidden.Split(' '), name => Assert.False(Field(script, name).activeSelf));
		Assert.Same(Field(script, followed).transform, Field(script, "getbike").GetComponent<BikeCamera>().target);
		Assert.True(((AudioSource)swap.GetField("song").GetValue(script)).playing);
		// The trigger object is gone after the swap, so the swap runs only once.
		Assert.False(InScene("Trigger"));
		if (swap == typeof(active))
			Assert.Same(Field(script, followed).transform, Field(script, "getsmo").GetComponent<SmoothFollow>().target);
	}

	[Fact]
	public void CameraTriggerTurnsOnItsCameraOnEveryEntry()
	{
		camera trigger = Scene<camera>();
		trigger.camera125.SetActive(false);
		// A car tag does nothing. Each player entry turns camera125 on, including after it was
		// turned off again, so this trigger stays in place.
		trigger.gameObject.SendMessage("OnTriggerEnter", Tagged("car"));
		Assert.False(trigger.camera125.activeSelf);
		trigger.gameObject.SendMessage("OnTriggerEnter", Tagged("player"));
		Assert.True(trigger.camera125.activeSelf);
		trigger.camera125.SetActive(false);
		EngineHost.Frame();
		trigger.gameObject.SendMessage("OnTriggerEnter", Tagged("player"));
		Assert.True(trigger.camera125.activeSelf);
	}

	[Fact]
	public void LaneTriggersPinDepthAndTurnTheVehicles()
	{
		level3bike lane = Scene<level3bike>();
		posandrotfixed fix = Scene<posandrotfixed>();
		// The bike sits under a road at z 10 so its local and world positions differ.
		lane.bike.transform.parent = Make("Road").transform;
		lane.bike.transform.parent.position = new Vector3(0, 0, 10);
		lane.bike.transform.position = new Vector3(4, 2, 30);
		fix.car.transform.position = new Vector3(5, 1, 20);
		fix.car.transform.rotation = Quaternion.Euler(10, 0, 0);

		// Untagged colliders are enough to fire both triggers.
		lane.gameObject.SendMessage("OnTriggerEnter", Tagged("Untagged"));
		fix.gameObject.SendMessage("OnTriggerEnter", Tagged("Untagged"));
		// The bike's local z is set to a fixed depth with x and y kept. bike2 gets the same local
		// depth and a y angle of 270. The car gets a fixed world z and y angle of 270, while its x
		// tilt of 10 is kept.
		Assert.Equal("(4.00, 2.00, 87.02)", lane.bike.transform.localPosition.ToString());
		Assert.Equal(87.022f, lane.bike2.transform.localPosition.z, 3);
		Assert.Equal(270f, lane.bike2.transform.eulerAngles.y, 2);
		Assert.Equal("(5.00, 1.00, 86.95)", fix.car.transform.position.ToString());
		Assert.Equal(270f, fix.car.transform.eulerAngles.y, 2);
		Assert.Equal(10f, fix.car.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void CheckpointsRespawnAtTheLatestAndResumeAfterHalfASecond()
	{
		GameObject car = Make("Car", "player");
		car.AddComponent<Rigidbody>();
		// After one frame the tracker is expected to hold this object as its car.
		positionupdate tracker = car.AddComponent<positionupdate>();
		car.AddComponent<watchvideotoresume>();
		watchvideo button = Make("WatchButton").AddComponent<watchvideo>();
		EngineHost.Frame();
		Assert.Same(car, tracker.car);

		Collider first = Tagged("restart");
		first.transform.position = new Vector3(10, 0, 0);
		Collider second = Tagged("restart");
		second.transform.position = new Vector3(40, 3, 0);
		second.transform.eulerAngles = new Vector3(0, 90, 0);
		// The Sea contact between the two checkpoints is ignored, so the later checkpoint at (40,
		// 3, 0) wins.
		car.SendMessage("OnTriggerEnter", first);
		car.SendMessage("OnTriggerEnter", Tagged("Sea"));
		car.SendMessage("OnTriggerEnter", second);
		car.transform.position = new Vector3(99, 0, 0);
		tracker.re();
		Assert.Equal("(40.00, 3.00, 0.00)", car.transform.position.ToString());

		// The car is moved away with time frozen and sound muted. The watch button is expected to
		// put it back at the checkpoint with its 90 degree turn and restore time and sound. It
		// must also keep the car kinematic until between 0.45 and 0.55 seconds later.
		car.transform.position = new Vector3(99, 0, 0);
		Time.timeScale = 0;
		AudioListener.volume = 0;
		button.Watchvideo();
		Assert.Equal("(40.00, 3.00, 0.00)", car.transform.position.ToString());
		Assert.Equal(90f, car.transform.eulerAngles.y, 2);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		EngineHost.Run(0.45f);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		EngineHost.Run(0.1f);
		Assert.False(car.GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void FuelCountdownEndsInTimesUpWithSoundOffAndCansHidden()
	{
		time fuel = Scene<time>();
		fuel.timeLeft = 3;
		fuel.over.SetActive(false);
		// Starting at 3 shows " 3", and after 1.1 seconds it shows " 2". By 3.1 seconds it shows
		// "Times Up!" with sound off, the over object on and both cans hidden. Two seconds later
		// the count rests at 0 rather than going negative.
		EngineHost.Frame();
		Assert.Equal(" 3", fuel.countdownText.text);
		EngineHost.Run(1.1f);
		Assert.Equal(" 2", fuel.countdownText.text);
		Assert.Equal(1, AudioListener.volume);
		EngineHost.Run(2f);
		Assert.Equal("Times Up!", fuel.countdownText.text);
		Assert.Equal(0, AudioListener.volume);
		Assert.True(fuel.over.activeSelf);
		Assert.False(fuel.carcan.activeSelf || fuel.bikecan.activeSelf);
		EngineHost.Run(2f);
		Assert.Equal(0, fuel.timeLeft);
	}

	[Theory]
	[InlineData(1, true, false)]
	[InlineData(2, false, true)]
	[InlineData(0, false, false)]
	public void LevelSelectShowsTheCanvasOfTheMode(int modes, bool first, bool second)
	{
		// modes is set before the script is built. A value of 1 shows canvas1, 2 shows canvas2 and
		// 0 shows neither, and volume is restored in every row.
		mode.modes = modes;
		AudioListener.volume = 0;
		setletlel select = Scene<setletlel>();
		select.canvas1.SetActive(false);
		select.canvas2.SetActive(false);
		EngineHost.Frame();
		Assert.Equal(first, select.canvas1.activeSelf);
		Assert.Equal(second, select.canvas2.activeSelf);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void LevelSelectLoadsEachLevelAndGoesBack()
	{
		// Entry level-1 is the scene that LevelN must load; for example, Level11 loads skymode2
		// and Level17 loads skymode1.
		string[] scenes = { "game", "leveel2", "level3", "level4", "level5", "level6", "level7", "level8", "level9", "level10",
			"skymode2", "skymode3", "skymode4", "skymode5", "skymode6", "skymode7", "skymode1", "skymode8", "skymode9", "skymode10" };
		for (int level = 1; level <= 20; level++)
		{
			// A new script is built on each pass, with both loading objects off, so the one turned
			// on can be checked.
			setletlel select = Scene<setletlel>();
			select.loading.SetActive(false);
			select.loadingscreen.SetActive(false);
			typeof(setletlel).GetMethod("Level" + level).Invoke(select, null);
			// Levels 1 to 10 turn on loading and 11 to 20 turn on loadingscreen. The Levels key
			// restarts for the second ten: level 13 stores (13-1)%10+1 = 3.
			Assert.True((level <= 10 ? select.loading : select.loadingscreen).activeSelf);
			EngineHost.Frame();
			Assert.Equal(scenes[level - 1], SceneManager.GetActiveScene().name);
			Assert.Equal((level - 1) % 10 + 1, PlayerPrefs.GetInt("Levels"));
		}

		setletlel back = Scene<setletlel>();
		back.ffffff();
		Assert.False(back.ff.activeSelf);
		back.loadingscreen.SetActive(false);
		// backbeback is expected to show the loading screen and load the "sel" scene on the next
		// frame.
		back.backbeback();
		Assert.True(back.loadingscreen.activeSelf);
		EngineHost.Frame();
		Assert.Equal("sel", SceneManager.GetActiveScene().name);
	}
}
