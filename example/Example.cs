// The example program does the engine's part for the game's scripts: it builds the garage and the
// level scene as their scene files would, sends Awake, OnEnable, Start and Update in the engine's
// order, turns the player's typed commands into the calls that the scenes' buttons make, and prints
// what the player would now see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds handles between commands. music and click are made once by the constructor, while garage,
/// manager and ground are set by the builder of their scene. After another scene opens, those three
/// still point at destroyed objects, so Show reads each one only while its scene is open.
/// </summary>
public class Example {
	public string scene;
	public GameObject music;
	public AudioSource click;
	public BusSelection garage;
	public GameManager manager;
	public Renderer ground;
	/// <summary>
	/// Maps a typed word to a button call. Open clears it and BuildGarage or BuildLevel fills it
	/// again, so a word that belongs to the other scene falls through to the list of commands.
	/// </summary>
	Dictionary<string, Action> actions = new Dictionary<string, Action> ();

	// "MusicSingl" is made once and kept from scene to scene; the game starts in the garage.
	public Example () {
		// This object is made before the first Open. Open leaves it out of its destroy loop and
		// out of the objects it sends messages to, so its scripts get no Awake or Start here.
		music = new GameObject ("MusicSingl");
		click = music.AddComponent<AudioSource> ();
		// bttnclick is the same AudioSource that the example keeps in click, so a click played
		// through bttnsound shows in click.isPlaying.
		music.AddComponent<MusicSingleton> ().bttnclick = click;
		music.AddComponent<GoogleMobileAdsDemoScript> ();
		Open ("garage");
		// The garage's Start can already ask for another scene, as the purchase-check test shows,
		// so the request is answered before the first Show.
		AnswerRequests ();
	}

	public static void Main () {
		// With the invariant culture, "sensitivity 2.5" parses with a dot and printed coordinates
		// use a dot, whatever the machine's settings.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Example game = new Example ();
		game.Show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			game.Do (line.Trim ());
			game.Show ();
		}
	}

	public void Do (string command) {
		// The split is on single spaces, so "level  3" with two spaces gives three words and falls
		// through to the command list.
		string[] words = command.Split (' ');
		int level;
		float value;
		Action action;
		// garage and level N are checked before the scene's actions, so they work from any scene.
		// A word after "level" that isn't an integer falls through.
		if (command == "garage") {
			Open ("garage");
		} else if (words.Length == 2 && words [0] == "level" && int.TryParse (words [1], out level)) {
			// The number is saved before Open, so the scene being built can read it, and Show
			// prints it from there.
			PlayerPrefs.SetInt ("level", level);
			Open ("level");
		} else if (scene == "level" && words.Length == 2 && words [0] == "sensitivity" && float.TryParse (words [1], out value)) {
			manager.sensitivitySlider.value = value;
		} else if (actions.TryGetValue (command, out action)) {
			action ();
		} else {
			// Unknown input prints the open scene's words plus the ones that work everywhere;
			// "sensitivity VALUE" is added only in the level.
			IEnumerable<string> names = actions.Keys.Concat (new[] { "garage", "level N" });
			Console.WriteLine ("commands: " + string.Join (", ", scene == "level" ? names.Append ("sensitivity VALUE") : names));
		}
		// Any button call may have asked for a scene through Application.LoadLevel, and answering
		// here opens it before the next Show.
		AnswerRequests ();
	}

	// Opening a scene removes the objects of the one before, all but "MusicSingl".
	public void Open (string name) {
		// Destroy takes each object out of the scene list and makes it test false.
		// FindObjectsOfTypeAll returns a new array, so removing objects during this loop is
		// allowed.
		foreach (GameObject go in Resources.FindObjectsOfTypeAll<GameObject> ()) {
			if (go != music) {
				UnityEngine.Object.Destroy (go);
			}
		}
		scene = name;
		// The old words are bound to destroyed scripts, so they are dropped before the new scene
		// is built.
		actions.Clear ();
		if (name == "garage") {
			BuildGarage ();
		} else if (name == "level") {
			BuildLevel ();
		}
		// The array is taken after building, so it holds just the new scene. Objects that scripts
		// make during these calls, such as the prefab clone made in GameManager.Start, are not in
		// it and get none of the messages.
		GameObject[] objects = Resources.FindObjectsOfTypeAll<GameObject> ().Where (go => go != music).ToArray ();
		// Awake and OnEnable run object by object, in the order the objects were made, and all of
		// them finish before any Start, so a Start can rely on every Awake.
		Send (objects, "Awake", "OnEnable");
		Send (objects, "Start");
	}

	void BuildGarage () {
		garage = new GameObject ("BusSelection").AddComponent<BusSelection> ();
		// Index 0 is "bus model 1"; the tests find the shown model by activeSelf.
		garage.BusMeshObject = Enumerable.Range (1, 4).Select (n => new GameObject ("bus model " + n)).ToArray ();
		actions ["next"] = garage.showNextBus;
		actions ["prev"] = garage.showPreviousBus;
		actions ["accept"] = garage.AcceptBt;
		actions ["back"] = garage.backBt;
		actions ["esc"] = PressEscape;
	}

	void BuildLevel () {
		GameManager gm = manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		gm.mainCanvas = new GameObject ("main canvas").AddComponent<Canvas> ();
		gm.pauseCanvas = new GameObject ("pause canvas").AddComponent<Canvas> ();
		// The pause canvas starts hidden, and the pause test expects pause to enable it.
		gm.pauseCanvas.enabled = false;
		gm.buses = Enumerable.Range (1, 4).Select (n => new GameObject ("bus " + n)).ToArray ();
		foreach (GameObject bus in gm.buses) {
			// Every bus starts inactive. FindObjectOfType sees active objects only, so it finds
			// the controller of whichever bus the level's scripts switch on.
			bus.AddComponent<RCCCarControllerV2> ();
			bus.SetActive (false);
		}
		gm.parkarea = new GameObject ("park area");
		string[] schemes = { "accelerometer", "steering wheel", "buttons" };
		// Each button carries a Button for the interactable flag that Show reads and a RawImage
		// that GameManager keeps. Their order, accelerometer, steering wheel, buttons, matches the
		// saved control index 0 to 2 in the tests.
		RawImage[] buttons = schemes.Select (scheme => new GameObject (scheme + " button")).Select (go => {
			go.AddComponent<Button> ();
			return go.AddComponent<RawImage> ();
		}).ToArray ();
		gm.accbttn = buttons [0];
		gm.steerbttn = buttons [1];
		gm.btbttn = buttons [2];
		gm.controlBt = schemes.Select (scheme => new GameObject (scheme + " indicator").AddComponent<RawImage> ()).ToArray ();
		gm.sensitivitySlider = new GameObject ("sensitivity slider").AddComponent<Slider> ();
		// This value is set before the listener is added, so the starting value calls nothing.
		gm.sensitivitySlider.value = 40;
		// The listener drops the float it is passed and calls ValueChangeCheck, as the scene's
		// slider event would.
		gm.sensitivitySlider.onValueChanged.AddListener (value => gm.ValueChangeCheck ());
		ground = new GameObject ("ground").AddComponent<Renderer> ();
		ground.material.mainTexture = new Texture { name = "scene ground" };
		// Nineteen level textures are built. The tests expect level 3 to get "level 3 ground" and
		// level 20 to keep the scene texture.
		ground.gameObject.AddComponent<Changetexture> ().leveltext = Enumerable.Range (1, 19).Select (n => new Texture { name = "level " + n + " ground" }).ToArray ();
		actions ["pause"] = gm.pauseBt;
		actions ["resume"] = gm.playBt;
		actions ["acc"] = gm.accbt;
		actions ["steer"] = gm.steerbt;
		actions ["buttons"] = gm.buttonbt;
		actions ["home"] = gm.homeBt;
		actions ["back"] = gm.backbtn;
		actions ["esc"] = PressEscape;
		actions ["rate"] = gm.rateus;
	}

	// The engine calls each message on the active objects, and logs what a script throws.
	void Send (GameObject[] objects, params string[] messages) {
		// Each object and message is tried on its own, so one script that throws doesn't stop the
		// rest. activeSelf is checked before every message, so an object switched off by an
		// earlier message skips the later ones.
		foreach (GameObject go in objects) {
			foreach (string message in messages) {
				try {
					if (go.activeSelf) {
						go.SendMessage (message);
					}
				} catch (Exception e) {
					Console.WriteLine (go.name + "." + message + " threw: " + e.Message);
				}
			}
		}
	}

	/// <summary>
	/// GetKeyUp(Escape) reads true only during this single Update pass over every scene object,
	/// music included. The key is then cleared so later frames don't see it.
	/// </summary>
	void PressEscape () {
		Input.releasedKey = KeyCode.Escape;
		Send (Resources.FindObjectsOfTypeAll<GameObject> (), "Update");
		Input.releasedKey = KeyCode.None;
	}

	// Splash and ChooseLevel have no scripts here: asking for them only removes the scene before.
	void AnswerRequests () {
		// This loops because a scene just opened may ask for another in its own Start. Each
		// request is cleared before Open so that a new one can be told apart.
		while (Application.requestedLevel != null) {
			string asked = Application.requestedLevel;
			Application.requestedLevel = null;
			Console.WriteLine ("scene asked for: " + asked);
			Open (asked);
		}
	}

	public void Show () {
		// A click is reported and then stopped, so it is heard only on the Show right after the
		// command that played it.
		if (click.isPlaying) {
			Console.WriteLine ("you hear: the button click");
			click.Stop ();
		}
		if (Application.openedURL != null) {
			Console.WriteLine ("address opened: " + Application.openedURL);
			Application.openedURL = null;
		}
		// The level number comes from PlayerPrefs, where Do stored it.
		Console.WriteLine ("scene: " + scene + (scene == "level" ? " " + PlayerPrefs.GetInt ("level") : ""));
		if (scene == "garage") {
			Console.WriteLine ("bus model shown: " + Names (garage.BusMeshObject.Where (model => model.activeSelf)) + "; saved bus: " + PlayerPrefs.GetInt ("bus") + "; banner: " + music.GetComponent<GoogleMobileAdsDemoScript> ().banner);
		} else if (scene == "level") {
			// This is the first active car controller, which belongs to the bus the level switched
			// on.
			RCCCarControllerV2 car = UnityEngine.Object.FindObjectOfType<RCCCarControllerV2> ();
			RawImage[] buttons = { manager.accbttn, manager.steerbttn, manager.btbttn };
			Console.WriteLine ("active bus: " + Pose (car.gameObject));
			Console.WriteLine ("park area: " + Pose (manager.parkarea) + "; GameManager yaw " + manager.transform.rotation.eulerAngles.y);
			// Level prefabs are recognised by the "(Clone)" suffix that Instantiate adds.
			Console.WriteLine ("level prefab made: " + Names (Resources.FindObjectsOfTypeAll<GameObject> ().Where (go => go.name.EndsWith ("(Clone)"))) + "; ground texture: " + ground.material.mainTexture.name);
			Console.WriteLine ("greyed button: " + Names (buttons.Where (button => !button.GetComponent<Button> ().interactable).Select (button => button.gameObject)) + "; lit indicator: " + Names (manager.controlBt.Where (indicator => indicator.enabled).Select (indicator => indicator.gameObject)));
			// steeringInput stays null until a control method runs on the car, and null prints as
			// "as built".
			Console.WriteLine ("car steering input: " + (car.steeringInput ?? "as built") + "; steerAngle " + car.steerAngle + "; slider " + manager.sensitivitySlider.value);
			Console.WriteLine ("pause canvas shown: " + manager.pauseCanvas.enabled + "; Time.timeScale " + Time.timeScale + "; AudioListener.volume " + AudioListener.volume);
		} else {
			Console.WriteLine ("this scene has no scripts here: type garage or level N");
		}
	}

	static string Pose (GameObject go) {
		Vector3 position = go.transform.position;
		// The yaw is the wrapped value, between 0 and 360, that Quaternion keeps.
		return go.name + " at (" + position.x + ", " + position.y + ", " + position.z + "), yaw " + go.transform.rotation.eulerAngles.y;
	}

	static string Names (IEnumerable<GameObject> objects) {
		// An empty sequence prints "none" rather than an empty string.
		return objects.Any () ? string.Join (", ", objects.Select (go => go.name)) : "none";
	}
}
