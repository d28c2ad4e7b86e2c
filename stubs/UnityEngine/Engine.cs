// Stand-in for the Unity engine: the frame loop that runs the loaded level's scripts, started and
// stepped by the host. It draws and plays nothing; it prints, one line each, what a player would
// see and hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		// The objects of the loaded level, shown or hidden.
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<string> labels = new List<string>();
		internal static KeyCode[] keys = new KeyCode[0];
		internal static int pending;
		internal static bool quit;
		static readonly List<Routine> routines = new List<Routine>();
		static Action[] levels;
		static double now;
		static int frame, second;
		static string screen;

		class Routine {
			public IEnumerator body;
			public int frame;
			public double until;
			public bool endOfFrame;
		}

		// Starts afresh on this platform, with the code that builds each level; level 0 is built at
		// the first frame, so saved settings set before that are read by its scripts.
		public static void Start(RuntimePlatform platform, params Action[] levels) {
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Engine.levels = levels;
			Application.platform = platform;
			PlayerPrefs.saved.Clear();
			Application.loadedLevel = pending = 0;
			quit = false;
			now = frame = 0;
			second = -1;
			screen = "";
			Time.time = 0;
		}

		// Runs one frame with these keys down, then moves the clock on by step; false once the app
		// has quit.
		public static bool Frame(float step, params KeyCode[] down) {
			if (quit) return false;
			if (pending >= 0) {
				Objects.Clear();
				routines.Clear();
				Application.loadedLevel = pending;
				pending = -1;
				levels[Application.loadedLevel]();
				Print("level " + Application.loadedLevel + " loaded");
			}
			keys = down;
			foreach (var script in Scripts()) {
				if (script.started) continue;
				script.started = true;
				Call(script, "OnApplicationPause", false);
				var start = Call(script, "Start") as IEnumerator;
				if (start != null) Run(start);
			}
			foreach (var script in Scripts()) if (script.started) Call(script, "Update");
			foreach (var routine in routines.ToArray())
				if (!routine.endOfFrame && routine.frame < frame && now >= routine.until) Resume(routine);
			labels.Clear();
			foreach (var script in Scripts()) if (script.started) Call(script, "OnGUI");
			var shown = string.Join(", ", labels.Select(label => "\"" + label + "\""));
			if (shown != screen) Print("screen: " + ((screen = shown) == "" ? "nothing" : shown));
			foreach (var routine in routines.ToArray()) if (routine.endOfFrame) Resume(routine);
			if ((int)now != second) {
				second = (int)now;
				foreach (var shownObject in Objects.Where(o => o.active && o.GetComponent<Renderer>() != null)) {
					var material = shownObject.GetComponent<Renderer>().material;
					Print(shownObject.name + ": texture offset " + material.mainTextureOffset + ", scale "
						+ material.mainTextureScale + ", alpha " + material.color.a);
				}
			}
			frame++;
			now += step;
			Time.time = (float)now;
			return !quit;
		}

		// Leaving the app: every script of the level hears that it pauses, as each heard at its start
		// that it did not.
		public static void Pause() {
			foreach (var script in Scripts()) Call(script, "OnApplicationPause", true);
		}

		internal static void Run(IEnumerator body) {
			var routine = new Routine { body = body };
			routines.Add(routine);
			Resume(routine);
		}

		// Runs the routine up to its next yield; a wait of 0 or less resumes at the next frame.
		static void Resume(Routine routine) {
			if (!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.until = now + (wait == null ? 0 : wait.seconds);
			routine.endOfFrame = routine.body.Current is WaitForEndOfFrame;
			routine.frame = frame;
		}

		// The scripts of shown objects, an object hidden on the way being passed over.
		static IEnumerable<MonoBehaviour> Scripts() {
			return Objects.ToArray().Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		// Unity finds a script's methods by name, and passes the arguments to those that take them.
		static object Call(MonoBehaviour script, string name, params object[] arguments) {
			var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(script, method.GetParameters().Length == 0 ? null : arguments);
		}

		internal static void Print(string line) {
			Console.WriteLine(Time.time.ToString("0.000") + " " + line);
		}
	}
}
