// Stand-in for the Unity engine: only the members that are called, each doing its plain work.
// Nothing is drawn; the host (example/) sends the engine's messages and hands in the key and tap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// The loaded level's objects.
		internal static List<Object> loaded = new List<Object> ();
		public string name;
		protected Object () {
			loaded.Add (this);
		}
		public static void Destroy (Object obj) {
			// Removes the object at once, unlike Unity, which delays destruction until the end of
			// the frame.
			loaded.Remove (obj);
		}
		public static T[] FindObjectsOfType<T> () where T : Object {
			return loaded.OfType<T> ().ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Routines waiting out a WaitForSeconds; the host resumes them.
		List<IEnumerator> waiting = new List<IEnumerator> ();
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				waiting.Add (routine);
		}
		/// <summary>
		/// Each routine must yield a WaitForSeconds here; other yields, which Unity accepts, fail
		/// the cast.
		/// </summary>
		internal void ResumeRoutines () {
			foreach (IEnumerator routine in waiting.ToArray ())
				if ((((WaitForSeconds) routine.Current).seconds -= Time.deltaTime) <= 0 && waiting.Remove (routine))
					StartCoroutine (routine);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component> ();
		public GameObject gameObject { get { return this; } }
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}
		public Component GetComponent (string type) {
			return components.Find (c => c.GetType ().Name == type);
		}
		// Calls the method, private ones too, on each enabled script of this object.
		public void SendMessage (string methodName, object value = null) {
			foreach (Behaviour script in components.OfType<Behaviour> ().Where (b => b.enabled).ToArray ()) {
				MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A missing method is skipped silently, unlike Unity, which by default logs an
				// error when nothing receives the message.
				if (method != null)
					method.Invoke (script, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
		public static GameObject Find (string name) {
			return FindObjectsOfType<GameObject> ().FirstOrDefault (o => o.name == name);
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return FindObjectsOfType<GameObject> ().Where (o => o.tag == tag).ToArray ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 forward = Vector3.forward;
		// Moves along the way it faces (turned about the vertical only).
		public void Translate (Vector3 v) {
			position = position + new Vector3 (forward.z, 0, -forward.x) * v.x + new Vector3 (0, v.y, 0) + forward * v.z;
		}
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			if (d.magnitude > 0)
				forward = d * (1 / d.magnitude);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			return d.magnitude <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / d.magnitude);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public struct Matrix4x4 {
		public Vector3 scale;
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			// Keeps only the scale; position and rotation are ignored, unlike Unity.
			return new Matrix4x4 { scale = s };
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle {
	}

	public class Event {
		// The tap of this frame, in screen pixels; set by the host.
		public static Event current;
		public Vector2 mousePosition;
	}

	public static class GUI {
		public static Matrix4x4 matrix;
		public static void Label (Rect position, string text, GUIStyle style) {
		}
		public static void Box (Rect position, string text, GUIStyle style) {
		}
		// True when the tap, unscaled through the matrix, falls in the rect; the tap is then used up.
		public static bool Button (Rect position, string text, GUIStyle style) {
			if (Event.current == null)
				return false;
			float x = Event.current.mousePosition.x / matrix.scale.x, y = Event.current.mousePosition.y / matrix.scale.y;
			bool hit = x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
			if (hit)
				Event.current = null;
			return hit;
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// The key pressed this frame; set by the host.
		public static KeyCode pressedKey;
		public static bool GetKeyDown (KeyCode key) {
			return pressedKey == key;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float unscaledDeltaTime = 0.02f;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Application {
		// LoadLevel knows only the index or the name it was given; the host sets the other.
		public static int loadedLevel;
		public static string loadedLevelName;
		public static bool hasQuit;
		public static void LoadLevel (int index) {
			loadedLevel = index;
			// Clears the scene at once and leaves the name null, unlike Unity, which loads on the
			// next frame and reports the level's name.
			loadedLevelName = null;
			Object.loaded.Clear ();
		}
		public static void LoadLevel (string name) {
			loadedLevel = -1;
			loadedLevelName = name;
			Object.loaded.Clear ();
		}
		public static void Quit () {
			// Only sets a flag, unlike Unity, which closes the player.
			hasQuit = true;
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for this process, unlike Unity, which stores them between
		/// runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public class Camera : Behaviour {
		/// <summary>
		/// Throws when no MainCamera-tagged object exists, where Unity returns null.
		/// </summary>
		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> (); } }
	}

	public class AudioSource : Behaviour {
		public bool mute;
	}

	public class Animation : Behaviour {
		string playing;
		public void Play (string animation) {
			playing = animation;
		}
		public void Stop (string animation) {
			if (playing == animation)
				playing = null;
		}
		public bool IsPlaying (string animation) {
			return playing == animation;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
