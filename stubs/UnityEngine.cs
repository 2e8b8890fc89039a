// Stand-in for the Unity engine, which is not rebuilt: only the UnityEngine members that the game's
// scripts, the example and the tests call, each doing its work plainly. The fields marked as the
// stand-in's own are where the host (the example) hears of scene and address requests and tells
// which key was released.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public class Object {
		public string name;
		bool destroyed;

		// A missing or destroyed object tests false, as in Unity.
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		public static Object Instantiate (Object original) {
			if (!original) {
				throw new ArgumentException ("The Object you want to instantiate is null.");
			}
			return new GameObject (original.name + "(Clone)");
		}

		public static void Destroy (Object obj) {
			obj.destroyed = true;
			GameObject.scene.Remove (obj as GameObject);
		}

		// Finds a component on an active object only.
		public static T FindObjectOfType<T> () where T : Component {
			return GameObject.scene.Where (go => go.activeSelf).Select (go => go.GetComponent<T> ()).FirstOrDefault (c => c);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name) : this (name, true) {
		}

		// An asset loaded from Resources is not part of the scene.
		internal GameObject (string name, bool inScene) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			if (inScene) {
				scene.Add (this);
			}
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Finds an active object only.
		public static GameObject Find (string name) {
			return scene.FirstOrDefault (go => go.activeSelf && go.name == name);
		}

		// Calls the method of that name, private ones too, on each script of this object.
		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Runs the coroutine through to its end, waiting out each WaitForSeconds.
		public void StartCoroutine (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			IEnumerator routine = (IEnumerator) method.Invoke (this, null);
			while (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if (wait != null) {
					Thread.Sleep (TimeSpan.FromSeconds (wait.seconds));
				}
			}
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Keeps the Euler angles it was made from, wrapped into 0 to 360 as Unity reads them back.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };
		}

		static float Wrap (float angle) {
			return (angle % 360 + 360) % 360;
		}
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class Canvas : Behaviour {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) {
			object value;
			return prefs.TryGetValue (key, out value) && value is int ? (int) value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			object value;
			return prefs.TryGetValue (key, out value) && value is float ? (float) value : defaultValue;
		}

		public static void SetFloat (string key, float value) {
			prefs [key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public static class Resources {
		// Finds an asset of that name shipped under the Resources folder beside the program.
		public static Object Load (string path) {
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".prefab"))) {
				return null;
			}
			return new GameObject (path, false);
		}

		public static T[] FindObjectsOfTypeAll<T> () where T : Object {
			return GameObject.scene.OfType<T> ().ToArray ();
		}

		public static void UnloadUnusedAssets () {
		}
	}

	public static class Application {
		// The stand-in's own: the scene and the address last asked for, for the host to act on.
		public static string requestedLevel, openedURL;

		public static void LoadLevel (string name) {
			requestedLevel = name;
		}

		public static void OpenURL (string url) {
			openedURL = url;
		}
	}

	public enum KeyCode {
		None,
		Escape
	}

	public static class Input {
		// The stand-in's own: the key that the host says was released in this frame.
		public static KeyCode releasedKey;

		public static bool GetKeyUp (KeyCode key) {
			return key == releasedKey;
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
