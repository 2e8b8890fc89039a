// Replacement for the car controller of an outside car-physics asset, which can't be had here: only
// the members that GameManager calls. Each keeps what it was given, so that the example can print it.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public float steerAngle;
	public string steeringInput;

	public void acceletorBT () {
		steeringInput = "accelerometer";
	}

	public void SteerwheelBT () {
		steeringInput = "steering wheel";
	}

	public void buttonBT () {
		steeringInput = "buttons";
	}
}
