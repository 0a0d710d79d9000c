// Plain stand-in for the Unity engine: the members called here, and a frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static implicit operator bool (Object o) => o != null;
		// References inside the copy point at the copy.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var map = new Dictionary<Object, Object> ();
			var prefab = original as GameObject;
			GameObject Copy (GameObject o, Transform parent) {
				var n = new GameObject (o.name) { activeSelf = o.activeSelf };
				map [o] = n;
				n.transform.parent = parent;
				n.transform.position = o.transform.position + position - prefab.transform.position;
				foreach (var c in o.components)
					map [c] = n.Add (c.Clone ());
				o.transform.children.ForEach (t => Copy (t, n.transform));
				return n;
			}
			var copy = Copy (prefab, null);
			foreach (var c in map.Values.OfType<Component> ())
				foreach (var f in c.GetType ().GetFields ())
					if (f.GetValue (c) is Object o && map.ContainsKey (o))
						f.SetValue (c, map [o]);
			copy.transform.rotation = rotation;
			return copy as T;
		}
	}

	public class GameObject : Object {
		public string name;
		public bool activeSelf = true;
		public readonly Transform transform;
		internal List<Component> components = new ();
		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}
		/// <summary>
		/// Inactive objects are found too, unlike Unity, whose GameObject.Find returns only active
		/// ones.
		/// </summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name);
		/// <summary>
		/// Awake waits for the next frame or for SetActive here, unlike Unity, which calls Awake
		/// inside AddComponent on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() => (T)Add (new T ());
		internal Component Add (Component c) {
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T GetComponentInChildren<T> () => components.OfType<T> ().Concat (transform.children.Select (t => t.GetComponentInChildren<T> ())).FirstOrDefault (c => c != null);
		/// <summary>
		/// Deactivating calls no OnDisable, unlike Unity.
		/// </summary>
		public void SetActive (bool value) {
			if (activeSelf != value && (activeSelf = value))
				components.OfType<MonoBehaviour> ().ToList ().ForEach (Engine.Wake);
		}
		public void SendMessage (string method) => components.OfType<MonoBehaviour> ().ToList ().ForEach (m => Engine.Call (m, method));
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		internal Component Clone () => (Component)MemberwiseClone ();
	}

	public class Transform : Component {
		public Transform parent;
		/// <summary>
		/// Position is world space and kept per object, so moving a parent leaves its children in
		/// place, unlike Unity.
		/// </summary>
		public Vector3 position, eulerAngles;
		public Quaternion rotation { get => new () { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
		internal List<GameObject> children => Engine.objects.Where (o => o.transform.parent == this).ToList ();
		// Turned about y only.
		public Vector3 forward => new (MathF.Sin (eulerAngles.y * MathF.PI / 180), 0, MathF.Cos (eulerAngles.y * MathF.PI / 180));
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string method, float time) => Engine.invokes.Add ((this, method, Time.time + time));
	}

	public static class Engine {
		internal static List<GameObject> objects = new ();
		internal static HashSet<MonoBehaviour> awoken = new (), started = new ();
		internal static List<(MonoBehaviour m, string method, float due)> invokes = new ();
		// Empties the engine and the save, to load the scene again.
		public static void Clear () {
			objects.Clear ();
			invokes.Clear ();
			PlayerPrefs.saved.Clear ();
		}
		public static void Run (float seconds) {
			for (int f = (int)MathF.Round (seconds * 50); f > 0; f--) {
				Time.time += Time.deltaTime = 0.02f;
				Each (m => !awoken.Contains (m), Wake);
				Each (m => started.Add (m), m => Call (m, "Start"));
				Each (m => true, m => Call (m, "Update"));
				foreach (var i in invokes.Where (i => i.due <= Time.time).ToList ()) {
					invokes.Remove (i);
					Call (i.m, i.method);
				}
				Each (m => true, m => Call (m, "LateUpdate"));
			}
		}
		static void Each (Func<MonoBehaviour, bool> which, Action<MonoBehaviour> call) =>
			objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ().Where (m => m.enabled && which (m)).ToList ().ForEach (call);
		internal static void Wake (MonoBehaviour m) {
			if (m.gameObject.activeSelf && awoken.Add (m))
				Call (m, "Awake");
			if (m.enabled && m.gameObject.activeSelf)
				Call (m, "OnEnable");
		}
		internal static void Call (MonoBehaviour m, string method) => m.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (m, null);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp (t, 0, 1);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Color {
		public float a;
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, object> saved = new ();
		public static string GetString (string key) => (string)saved.GetValueOrDefault (key, "");
		public static void SetString (string key, string value) => saved [key] = value;
		public static int GetInt (string key) => (int)saved.GetValueOrDefault (key, 0);
		public static void SetInt (string key, int value) => saved [key] = value;
		public static bool HasKey (string key) => saved.ContainsKey (key);
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogError (object message) => Log (message);
	}

	public static class Resources {
		public static Dictionary<string, Object> prefabs = new ();
		/// <summary>
		/// A missing path throws KeyNotFoundException, where Unity returns null.
		/// </summary>
		public static Object Load (string path) => prefabs [path];
	}

	public enum ForceMode { Acceleration }

	public class Rigidbody : Component {
		public bool isKinematic;
		public float mass = 1;
		public Vector3 velocity;
		// Acceleration: mass ignored, over one physics step (a frame).
		public void AddForce (Vector3 force, ForceMode mode) => velocity = velocity + force * Time.deltaTime;
	}

	public class BoxCollider : Behaviour {
		public Vector3 size, center;
	}

	public class Animator : Component {
		public string trigger;
		public void SetTrigger (string name) => trigger = name;
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Color color;
	}

	public class Text : Component {
		public string text;
	}

	public class Button : Behaviour {
	}
}
