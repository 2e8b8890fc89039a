// Stand-in for the ad plug-in's banner script: ads are not rebuilt and nothing goes to the network.
// It keeps what became of the banner, so that the example can print it.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public string banner = "none";

	public void RequestBanner () {
		banner = "requested";
	}

	// Shows the banner that was asked for; with no request there is nothing to show.
	public void showBannerTop () {
		if (banner == "requested") {
			banner = "shown at top";
		}
	}
}
