/*
 * Drives the Example program through its typed commands and checks what the game's scenes leave
 * behind: the shown and saved bus, scene changes, the level's placement and prefab, control and
 * sensitivity settings, pause, and the rate button. Each test builds a new Example, which opens
 * the garage first. Any later scene comes from Do, so the scenes' own scripts run in the engine's
 * order. The constructor resets the static state that the scenes share and catches console output,
 * so each test starts from the same point and can read what a script threw.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class GameTests {
	/// <summary>
	/// Send writes what a script threw to the console, and this writer collects it.
	/// </summary>
	StringWriter output = new StringWriter ();

	public GameTests () {
		Console.SetOut (output);
		// PlayerPrefs, BusIndex, timeScale and volume are static and outlive a test. Without this
		// reset, a bus or control saved by one test would change what the next one opens.
		PlayerPrefs.DeleteAll ();
		BusSelection.BusIndex = 0;
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}

	static RCCCarControllerV2 Car () {
		// Only the active bus's controller is found, since inactive objects are skipped.
		return UnityEngine.Object.FindObjectOfType<RCCCarControllerV2> ();
	}

	static Example Level (int level) {
		// The garage opens first, as in the program, and then the level opens whatever scene the
		// garage moved to.
		Example game = new Example ();
		game.Do ("level " + level);
		return game;
	}

	[Fact]
	public void GarageOpensShowingOneModelAndTheBanner () {
		Example game = new Example ();
		// With fresh prefs and BusIndex 0 only the first model is shown. The banner reads "shown
		// at top" only after a request followed by a show.
		Assert.Equal (new[] { "bus model 1" }, game.garage.BusMeshObject.Where (model => model.activeSelf).Select (model => model.name));
		Assert.Equal ("shown at top", game.music.GetComponent<GoogleMobileAdsDemoScript> ().banner);
	}

	[Fact]
	public void NextAndPreviousWrapAndSaveTheBus () {
		Example game = new Example ();
		// prev from index 0 wraps to index 3, the last of the four models, and saves it. next from
		// 3 wraps to 0, and one more next gives 1.
		game.Do ("prev");
		Assert.True (game.garage.BusMeshObject [3].activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("bus"));
		game.Do ("next");
		Assert.Equal (new[] { "bus model 1" }, game.garage.BusMeshObject.Where (model => model.activeSelf).Select (model => model.name));
		Assert.Equal (0, PlayerPrefs.GetInt ("bus"));
		game.Do ("next");
		Assert.Equal (1, PlayerPrefs.GetInt ("bus"));
	}

	[Theory]
	[InlineData ("accept", "ChooseLevel", true)]
	[InlineData ("back", "Splash", true)]
	[InlineData ("esc", "Splash", false)]
	public void LeavingTheGarage (string command, string scene, bool clicks) {
		Example game = new Example ();
		game.Do (command);
		// Per the data, accept and back both play the click, while esc leaves through Update's
		// GetKeyUp without one.
		Assert.Equal (scene, game.scene);
		Assert.Equal (clicks, game.click.isPlaying);
	}

	[Theory]
	[InlineData (2, 1, "ChooseLevel")]
	[InlineData (0, 1, "garage")]
	[InlineData (3, 0, "garage")]
	public void PurchaseCheckOnOpeningTheGarage (int bus, int purchased, string scene) {
		BusSelection.BusIndex = bus;
		// The bus and whether it was bought are saved before the garage opens. Per the data,
		// bought bus 2 goes to ChooseLevel, while bought bus 0 and unbought bus 3 stay in the
		// garage.
		PlayerPrefs.SetInt ("isBus" + bus + "Purchased", purchased);
		Assert.Equal (scene, new Example ().scene);
	}

	[Fact]
	public void LevelPlacesTheChosenBusAndMakesItsPrefab () {
		Example game = new Example ();
		game.Do ("next");
		// Two nexts choose index 2, so only the third bus should be active and its controller the
		// one found.
		game.Do ("next");
		game.Do ("level 3");
		Assert.Equal (new[] { game.manager.buses [2] }, game.manager.buses.Where (bus => bus.activeSelf));
		Assert.Same (game.manager.buses [2], Car ().gameObject);
		Assert.All (game.manager.buses, bus => Assert.Equal (new Vector3 (-40.2f, 2.48f, 76.7f), bus.transform.position));
		Assert.Equal (180, game.manager.buses [0].transform.rotation.eulerAngles.y);
		Assert.Equal (new Vector3 (27.7f, 2.4f, 80.4f), game.manager.parkarea.transform.position);
		Assert.Equal (180, game.manager.transform.rotation.eulerAngles.y);
		Assert.NotNull (GameObject.Find ("level 3(Clone)"));

		// With no prefab for level 26, Instantiate gets null; Send catches the throw and logs it,
		// and the output is checked for that line.
		game.Do ("level 26");
		Assert.Contains ("GameManager.Start threw: The Object you want to instantiate is null.", output.ToString ());
	}

	[Theory]
	[InlineData (3, "level 3 ground")]
	[InlineData (20, "scene ground")]
	public void GroundTextureFollowsTheLevel (int level, string texture) {
		// Level 20 lies past the 19 level textures given to the ground, so the scene's own texture
		// stays.
		Example game = Level (level);
		Assert.Equal (texture, game.ground.material.mainTexture.name);
	}

	[Theory]
	[InlineData ("acc", 0, "accelerometer")]
	[InlineData ("steer", 1, "steering wheel")]
	[InlineData ("buttons", 2, "buttons")]
	public void ControlButtonSwitchesTheCarAndIsRestored (string command, int control, string input) {
		Example game = Level (1);
		// The test first switches to another scheme so the command under test is a real change.
		// Then level 2 rebuilds everything, so the buttons and indicators must come back from the
		// saved control alone.
		game.Do (command == "acc" ? "buttons" : "acc");
		game.Do (command);
		RawImage[] buttons = { game.manager.accbttn, game.manager.steerbttn, game.manager.btbttn };
		Assert.Equal (input, Car ().steeringInput);
		Assert.Equal (control, PlayerPrefs.GetInt ("control"));
		game.Do ("level 2");
		for (int i = 0; i < 3; i++) {
			// Only the saved scheme's button is greyed, and only its indicator is lit.
			Assert.Equal (i != control, buttons [i].GetComponent<Button> ().interactable);
			Assert.Equal (i == control, game.manager.controlBt [i].enabled);
		}
	}

	[Fact]
	public void SensitivityReachesTheCarAndIsRestored () {
		Example game = Level (2);
		// 40 is the slider's built value. 25 has to reach the car and the saved float, and a new
		// level has to read it back.
		Assert.Equal (40, Car ().steerAngle);
		game.Do ("sensitivity 25");
		Assert.Equal (25, PlayerPrefs.GetFloat ("sensitivitySteering"));
		Assert.Equal (25, Car ().steerAngle);
		game.Do ("level 5");
		Assert.Equal (25, game.manager.sensitivitySlider.value);
		Assert.Equal (25, Car ().steerAngle);
	}

	[Fact]
	public void PauseAndResume () {
		Example game = Level (3);
		game.Do ("pause");
		Assert.True (game.manager.pauseCanvas.enabled);
		// Pause sets time and sound to 0, and resume brings both back to 1.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		game.Do ("resume");
		Assert.False (game.manager.pauseCanvas.enabled);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
	}

	[Theory]
	[InlineData ("home", "Splash")]
	[InlineData ("back", "ChooseLevel")]
	[InlineData ("esc", "ChooseLevel")]
	public void LeavingTheLevelWhilePausedRestartsTimeAndSound (string command, string scene) {
		Example game = Level (3);
		game.Do ("pause");
		// Time and AudioListener are static and outlive the scene, so leaving while paused must
		// put both back to 1.
		game.Do (command);
		Assert.Equal (scene, game.scene);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void RateUsOpensTheStorePage () {
		Level (4).Do ("rate");
		// No Show runs in between, so openedURL still holds the address that the rate button
		// opened.
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.example.app", Application.openedURL);
	}
}
