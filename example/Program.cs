// The host's part: the two levels built in code (there are no scene files), the saved settings from
// the arguments, and the loop run as the Android player at about 60 frames a second, with the keys
// typed in the terminal.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program {

	public static void Main(string[] args) {
		Engine.Start(RuntimePlatform.Android, StartPage, Scene);
		foreach (var setting in args) {
			var pair = setting.Split('=');
			PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		}
		var leaving = false;
		// Ctrl+C stands for leaving the app, not for ending the process.
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; leaving = true; };
		var clock = Stopwatch.StartNew();
		var keys = new List<KeyCode>();
		while (Engine.Frame(1 / 60f, keys.ToArray())) {
			keys.Clear();
			if (leaving) {
				leaving = false;
				Engine.Pause();
			}
			Thread.Sleep(Math.Max(0, (int)(Time.time * 1000 - clock.ElapsedMilliseconds)));
			while (!Console.IsInputRedirected && Console.KeyAvailable) keys.Add(Key(Console.ReadKey(true)));
		}
	}

	// Esc is Escape and M is Menu; any other key is the key of its character.
	static KeyCode Key(ConsoleKeyInfo typed) {
		if (typed.Key == ConsoleKey.Escape) return KeyCode.Escape;
		if (typed.Key == ConsoleKey.M) return KeyCode.Menu;
		return (KeyCode)char.ToLower(typed.KeyChar);
	}

	// Level 0: the start page.
	public static void StartPage() {
		new GameObject("Start page").AddComponent<startPage>();
		new GameObject("Escape").AddComponent<AndroidEscape>();
	}

	// Level 1: the animals, the water and the ground. The art is missing: each clip is a blank
	// placeholder 2 s long, and each sound has no clip.
	public static void Scene() {
		Animal<DolphinsLoop>("Dolphin", true, "jump");
		Animal<EagleLoop1>("Eagle 1", false, "Flap", "Glide");
		Animal<EagleLoop2>("Eagle 2", false, "Flap", "Glide");
		Animal<EagleLoop3>("Eagle 3", false, "Flap", "Glide");
		Animal<GorillaLoop>("Gorilla", true, "Idle", "Pounds his own chest_Start", "Pounds his own chest_Loop", "Pounds his own chest_End", "Howl");
		Animal<LionLoop>("Lion", true, "Idle", "Howl", "Eat");
		Animal<TigerALoop>("Tiger", false, "Eat", "Howl");
		var waters = new[] { Textured<WaterMovement>("Water 1"), Textured<WaterMovement>("Water 2"), Textured<WaterMovement>("Water 3") };
		waters[1].active = waters[2].active = false;
		new GameObject("Water switch").AddComponent<ChangeWater>().waters = waters;
		Textured<goundRun>("Ground");
		new GameObject("Escape").AddComponent<AndroidEscape>();
	}

	static void Animal<T>(string name, bool sound, params string[] clips) where T : MonoBehaviour, new() {
		var animal = new GameObject(name);
		animal.AddComponent<T>();
		var animation = animal.AddComponent<Animation>();
		foreach (var clip in clips) animation.AddClip(clip, 2);
		if (sound) animal.AddComponent<AudioSource>();
	}

	static GameObject Textured<T>(string name) where T : MonoBehaviour, new() {
		var textured = new GameObject(name);
		textured.AddComponent<T>();
		textured.AddComponent<Renderer>();
		return textured;
	}
}
