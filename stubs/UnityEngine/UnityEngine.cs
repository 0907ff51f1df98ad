// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's
// scripts call, and the engine's part that runs them (a scene of named objects, the frame step,
// taps, keys and raycasts, Resources). The start program is the host that drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj) { Scene.doomed.Add(obj); }
		/// <summary>Clones a prefab, with its components and their field values, into the scene.</summary>
		public static Object Instantiate (Object original) {
			GameObject from = (GameObject)original, copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.position = from.position;
			foreach (Component c in from.components) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag;
		public Vector3 position;
		internal List<Component> components = new List<Component>();
		/// <summary>A new object stands in the scene; a prefab is taken out of it by its host.</summary>
		public GameObject (string name) { this.name = name; Scene.objects.Add(this); }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public static GameObject Find (string name) { return Scene.objects.Find(o => o.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public Transform transform { get { return new Transform { gameObject = gameObject }; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Texture : Object { }

	public class GUIText : Component {
		public string text;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		/// <summary>Every clip heard, in order, for the host to show; the host empties it. A sound whose object is destroyed in the frame it starts is cut off unheard.</summary>
		public static List<AudioClip> played = new List<AudioClip>();
		internal static List<(GameObject source, AudioClip clip)> starting = new List<(GameObject source, AudioClip clip)>();
		public void Play () { starting.Add((gameObject, clip)); }
		/// <summary>Plays from an object of its own, so the sound outlives its caller.</summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { starting.Add((null, clip)); }
	}

	public class Transform : Component {
		public Vector3 position { get { return gameObject.position; } }
	}

	public class Collider : Component { }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	/// <summary>One orthographic camera: a screen point is a point of the scene.</summary>
	public class Camera {
		public static Camera main = new Camera();
		public Ray ScreenPointToRay (Vector3 position) { return new Ray { origin = position }; }
	}

	public static class Physics {
		/// <summary>Hits the first object whose collider, a unit square at its position, holds the ray's origin.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit { collider = Scene.objects.Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c != null
				&& Math.Abs(c.gameObject.position.x - ray.origin.x) < 0.5f && Math.Abs(c.gameObject.position.y - ray.origin.y) < 0.5f) };
			return hit.collider != null;
		}
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Time {
		/// <summary>Every frame is one fixed step of 0.02 s.</summary>
		public static float deltaTime = 0.02f;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static Vector3 mousePosition;
		static bool tapped, down, up;
		static KeyCode pressed, key;
		/// <summary>Host side: a tap at a point is button 0 down on the next frame and up on the one after.</summary>
		public static void Tap (Vector3 at) { mousePosition = at; tapped = true; }
		/// <summary>Host side: a key is down on the next frame.</summary>
		public static void Press (KeyCode k) { pressed = k; }
		internal static void NextFrame () {
			up = down;
			down = tapped;
			tapped = false;
			key = pressed;
			pressed = KeyCode.None;
		}
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
		public static bool GetKeyDown (KeyCode k) { return k == key; }
	}

	public static class Resources {
		/// <summary>A Texture when Resources/name.png stands beside the program, else null.</summary>
		public static Object Load (string path) {
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture { name = path } : null;
		}
	}

	/// <summary>The engine's loop: the scene's objects, and one frame step at a time.</summary>
	public static class Scene {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();

		/// <summary>One frame: each behaviour's Start once before its first update, then FixedUpdate, then Update; destroyed objects leave at the end.</summary>
		public static void Step () {
			Input.NextFrame();
			Call("FixedUpdate");
			Call("Update");
			AudioSource.played.AddRange(AudioSource.starting.Where(s => !doomed.Contains(s.source)).Select(s => s.clip));
			AudioSource.starting.Clear();
			foreach (Object o in doomed) objects.Remove(o as GameObject);
			doomed.Clear();
		}

		static void Call (string method) {
			foreach (GameObject o in objects.ToArray())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray()) {
					try {
						if (!b.started) {
							b.started = true;
							Invoke(b, "Start");
						}
						Invoke(b, method);
					} catch (TargetInvocationException e) {
						Console.Error.WriteLine(e.InnerException);
					}
				}
		}

		static void Invoke (MonoBehaviour b, string method) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, null);
		}
	}
}
