/*
 * Sets up one driving scene from saved PlayerPrefs values and then serves its UI callbacks. Awake
 * switches on the saved bus and, through levelMange, moves all four buses and the parking area to
 * the saved level's starting pose. Start then syncs the three control-mode buttons and indicator
 * images, spawns the level prefab and applies the saved steering sensitivity. The other public
 * methods pause and resume, switch control mode, change sensitivity or leave the scene. The mode
 * and sensitivity callbacks write their choice back to PlayerPrefs so that the next load starts
 * from it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	public Canvas mainCanvas;
	public Canvas pauseCanvas;
	/// <summary>
	/// Indicator images indexed by the "control" value 0, 1 or 2 that accbt, steerbt and buttonbt
	/// set; the code keeps exactly one of them enabled.
	/// </summary>
	public RawImage[] controlBt;
	public Slider sensitivitySlider;
	/// <summary>
	/// Placed and turned by level1 to level20 at height 2.4, just below the buses' 2.48.
	/// </summary>
	public GameObject parkarea;
	/// <summary>
	/// The Button on each of these three images is made non-interactable for the mode in use and
	/// interactable for the other two, so only a different mode can be picked.
	/// </summary>
	public RawImage accbttn;
	public RawImage steerbttn;
	public RawImage btbttn;
	/// <summary>
	/// Indexed by the saved "bus" value 0 to 3, and each levelN moves entries 0 to 3, so the array
	/// needs at least four entries.
	/// </summary>
	public GameObject[] buses;


	void Awake () {
		// GetInt returns 0 for a key that was never saved, so a first run activates buses[0]. Only
		// one bus is switched on here and the others keep the active state the scene gives them; a
		// value outside 0 to 3 activates none.
		if (PlayerPrefs.GetInt ("bus") == 0) {
			buses [0].SetActive (true);
		} else if (PlayerPrefs.GetInt ("bus") == 1) {
			buses [1].SetActive (true);
		} else if (PlayerPrefs.GetInt ("bus") == 2) {
			buses [2].SetActive (true);
		} else if (PlayerPrefs.GetInt ("bus") == 3) {
			buses [3].SetActive (true);
		}

		// Runs in Awake rather than Start, so the buses and parking area are already placed before
		// any Start in the scene runs, including this class's controller lookups.
		levelMange ();
		
	}
	// Use this for initialization
	void Start () {
		
		// Repeats the button state that accbt, steerbt and buttonbt set, but only for the UI: the
		// controller's mode methods are not called here. An unsaved key reads as 0, the first
		// mode; any value other than 0, 1 or 2 leaves all three buttons as the scene has them.
		if (PlayerPrefs.GetInt ("control") == 0) {
			accbttn.GetComponent<Button> ().interactable = false;
			steerbttn.GetComponent<Button> ().interactable = true;
			btbttn.GetComponent<Button> ().interactable = true;
		} else if (PlayerPrefs.GetInt ("control") == 1) {
			accbttn.GetComponent<Button> ().interactable = true;
			steerbttn.GetComponent<Button> ().interactable = false;
			btbttn.GetComponent<Button> ().interactable = true;
		} else if (PlayerPrefs.GetInt ("control") == 2) {
			accbttn.GetComponent<Button> ().interactable = true;
			steerbttn.GetComponent<Button> ().interactable = true;
			btbttn.GetComponent<Button> ().interactable = false;
		}
		// Spawns the level prefab after the buttons are set, using the same "level" value that
		// levelMange already read in Awake.
		level ();

		// Moves the slider to the saved sensitivity so that its handle matches the steering value
		// applied on the next line.
		sensitivitySlider.value = PlayerPrefs.GetFloat ("sensitivitySteering", sensitivitySlider.value);
		// Sends the saved sensitivity straight into steerAngle, so the slider value is used as a
		// steering angle. If nothing has been saved, the slider's own value from the scene is used.
		FindObjectOfType<RCCCarControllerV2> ().steerAngle = PlayerPrefs.GetFloat ("sensitivitySteering", sensitivitySlider.value);


		// Turns every indicator off and then only the saved mode's one on; the saved "control"
		// value, 0 when nothing is saved, must be a valid index into controlBt.
		for (int i = 0; i < controlBt.Length; i++) {
			controlBt [i].enabled = false;
		}
		controlBt [PlayerPrefs.GetInt ("control")].enabled = true;
		// Releases loaded assets that nothing references any more; Unity runs this as an
		// asynchronous operation, so the call returns before the memory is freed.
		Resources.UnloadUnusedAssets ();
	

	
	}

	/// <summary>
	/// Picks the placement method for the saved "level" value. Only 1 to 25 have cases; 0 (never
	/// saved) or any other number matches none, so the buses and parking area keep their scene
	/// positions. For example, a saved 7 runs level7, which puts the bus at (7.45, 2.48, 58.82)
	/// facing -90 degrees.
	/// </summary>
	public void levelMange(){
		switch (PlayerPrefs.GetInt ("level")) {
			case 1:
				level1 ();
				break;
			case 2:
				level2 ();
				break;
			case 3:
				level3 ();
				break;
			case 4:
				level4 ();
				break;
			case 5:
				level5 ();
				break;
			case 6:
				level6 ();
				break;
			case 7:
				level7 ();
				break;
			case 8:
				level8 ();
				break;
			case 9:
				level9 ();
				break;
			case 10:
				level10 ();
				break;
			case 11:
				level11 ();
				break;
			case 12:
				level12 ();
				break;
			case 13:
				level13 ();
				break;
			case 14:
				level14 ();
				break;
			case 15:
				level15 ();
				break;
			case 16:
				level16 ();
				break;
			case 17:
				level17 ();
				break;
			case 18:
				level18 ();
				break;
			case 19:
				level19 ();
				break;
			case 20:
				level20 ();
				break;
			case 21:
				level21 ();
				break;
			case 22:
				level22 ();
				break;
			case 23:
				level23 ();
				break;
			case 24:
				level24 ();
				break;
			case 25:
				level25 ();
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Escape (the Android back key) leaves through backbtn, so leaving while paused does not
		// carry stopped time or silence into ChooseLevel.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			backbtn ();
		}
		
	}

	/// <summary>
	/// A time scale of 0 stops physics and all time-scaled motion, but Update still runs every
	/// frame, so the Escape check keeps working while paused. Volume 0 mutes every sound through
	/// the global listener; playBt, homeBt and backbtn each undo both.
	/// </summary>
	public void pauseBt(){

		pauseCanvas.enabled = true;
		Time.timeScale = 0;
		AudioListener.volume = 0;

	}


	/// <summary>
	/// Hides the pause canvas and restores normal speed; 1 is the default rate, not a remembered
	/// earlier value.
	/// </summary>
	public void playBt(){


		pauseCanvas.enabled = false;
		Time.timeScale = 1;
		// If "soundslider" was never saved, resuming restores full volume (1).
		AudioListener.volume =PlayerPrefs.GetFloat("soundslider", 1);
	}

	/// <summary>
	/// Switches to control mode 0. It locks its own button, unlocks the other two, tells the
	/// controller to use its matching input, shows indicator 0 and saves 0 so the next Start
	/// restores the same mode. The indices here are fixed, so controlBt needs at least three
	/// entries.
	/// </summary>
	public void accbt(){
		
		accbttn.GetComponent<Button>().interactable=false;
		steerbttn.GetComponent<Button>().interactable=true;
		btbttn.GetComponent<Button>().interactable=true;
		// FindObjectOfType skips inactive objects, so which controller is reached depends on which
		// objects are active in the scene.
		FindObjectOfType<RCCCarControllerV2>().acceletorBT();
		for(int i=0;i<controlBt.Length;i++){
			controlBt[i].enabled=false;
		}
		controlBt[0].enabled=true;
		PlayerPrefs.SetInt("control",0);

	}

	/// <summary>
	/// Same steps as accbt for mode 1: its own button is locked, SteerwheelBT is called, indicator
	/// 1 is shown and 1 is saved.
	/// </summary>
	public void steerbt(){

		accbttn.GetComponent<Button>().interactable=true;
		steerbttn.GetComponent<Button>().interactable=false;
		btbttn.GetComponent<Button>().interactable=true;
		FindObjectOfType<RCCCarControllerV2>().SteerwheelBT();

		for(int i=0;i<controlBt.Length;i++){
			controlBt[i].enabled=false;
		}
		controlBt[1].enabled=true;
		PlayerPrefs.SetInt("control",1);
	}
	/// <summary>
	/// Same steps for mode 2, calling the controller's buttonBT and saving 2.
	/// </summary>
	public void buttonbt(){
		
		accbttn.GetComponent<Button>().interactable=true;
		steerbttn.GetComponent<Button>().interactable=true;
		btbttn.GetComponent<Button>().interactable=false;
		FindObjectOfType<RCCCarControllerV2>().buttonBT();
		for(int i=0;i<controlBt.Length;i++){
			controlBt[i].enabled=false;
		}
		controlBt[2].enabled=true;
		PlayerPrefs.SetInt("control",2);

	}

	/// <summary>
	/// Saves each new slider value at once and pushes it to the controller, so the change takes
	/// effect now and is read back by the next Start. No range check is made here; the limits are
	/// the slider's own minimum and maximum.
	/// </summary>
	public void ValueChangeCheck(){
		PlayerPrefs.SetFloat("sensitivitySteering",sensitivitySlider.value);
		FindObjectOfType<RCCCarControllerV2>().steerAngle = sensitivitySlider.value;
	}

	public void homeBt(){
		// Resets the time scale and the volume before loading a new scene, because both carry over
		// between scenes and the game would otherwise stay frozen and silent after a pause.
		Time.timeScale = 1;
		AudioListener.volume =PlayerPrefs.GetFloat("soundslider", 1);
		// LoadLevel loads by scene name, so a scene named "Splash" must be in the build's scene
		// list.
		Application.LoadLevel ("Splash");
	}

	/// <summary>
	/// Reached from a UI button and from Update on Escape; like homeBt, it restores time and volume
	/// before loading "ChooseLevel".
	/// </summary>
	public void backbtn(){
		Time.timeScale = 1;
		AudioListener.volume =PlayerPrefs.GetFloat("soundslider", 1);
		Application.LoadLevel ("ChooseLevel");
	}
	/// <summary>
	/// Hands a store page address to the platform's URL handler; the game scene itself is not
	/// changed.
	/// </summary>
	public void rateus(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}

	/// <summary>
	/// Instantiate with one argument keeps the prefab's own saved position and rotation, so the
	/// level geometry is placed by the asset, not by this class. Called once, from Start.
	/// </summary>
	public void level(){
		
		// Builds a name like "level 7", with one space between the word and the number. The name
		// of each prefab asset must match this exactly.
		// Resources.Load returns null when no asset named "level N" exists under a Resources
		// folder, and Instantiate then throws. A level number of 0 or anything above the shipped
		// prefabs needs a matching asset name.
		Instantiate(Resources.Load("level "+PlayerPrefs.GetInt("level")));

	}


	#region LEVELS

	/// <summary>
	/// Every levelN writes one identical pose to all four buses, so whichever bus Awake activated
	/// starts there; Euler(0, y, 0) turns only about the vertical axis. Here the bus faces 0
	/// degrees and the parking area 90.
	/// </summary>
	public void level1(){
		buses[0].transform.position = new Vector3 (11.0f, 2.48f, 64.49f);
		buses[0].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[1].transform.position = new Vector3 (11.0f, 2.48f, 64.49f);
		buses[1].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[2].transform.position = new Vector3 (11.0f, 2.48f, 64.49f);
		buses[2].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[3].transform.position = new Vector3 (11.0f, 2.48f, 64.49f);
		buses[3].transform.rotation = Quaternion.Euler (0, 0, 0);

		parkarea.transform.position = new Vector3 (7.6f, 2.4f,93.56f);
		parkarea.transform.rotation = Quaternion.Euler (0, 90, 0);

		// Turns the object this component is on about the vertical axis; each level from 1 to 20
		// sets its own angle for it.
		transform.rotation = Quaternion.Euler (0, 90, 0);

	}
	/// <summary>
	/// Same bus height and heading as level1, but 20.8 units further along -x (11.0 to -9.8); the
	/// parking area sits close to level1's and is turned the same 90 degrees.
	/// </summary>
	public void level2(){
		
		buses[0].transform.position = new Vector3 (-9.8f, 2.48f, 65.64f);
		buses[0].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[1].transform.position = new Vector3 (-9.8f, 2.48f, 65.64f);
		buses[1].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[2].transform.position = new Vector3 (-9.8f, 2.48f, 65.64f);
		buses[2].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[3].transform.position = new Vector3 (-9.8f, 2.48f, 65.64f);
		buses[3].transform.rotation = Quaternion.Euler (0, 0, 0);


		parkarea.transform.position = new Vector3 (8.51f, 2.4f, 93.28f);
		parkarea.transform.rotation = Quaternion.Euler (0, 90, 0);

		transform.rotation = Quaternion.Euler (0, 0, 0);

	}

	/// <summary>
	/// The bus faces 180 degrees, the reverse of levels 1 and 2, and the parking area faces 0; this
	/// object gets the same 180 as the bus.
	/// </summary>
	public void level3(){

		buses[0].transform.position = new Vector3 (-40.2f, 2.48f, 76.7f);
		buses[0].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[1].transform.position = new Vector3 (-40.2f, 2.48f, 76.7f);
		buses[1].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[2].transform.position = new Vector3 (-40.2f, 2.48f, 76.7f);
		buses[2].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[3].transform.position = new Vector3 (-40.2f, 2.48f, 76.7f);
		buses[3].transform.rotation = Quaternion.Euler (0, 180, 0);

		parkarea.transform.position = new Vector3 (27.7f, 2.4f, 80.4f);
		parkarea.transform.rotation = Quaternion.Euler (0, 0, 0);

		transform.rotation = Quaternion.Euler (0, 180, 0);

	}
	/// <summary>
	/// Bus, parking area and this object all use 90 degrees.
	/// </summary>
	public void level4(){
		buses[0].transform.position = new Vector3 (-1.44f, 2.48f, 83.75f);
		buses[0].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[1].transform.position = new Vector3 (-1.44f, 2.48f, 83.75f);
		buses[1].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[2].transform.position = new Vector3 (-1.44f, 2.48f, 83.75f);
		buses[2].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[3].transform.position = new Vector3 (-1.44f, 2.48f, 83.75f);
		buses[3].transform.rotation = Quaternion.Euler (0, 90, 0);

		parkarea.transform.position = new Vector3 (13.41f, 2.4f, 59.98f);
		parkarea.transform.rotation = Quaternion.Euler (0, 90, 0);

		transform.rotation = Quaternion.Euler (0, 90, 0);

	}

	/// <summary>
	/// The bus starts at (25.8, 48.5) in x and z facing 180; the parking area at (8.12, 74.2) is
	/// turned to 0.
	/// </summary>
	public void level5(){
		buses[0].transform.position = new Vector3 (25.8f, 2.48f, 48.5f);
		buses[0].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[1].transform.position = new Vector3 (25.8f, 2.48f, 48.5f);
		buses[1].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[2].transform.position = new Vector3 (25.8f, 2.48f, 48.5f);
		buses[2].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[3].transform.position = new Vector3 (25.8f, 2.48f, 48.5f);
		buses[3].transform.rotation = Quaternion.Euler (0, 180, 0);

		parkarea.transform.position = new Vector3 (8.12f, 2.4f, 74.2f);
		parkarea.transform.rotation = Quaternion.Euler (0, 0, 0);

		transform.rotation = Quaternion.Euler (0, 180, 0);

	}

	/// <summary>
	/// The bus angle -120 and this object's 240 are the same heading, since 240 - 360 = -120; the
	/// parking area's 270 likewise equals -90.
	/// </summary>
	public void level6(){

		buses[0].transform.position = new Vector3 (25.7f, 2.48f, 61.7f);
		buses[0].transform.rotation = Quaternion.Euler (0, -120, 0);

		buses[1].transform.position = new Vector3 (25.7f, 2.48f, 61.7f);
		buses[1].transform.rotation = Quaternion.Euler (0, -120, 0);

		buses[2].transform.position = new Vector3 (25.7f, 2.48f, 61.7f);
		buses[2].transform.rotation = Quaternion.Euler (0, -120, 0);

		buses[3].transform.position = new Vector3 (25.7f, 2.48f, 61.7f);
		buses[3].transform.rotation = Quaternion.Euler (0, -120, 0);


		parkarea.transform.position = new Vector3 (-34.2f, 2.4f, 89.66f);
		parkarea.transform.rotation = Quaternion.Euler (0, 270, 0);

		transform.rotation = Quaternion.Euler (0, 240, 0);

	}

	/// <summary>
	/// All three rotations are -90 degrees, the same heading that level6 writes as 270 for its
	/// parking area.
	/// </summary>
	public void level7(){

		buses[0].transform.position = new Vector3 (7.45f, 2.48f, 58.82f);
		buses[0].transform.rotation = Quaternion.Euler (0, -90, 0);

		buses[1].transform.position = new Vector3 (7.45f, 2.48f, 58.82f);
		buses[1].transform.rotation = Quaternion.Euler (0, -90, 0);

		buses[2].transform.position = new Vector3 (7.45f, 2.48f, 58.82f);
		buses[2].transform.rotation = Quaternion.Euler (0, -90, 0);

		buses[3].transform.position = new Vector3 (7.45f, 2.48f, 58.82f);
		buses[3].transform.rotation = Quaternion.Euler (0, -90, 0);

		parkarea.transform.position = new Vector3 (-25.74f, 2.4f, 45.76f);
		parkarea.transform.rotation = Quaternion.Euler (0, -90, 0);

		transform.rotation = Quaternion.Euler (0, -90, 0);
	}

	/// <summary>
	/// The parking area's -180 is the same heading as 180; the bus and this object stay at 0.
	/// </summary>
	public void level8(){

		buses[0].transform.position = new Vector3 (15.7f, 2.48f, 55.1f);
		buses[0].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[1].transform.position = new Vector3 (15.7f, 2.48f, 55.1f);
		buses[1].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[2].transform.position = new Vector3 (15.7f, 2.48f, 55.1f);
		buses[2].transform.rotation = Quaternion.Euler (0, 0, 0);

		buses[3].transform.position = new Vector3 (15.7f, 2.48f, 55.1f);
		buses[3].transform.rotation = Quaternion.Euler (0, 0, 0);


		parkarea.transform.position = new Vector3 (-28.8f, 2.4f, 86.5f);
		parkarea.transform.rotation = Quaternion.Euler (0, -180, 0);

		transform.rotation = Quaternion.Euler (0, 0, 0);

	}

	/// <summary>
	/// Bus and this object share a 75 degree heading, not a multiple of 90; the parking area at (4,
	/// 48.4) is turned 180.
	/// </summary>
	public void level9(){

		buses[0].transform.position = new Vector3 (17.4f, 2.48f, 55.1f);
		buses[0].transform.rotation = Quaternion.Euler (0, 75, 0);

		buses[1].transform.position = new Vector3 (17.4f, 2.48f, 55.1f);
		buses[1].transform.rotation = Quaternion.Euler (0, 75, 0);

		buses[2].transform.position = new Vector3 (17.4f, 2.48f, 55.1f);
		buses[2].transform.rotation = Quaternion.Euler (0, 75, 0);

		buses[3].transform.position = new Vector3 (17.4f, 2.48f, 55.1f);
		buses[3].transform.rotation = Quaternion.Euler (0, 75, 0);

		parkarea.transform.position = new Vector3 (4f, 2.4f, 48.4f);
		parkarea.transform.rotation = Quaternion.Euler (0, 180, 0);

		transform.rotation = Quaternion.Euler (0, 75, 0);

	}

	/// <summary>
	/// A yaw of -20 equals 340 degrees; the bus and this object share it, and the parking area
	/// stays at 0.
	/// </summary>
	public void level10(){

		buses[0].transform.position = new Vector3 (9.8f, 2.48f, 51.7f);
		buses[0].transform.rotation = Quaternion.Euler (0, -20, 0);

		buses[1].transform.position = new Vector3 (9.8f, 2.48f, 51.7f);
		buses[1].transform.rotation = Quaternion.Euler (0, -20, 0);

		buses[2].transform.position = new Vector3 (9.8f, 2.48f, 51.7f);
		buses[2].transform.rotation = Quaternion.Euler (0, -20, 0);

		buses[3].transform.position = new Vector3 (9.8f, 2.48f, 51.7f);
		buses[3].transform.rotation = Quaternion.Euler (0, -20, 0);

		parkarea.transform.position = new Vector3 (-31.76f, 2.4f, 87.03f);
		parkarea.transform.rotation = Quaternion.Euler (0, 0, 0);

		transform.rotation = Quaternion.Euler (0, -20, 0);
	}
	/// <summary>
	/// The bus starts at x 49.9 facing 270; the parking area's -90 is the same heading.
	/// </summary>
	public void level11(){

		buses[0].transform.position = new Vector3 (49.9f, 2.48f, 57.4f);
		buses[0].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[1].transform.position = new Vector3 (49.9f, 2.48f, 57.4f);
		buses[1].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[2].transform.position = new Vector3 (49.9f, 2.48f, 57.4f);
		buses[2].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[3].transform.position = new Vector3 (49.9f, 2.48f, 57.4f);
		buses[3].transform.rotation = Quaternion.Euler (0, 270, 0);

		parkarea.transform.position = new Vector3 (3.74f, 2.4f, 62.2f);
		parkarea.transform.rotation = Quaternion.Euler (0, -90, 0);

		transform.rotation = Quaternion.Euler (0, 270, 0);

	}

	/// <summary>
	/// As in level11, 270 for the bus and -90 for the parking area, with the bus at (-27.1, 29.6)
	/// and the area far along +x at (50.62, 23.6).
	/// </summary>
	public void level12(){

		buses[0].transform.position = new Vector3 (-27.1f, 2.48f, 29.6f);
		buses[0].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[1].transform.position = new Vector3 (-27.1f, 2.48f, 29.6f);
		buses[1].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[2].transform.position = new Vector3 (-27.1f, 2.48f, 29.6f);
		buses[2].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[3].transform.position = new Vector3 (-27.1f, 2.48f, 29.6f);
		buses[3].transform.rotation = Quaternion.Euler (0, 270, 0);
		parkarea.transform.position = new Vector3 (50.62f, 2.4f, 23.6f);
		parkarea.transform.rotation = Quaternion.Euler (0, -90, 0);

		transform.rotation = Quaternion.Euler (0, 270, 0);
	}

	/// <summary>
	/// The bus at (38.79, 58.26) faces 180, and the parking area at (-23.3, 26) faces 0.
	/// </summary>
	public void level13(){

		buses[0].transform.position = new Vector3 (38.79f, 2.48f, 58.26f);
		buses[0].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[1].transform.position = new Vector3 (38.79f, 2.48f, 58.26f);
		buses[1].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[2].transform.position = new Vector3 (38.79f, 2.48f, 58.26f);
		buses[2].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[3].transform.position = new Vector3 (38.79f, 2.48f, 58.26f);
		buses[3].transform.rotation = Quaternion.Euler (0, 180, 0);

		parkarea.transform.position = new Vector3 (-23.3f, 2.4f, 26f);
		parkarea.transform.rotation = Quaternion.Euler (0, 0, 0);

		transform.rotation = Quaternion.Euler (0, 180, 0);

	}
	/// <summary>
	/// The bus starts at (45, 60), close to level13's start, but the parking area is at (2.88,
	/// 57.2) and turned 90.
	/// </summary>
	public void level14(){

		buses[0].transform.position = new Vector3 (45.0f, 2.48f, 60f);
		buses[0].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[1].transform.position = new Vector3 (45.0f, 2.48f, 60f);
		buses[1].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[2].transform.position = new Vector3 (45.0f, 2.48f, 60f);
		buses[2].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[3].transform.position = new Vector3 (45.0f, 2.48f, 60f);
		buses[3].transform.rotation = Quaternion.Euler (0, 180, 0);

		parkarea.transform.position = new Vector3 (2.88f, 2.4f, 57.2f);
		parkarea.transform.rotation = Quaternion.Euler (0, 90, 0);

		transform.rotation = Quaternion.Euler (0, 180, 0);

	}

	/// <summary>
	/// The bus at (-27.5, 28.83) faces 90; the parking area at (44.14, 59.28) faces 180.
	/// </summary>
	public void level15(){

		buses[0].transform.position = new Vector3 (-27.5f, 2.48f, 28.83f);
		buses[0].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[1].transform.position = new Vector3 (-27.5f, 2.48f, 28.83f);
		buses[1].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[2].transform.position = new Vector3 (-27.5f, 2.48f, 28.83f);
		buses[2].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[3].transform.position = new Vector3 (-27.5f, 2.48f, 28.83f);
		buses[3].transform.rotation = Quaternion.Euler (0, 90, 0);


		parkarea.transform.position = new Vector3 (44.14f, 2.4f, 59.28f);
		parkarea.transform.rotation = Quaternion.Euler (0, 180, 0);

		transform.rotation = Quaternion.Euler (0, 90, 0);

	}
	/// <summary>
	/// The bus starts at (48.97, 23.29), near level12's parking area, facing 270, with the parking
	/// area at 0.
	/// </summary>
	public void level16(){

		buses[0].transform.position = new Vector3 (48.97f, 2.48f, 23.29f);
		buses[0].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[1].transform.position = new Vector3 (48.97f, 2.48f, 23.29f);
		buses[1].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[2].transform.position = new Vector3 (48.97f, 2.48f, 23.29f);
		buses[2].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[3].transform.position = new Vector3 (48.97f, 2.48f, 23.29f);
		buses[3].transform.rotation = Quaternion.Euler (0, 270, 0);


		parkarea.transform.position = new Vector3 (-33.75f, 2.4f,46.5f);
		parkarea.transform.rotation = Quaternion.Euler (0, 0, 0);

		transform.rotation = Quaternion.Euler (0, 270, 0);

	}

	/// <summary>
	/// The bus at (-27.5, 26.35) is almost at level15's start but faces 180; the parking area at
	/// (49.38, 23.05) is turned 270.
	/// </summary>
	public void level17(){

		buses[0].transform.position = new Vector3 (-27.5f, 2.48f,26.35f);
		buses[0].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[1].transform.position = new Vector3 (-27.5f, 2.48f,26.35f);
		buses[1].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[2].transform.position = new Vector3 (-27.5f, 2.48f,26.35f);
		buses[2].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[3].transform.position = new Vector3 (-27.5f, 2.48f,26.35f);
		buses[3].transform.rotation = Quaternion.Euler (0, 180, 0);


		parkarea.transform.position = new Vector3 (49.38f, 2.4f, 23.05f);
		parkarea.transform.rotation = Quaternion.Euler (0, 270, 0);

		transform.rotation = Quaternion.Euler (0, 180, 0);

	}
	/// <summary>
	/// The bus and parking area poses are close to level17's: the bus is at (-26.1, 25.4) facing
	/// 180 and the area at (50.53, 23.05) turned 270.
	/// </summary>
	public void level18(){

		buses[0].transform.position = new Vector3 (-26.1f, 2.48f,25.4f);
		buses[0].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[1].transform.position = new Vector3 (-26.1f, 2.48f,25.4f);
		buses[1].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[2].transform.position = new Vector3 (-26.1f, 2.48f,25.4f);
		buses[2].transform.rotation = Quaternion.Euler (0, 180, 0);

		buses[3].transform.position = new Vector3 (-26.1f, 2.48f,25.4f);
		buses[3].transform.rotation = Quaternion.Euler (0, 180, 0);


		parkarea.transform.position = new Vector3 (50.53f, 2.4f,23.05f);
		parkarea.transform.rotation = Quaternion.Euler (0, 270, 0);

		transform.rotation = Quaternion.Euler (0, 0, 0);

	}

	/// <summary>
	/// Swaps the ends used in levels 17 and 18: the bus starts near their parking area at (50.04,
	/// 23.14) facing 270, and the area goes near their start at (-27.9, 26.1).
	/// </summary>
	public void level19(){

		buses[0].transform.position = new Vector3 (50.04f, 2.48f,23.14f);
		buses[0].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[1].transform.position = new Vector3 (50.04f, 2.48f,23.14f);
		buses[1].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[2].transform.position = new Vector3 (50.04f, 2.48f,23.14f);
		buses[2].transform.rotation = Quaternion.Euler (0, 270, 0);

		buses[3].transform.position = new Vector3 (50.04f, 2.48f,23.14f);
		buses[3].transform.rotation = Quaternion.Euler (0, 270, 0);

		parkarea.transform.position = new Vector3 (-27.9f, 2.4f, 26.1f);
		parkarea.transform.rotation = Quaternion.Euler (0, 0, 0);

		transform.rotation = Quaternion.Euler (0, 270, 0);

	}
	/// <summary>
	/// The bus at (-29.3, 50.3) faces 90 and the parking area at (39.4, 57.6) is turned 180; this
	/// object takes the bus's 90.
	/// </summary>
	public void level20(){

		buses[0].transform.position = new Vector3 (-29.3f , 2.48f, 50.3f);
		buses[0].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[1].transform.position = new Vector3 (-29.3f , 2.48f, 50.3f);
		buses[1].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[2].transform.position = new Vector3 (-29.3f , 2.48f, 50.3f);
		buses[2].transform.rotation = Quaternion.Euler (0, 90, 0);

		buses[3].transform.position = new Vector3 (-29.3f , 2.48f, 50.3f);
		buses[3].transform.rotation = Quaternion.Euler (0, 90, 0);

		parkarea.transform.position = new Vector3 (39.4f, 2.4f,57.6f);
		parkarea.transform.rotation = Quaternion.Euler (0, 180, 0);

		transform.rotation = Quaternion.Euler (0, 90, 0);

	}
	public void level21(){

	}
	public void level22(){

	}
	public void level23(){

	}
	public void level24(){

	}
	public void level25(){

	}
	#endregion

}
