// Stand-in for the Unity engine (not the engine): time, input, GUI, sound, animation and a 2D body.
// GUI.Box and PlayClipAtPoint write to standard output; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Random {
		static System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time {
		public static float deltaTime => 0.02f;
		internal static float time;
	}

	// Set by the host; "up" the one frame after a release.
	public static class Input {
		public static bool mouseHeld;
		static bool wasHeld, up;

		internal static void Frame() {
			up = wasHeld && !mouseHeld;
			wasHeld = mouseHeld;
		}

		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle box = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin;
		public static void Box(Rect position, string text, GUIStyle style = null) => System.Console.WriteLine($"Box {position} {text}");
	}

	public static class Debug {
		public static void LogError(object message) => System.Console.Error.WriteLine(message);
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => System.Console.WriteLine($"Sound {clip.name}");
	}

	public class Animator : Component {
		Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetTrigger(string name) => parameters[name] = true;
		public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer { }

	// No physics: a force changes the velocity over one step and moves nothing.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public void AddForce(Vector2 force) => velocity = velocity + force * (Time.deltaTime / mass);
	}

	public class Collider2D : Component { }

	public class Collision2D {
		public GameObject gameObject;
	}
}
