// Stand-in for the Unity engine (not the engine): objects, components and a plain frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => o != null && !o.destroyed && !(o is Component c && c.gameObject.destroyed);

		/// <summary>
		/// Destroys at once here; Unity delays destruction until after the current frame's updates.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			if (o is GameObject g) Engine.scene.Remove(g);
		}

		/// <summary>
		/// The rotation argument is ignored here; Unity gives the copy that rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var prefab = (GameObject)original;
			var copy = new GameObject { tag = prefab.tag };
			foreach (var c in prefab.components.Skip(1)) { // all but its transform
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject() {
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag);

		/// <summary>
		/// A name no component answers does nothing here, while Unity's default SendMessage logs an
		/// error.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		// An object has no children here.
		public T GetComponentInChildren<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		List<(string name, float next, float rate)> invokes = new List<(string, float, float)>();

		public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, Time.time + time, repeatRate));

		// Unity calls its messages by name, private or public.
		internal void Call(string methodName, object value = null) {
			var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
		}

		internal void RunInvokes() {
			for (int i = 0; i < invokes.Count; i++) {
				var v = invokes[i];
				if (v.next > Time.time) continue;
				invokes[i] = (v.name, v.next + v.rate, v.rate);
				Call(v.name);
			}
		}
	}

	// The host's side: the example or a test builds the scene and steps its frames.
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();

		public static void Reset() {
			scene.Clear();
			Time.time = 0;
			Input.mouseHeld = false;
			Input.Frame();
		}

		// Start once, then FixedUpdate, Update, due invokes and OnGUI.
		public static void Frame() {
			Input.Frame();
			var all = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in all.Where(b => !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			// FixedUpdate runs exactly once per frame here; Unity runs it on its own fixed step,
			// zero or more times per frame.
			foreach (var step in new[] { "FixedUpdate", "Update", null, "OnGUI" }) {
				foreach (var b in all.Where(b => b)) {
					if (step == null) b.RunInvokes(); else b.Call(step);
				}
			}
			Time.time += Time.deltaTime;
		}
	}
}
