// Stand-in for the Unity engine: only the members that the scripts in src/ call. It draws and plays
// nothing; Engine prints what a player would see and hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject {

		public string name;
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();

		// A new object belongs to the level being built.
		public GameObject(string name) {
			this.name = name;
			Engine.Objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActiveRecursively(bool state) {
			if (state != active) Engine.Print(name + (state ? ": shown" : ": hidden"));
			active = state;
		}
	}

	public class Component {

		public GameObject gameObject;
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
	}

	public class MonoBehaviour : Component {

		internal bool started;

		// Runs the routine at once up to its first yield.
		public void StartCoroutine_Auto(IEnumerator routine) {
			Engine.Run(routine);
		}
	}

	public class Animation : Component {

		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] { get { return clips[name]; } }

		// The host adds each clip by name with its length.
		public void AddClip(string name, float length) {
			clips[name] = new AnimationState { length = length };
		}

		public void CrossFade(string name, float fadeLength = 0.3f) {
			Engine.Print(gameObject.name + ": cross-fades " + name);
		}
	}

	public class AnimationState {

		public float length;
	}

	public class AudioSource : Component {

		public float volume = 1;

		public void Play() {
			Engine.Print(gameObject.name + ": sound plays at volume " + volume);
		}
	}

	public class Renderer : Component {

		public Material material = new Material();
	}

	public class Material {

		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Color color = new Color { a = 1 };
	}

	public struct Vector2 {

		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public override string ToString() {
			return "(" + x.ToString("0.###") + ", " + y.ToString("0.###") + ")";
		}
	}

	public struct Color {

		public float a;
	}

	public struct Rect {

		public Rect(float x, float y, float width, float height) {
		}
	}

	public static class Time {

		public static float time { get; internal set; }
	}

	public static class Mathf {

		// Goes from 0 up to length and back down to 0 as t grows, over and over.
		public static float PingPong(float t, float length) {
			float along = t - (float)Math.Floor(t / (2 * length)) * 2 * length;
			return length - Math.Abs(along - length);
		}
	}

	public static class GUI {

		public static void Label(Rect position, string text) {
			Engine.labels.Add(text);
		}
	}

	public enum KeyCode { Escape = 27, Space = 32, Menu = 319 }

	public static class Input {

		public static bool anyKeyDown { get { return Engine.keys.Length > 0; } }

		public static bool GetKey(KeyCode key) {
			return Engine.keys.Contains(key);
		}

		// There is no mouse.
		public static bool GetMouseButtonDown(int button) {
			return false;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {

		public static RuntimePlatform platform { get; internal set; }
		public static int loadedLevel { get; internal set; }

		// The level is swapped in at the start of the next frame.
		public static void LoadLevel(int index) {
			Engine.pending = index;
		}

		// The loop ends after this frame.
		public static void Quit() {
			if (!Engine.quit) Engine.Print("quit");
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs {

		internal static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			saved[key] = value;
		}
	}

	public class WaitForSeconds {

		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame {
	}
}
