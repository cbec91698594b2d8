// A stand-in for the Unity engine, which is not rebuilt here: only the members that the game's
// scripts, the example and the tests call, plus a frame loop (MonoBehaviour.Step) that plays the
// engine's part. Android's Java side is a stand-in too: it records each call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		// The objects of the active scene; a scene load drops them.
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject () {
			scene.Add (this);
			transform = AddComponent<Transform> ();
		}
		/// <summary>
		/// Only the flag changes; unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }
		/// <summary>
		/// Awake runs here even on an inactive object, while Unity runs it only once the object is
		/// active.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			component.Send ("Awake");
			return component;
		}
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		/// <summary>
		/// A message that no component has is skipped silently, while Unity by default logs an
		/// error when nothing receives it.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (var component in components.ToList ())
				component.Send (methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		internal void Send (string methodName, params object[] args) {
			var method = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			method?.Invoke (this, method.GetParameters ().Length == 0 ? null : args);
		}
	}

	public class MonoBehaviour : Component {
		class Pending { public MonoBehaviour owner; public IEnumerator routine; public string invoke; public float wait; }
		static List<Pending> pending = new List<Pending> ();
		bool started;

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				pending.Add (new Pending { owner = this, routine = routine, wait = (routine.Current as WaitForSeconds)?.seconds ?? 0 });
		}
		public void StopCoroutine (IEnumerator routine) { pending.RemoveAll (p => p.routine == routine); }
		// Only coroutines started by name stop by name, and the scripts start none that way.
		public void StopCoroutine (string methodName) { }
		public void Invoke (string methodName, float time) { pending.Add (new Pending { owner = this, invoke = methodName, wait = time }); }

		static bool InScene (MonoBehaviour behaviour) { return GameObject.scene.Contains (behaviour.gameObject); }

		// One frame: Start once and Update on active objects of the scene, then the coroutines and
		// Invokes that were waiting before the frame, by Time.deltaTime.
		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			var due = pending.ToList ();
			foreach (var behaviour in GameObject.scene.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ()) {
				if (!InScene (behaviour) || !behaviour.gameObject.activeSelf)
					continue;
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Send ("Start");
				}
				if (InScene (behaviour))
					behaviour.Send ("Update");
			}
			foreach (var p in due) {
				if (!pending.Contains (p) || (p.wait -= Time.deltaTime) > 0)
					continue;
				pending.Remove (p);
				if (!InScene (p.owner))
					continue;
				if (p.routine == null)
					p.owner.Send (p.invoke);
				else
					p.owner.StartCoroutine (p.routine);
			}
		}
	}

	public class Transform : Component {
		List<Transform> children = new List<Transform> ();
		/// <summary>
		/// forward is a plain field set only by LookAt, so Rotate leaves it unchanged, unlike
		/// Unity, where it follows the rotation.
		/// </summary>
		public Vector3 position, eulerAngles, forward;
		public Transform GetChild (int index) { return children [index]; }
		/// <summary>
		/// Unlike Unity, the child is not removed from an old parent's list.
		/// </summary>
		public void SetParent (Transform parent) { parent.children.Add (this); }
		public void Rotate (Vector3 eulers) { eulerAngles += eulers; }
		public void LookAt (Vector3 worldPosition) {
			var d = worldPosition - position;
			forward = d * (1 / (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z));
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }
	public class Camera : Component { }
	public class AudioClip { }
	public class AudioSource : Component {
		public List<AudioClip> played = new List<AudioClip> ();
		public void PlayOneShot (AudioClip clip) { played.Add (clip); }
	}
	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public class WaitForEndOfFrame { }

	public static class Time {
		public static float timeScale = 1, deltaTime;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory, while Unity saves them to disk.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static int GetInt (string key) { return prefs.TryGetValue (key, out var value) && value is int i ? i : 0; }
		public static string GetString (string key) { return prefs.TryGetValue (key, out var value) ? value as string ?? "" : ""; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Application {
		public static string openedURL;
		public static bool quitAsked;
		public static void OpenURL (string url) { openedURL = url; }
		public static void Quit () { quitAsked = true; }
		public static void LoadLevel (string name) { SceneManagement.SceneManager.LoadScene (name); }
	}

	public enum KeyCode { Escape }
	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
	}
	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Debug { public static void Log (object message) { Console.WriteLine (message); } }

	public class AndroidJavaObject {
		// Every call made on the Java side: the object, the method and its arguments.
		public static List<(AndroidJavaObject target, string method, object[] args)> calls = new List<(AndroidJavaObject, string, object[])> ();
		public string name;
		public object[] args;
		public AndroidJavaObject (string name, params object[] args) { this.name = name; this.args = args; }
		public void Call (string method, params object[] args) { calls.Add ((this, method, args)); }
		public T Call<T> (string method, params object[] args) { Call (method, args); return default (T); }
		// A static call answers an object named after the method, holding its arguments.
		public T CallStatic<T> (string method, params object[] args) { Call (method, args); return (T)(object)new AndroidJavaObject (method, args); }
		public T GetStatic<T> (string field) { return (T)(typeof (T) == typeof (string) ? field : (object)new AndroidJavaObject (field)); }
	}
	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string name) : base (name) { }
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public string name; }
	public static class SceneManager {
		static Scene active;
		public static Scene GetActiveScene () { return active; }
		/// <summary>
		/// The objects are dropped at once, while Unity finishes a LoadScene in the next frame.
		/// </summary>
		public static void LoadScene (string sceneName) {
			active.name = sceneName;
			GameObject.scene.Clear ();
		}
		/// <summary>
		/// Loads at once, unlike Unity, which loads in the background over later frames.
		/// </summary>
		public static void LoadSceneAsync (string sceneName) { LoadScene (sceneName); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component { }
	public class Slider : Component { }
}
