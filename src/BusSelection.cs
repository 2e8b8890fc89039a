/*
 * Shows one bus mesh at a time and cycles through them with the next and previous buttons. The
 * chosen index is kept in a static field and written to the "bus" preference. A "MusicSingl"
 * object, if present, requests and shows a banner and plays click sounds before scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BusSelection : MonoBehaviour {
	/// <summary>
	/// Static, so the last pick survives scene reloads; Start and OnEnable both read it.
	/// </summary>
	public static int BusIndex=0;
	public Button nxtbtn,prvbtn;
	public GameObject showcase;
	public GameObject[] BusMeshObject;
	void Start () {
		for (int i = 0; i < BusMeshObject.Length; i++) {
			BusMeshObject[i].SetActive (false);
		}
		// Start does not write the "bus" preference; only stepping through the buses does.
		BusMeshObject [BusIndex].SetActive (true);
		GameObject music = GameObject.Find ("MusicSingl");
		if (music) {
			music.GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
		}
		// Started by name, so the string must match the method name; it shows the banner 0.1 s
		// after the request.
		StartCoroutine ("banneradstart");
	}
	IEnumerator banneradstart () {
		yield return new WaitForSeconds(0.1f);
		GameObject music = GameObject.Find ("MusicSingl");
		if (music) {
			music.GetComponent<GoogleMobileAdsDemoScript> ().showBannerTop();
		}
	}
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape))
   {
     //your 'back' action here
			Application.LoadLevel("Splash");
   }
	}
	public void backBt(){

			GameObject music = GameObject.Find ("MusicSingl");
			if (music) {
				music.GetComponent<MusicSingleton> ().bttnsound ();
			}
			Application.LoadLevel("Splash");
	}

	public void AcceptBt(){

		GameObject music = GameObject.Find ("MusicSingl");
		if (music) {
			music.GetComponent<MusicSingleton> ().bttnsound ();
		}
		Application.LoadLevel("ChooseLevel");
	
	}
	
	public void showNextBus(){
		BusIndex++;
		
		// Wraps past the end; for example, with 4 meshes, index 3 steps to 0.
		if(BusIndex > BusMeshObject.Length -1)
		{
			BusIndex = 0;
		}
		
		for(int i=0; i<= BusMeshObject.Length-1; i++)
		{
			BusMeshObject[i].SetActive (false);
		}
		BusMeshObject [BusIndex].SetActive (true);
		showBusInfo();
	}
	
	public void showPreviousBus(){
		
		BusIndex--;
		
		// Wraps below zero; for example, with 4 meshes, index 0 steps to 3.
		if(BusIndex<0)
		{
			BusIndex = BusMeshObject.Length-1;
		}
		
		for(int i=0; i<= BusMeshObject.Length-1; i++)
		{
			BusMeshObject[i].SetActive (false);
		}
		BusMeshObject [BusIndex].SetActive (true);
		showBusInfo();
	}
	public void showBusInfo(){
		
		// Only indices 0 to 3 are stored; a higher index leaves the preference unchanged.
		switch(BusIndex)
		{
		case 0:
			PlayerPrefs.SetInt("bus",0);
			Debug.Log (PlayerPrefs.GetInt("bus",0));
			break;
		case 1:
			PlayerPrefs.SetInt("bus",1);
			Debug.Log (PlayerPrefs.GetInt("bus",1));
			break;
		case 2:
			PlayerPrefs.SetInt("bus",2);
			Debug.Log (PlayerPrefs.GetInt("bus",2));
			break;
		case 3:
			PlayerPrefs.SetInt("bus",3);
			Debug.Log (PlayerPrefs.GetInt("bus",3));
			break;
		}
	}
	void OnEnable()
	{
		// OnEnable runs before Start, and index 0 never skips the selection screen.
		if(BusIndex==0)
		{
			return;
		}
		// A purchase flag of 1 for the current nonzero index jumps straight to level choice.
		if(PlayerPrefs.GetInt("isBus"+BusIndex+"Purchased",0)==1)
		{
			Application.LoadLevel("ChooseLevel");
		}
	}
	
}
