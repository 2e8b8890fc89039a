// Stand-in for Unity's UI classes, which are not rebuilt: only the members that the game's scripts,
// the example and the tests call.
using System;

namespace UnityEngine.UI {
	public class RawImage : Behaviour {
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Slider : Behaviour {
		float current;
		public SliderEvent onValueChanged = new SliderEvent ();

		// A change of value calls the listeners, as moving the slider does.
		public float value {
			get { return current; }
			set {
				if (current != value) {
					current = value;
					onValueChanged.Invoke (value);
				}
			}
		}

		public class SliderEvent {
			Action<float> listeners;

			public void AddListener (Action<float> listener) {
				listeners += listener;
			}

			public void Invoke (float value) {
				if (listeners != null) {
					listeners (value);
				}
			}
		}
	}
}
