using UnityEngine;

/// <summary>
/// Sits on the "MusicSingl" object, kept from scene to scene, and plays the button click.
/// </summary>
public class MusicSingleton : MonoBehaviour {
	public AudioSource bttnclick;

	public void bttnsound(){
		bttnclick.Play ();
	}
}
