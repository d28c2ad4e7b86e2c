using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The example's levels, stepped at a fixed 1/60 s. Engine state is static, so the tests stay in one
// class and run one at a time.
public class SceneTests {

	/// <summary>
	/// Holds every line Engine.Print writes, since Start redirects the console here.
	/// </summary>
	StringWriter log;
	/// <summary>
	/// Time.time of the frame on which level 1 was built; Events measures from here.
	/// </summary>
	float loaded;

	void Start(RuntimePlatform platform = RuntimePlatform.Android) {
		log = new StringWriter();
		Console.SetOut(log);
		Engine.Start(platform, Program.StartPage, Program.Scene);
	}

	bool Step(params KeyCode[] keys) {
		return Engine.Frame(1 / 60f, keys);
	}

	// Runs level 1 for so many seconds, with these settings saved as 1.
	void Scene(float seconds, params string[] saved) {
		Start();
		// Saved after Engine.Start, which clears saved settings, and before the first frame, so
		// level 1's scripts read them.
		foreach (var key in saved) PlayerPrefs.SetInt(key, 1);
		// loaded is taken before each step, so when a step swaps in level 1 at its start, loaded
		// is that frame's time. With seconds 0, only this loading frame of level 1 runs.
		while (Application.loadedLevel == 0) {
			loaded = Time.time;
			Step();
		}
		while (Time.time < loaded + seconds) Step();
	}

	// What the object did, as "seconds since level 1 was loaded" and the printed event.
	string[] Events(string name) {
		return log.ToString().Split('\n').Where(line => line.Contains(" " + name + ": ")).Select(line => {
			var at = line.IndexOf(' ');
			// For "0.000 Tiger: cross-fades Eat", at is 5 and the cut starts at 12, giving "0.00
			// cross-fades Eat".
			return (float.Parse(line.Substring(0, at)) - loaded).ToString("0.00") + line.Substring(at + name.Length + 2);
		}).ToArray();
	}

	static GameObject Find(string name) {
		// Single throws unless exactly one object of the level has this name.
		return Engine.Objects.Single(o => o.name == name);
	}

	[Fact]
	public void StartPageDrawsItsLabelThenLoadsTheSceneAfterTheWait() {
		Start();
		Step();
		// The first printed line is "level 0 loaded", so the second must be the start page's
		// label, drawn on its first frame.
		Assert.Matches("^0.000 screen: \" .+\"$", log.ToString().Split('\n')[1]);
		while (Time.time < 0.19f) Step();
		Assert.Equal(0, Application.loadedLevel);
		while (Time.time < 0.24f) Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EscapeAndMenuQuitInBothLevelsOnAndroidOnly() {
		foreach (var key in new[] { KeyCode.Escape, KeyCode.Menu }) {
			Start();
			Assert.False(Step(key));
			// Scene calls Start again, which resets quit, so the same key can be tried on level
			// 1's loading frame.
			Scene(0);
			Assert.False(Step(key));
			Start(RuntimePlatform.LinuxPlayer);
			Assert.True(Step(key));
			while (Application.loadedLevel == 0) Step();
			Assert.True(Step(key));
		}
	}

	[Fact]
	public void LeavingTheAppQuits() {
		Start(RuntimePlatform.LinuxPlayer);
		Assert.True(Step());
		// Leaving must have quit here, so the next Frame returns false before running anything.
		Engine.Pause();
		Assert.False(Step());
	}

	[Fact]
	public void EachKeyShowsTheNextWaterOnly() {
		Scene(0);
		Step(KeyCode.Space);
		Assert.Equal(new[] { false, true, false }, new[] { "Water 1", "Water 2", "Water 3" }.Select(name => Find(name).active));
		Step(KeyCode.Space);
		Step(KeyCode.Space);
		Assert.Equal(new[] { true, false, false }, new[] { "Water 1", "Water 2", "Water 3" }.Select(name => Find(name).active));
	}

	[Fact]
	public void WaterScrollsBackAfterPingPongTurns() {
		Scene(150);
		// Read before Step, because that frame's Update sees Time.time before the clock moves on.
		var time = Time.time;
		Step();
		var material = Find("Water 1").GetComponent<Renderer>().material;
		// 0.7 t is past 100, so PingPong has come back down to 200 - 0.7 t.
		Assert.Equal((200 - 0.7f * time) * 0.15f, material.mainTextureOffset.x, 0.001f);
		Assert.Equal((200 - 0.7f * time) * 0.15f, material.mainTextureOffset.y, 0.001f);
		Assert.Equal(3f, material.mainTextureScale.x);
		Assert.Equal(3f, material.mainTextureScale.y);
		Assert.Equal(0.5f, material.color.a);
	}

	[Fact]
	public void GroundStartsAtZeroAndGrowsEachFrame() {
		Scene(0);
		var material = Find("Ground").GetComponent<Renderer>().material;
		Assert.Equal(0f, material.mainTextureOffset.y);
		// Ten frames take the offset from 0 to 0.52, so each frame adds 0.052.
		for (var frame = 0; frame < 10; frame++) Step();
		Assert.Equal(0.52f, material.mainTextureOffset.y, 0.0001f);
	}

	[Fact]
	public void EaglesStartAfterTheirDelaysThenPlayTheirCycles() {
		Scene(37);
		Eagle("Eagle 1", "0.50", "Flap Glide Flap Flap Glide Glide Flap Flap Flap Flap Glide Flap Flap");
		// Its loop waits 0.2 s more at the top of each cycle.
		Eagle("Eagle 2", "0.40", "Glide Flap Flap Glide Glide Flap Flap Glide Flap Flap Flap Flap Flap Flap");
		Eagle("Eagle 3", "1.50", "Glide Flap Flap Flap Glide Flap Glide Flap Flap Glide Flap Glide Glide Flap Flap Glide Flap");
	}

	void Eagle(string name, string first, string cycle) {
		var events = Events(name);
		Assert.StartsWith(first + " cross-fades ", events[0]);
		// Joins the last word of each event, the clip name, and requires the whole cycle then its
		// first clip again, so the cycle has restarted.
		Assert.StartsWith(cycle + " " + cycle.Split(' ')[0], string.Join(" ", events.Select(e => e.Split(' ').Last())));
	}

	[Fact]
	public void TigerHowlsOneSecondBeforeEatEnds() {
		Scene(2.5f);
		Assert.Equal(new[] { "0.00 cross-fades Eat", "1.00 cross-fades Howl", "2.00 cross-fades Eat" }, Events("Tiger"));
	}

	[Fact]
	public void LionSoundsOneSecondIntoHowl() {
		Scene(5.5f, "Lion");
		Assert.Equal(new[] {
			"0.00 cross-fades Idle", "1.00 cross-fades Howl", "2.00 sound plays at volume 1",
			"3.00 cross-fades Idle", "4.00 cross-fades Eat", "5.00 cross-fades Idle"
		}, Events("Lion"));
	}

	[Fact]
	public void GorillaSoundsAtTheTopOfEachCycle() {
		Scene(10.5f, "Gorilla");
		Assert.Equal(new[] {
			"0.00 sound plays at volume 1", "0.00 cross-fades Idle", "1.00 cross-fades Pounds his own chest_Start",
			"2.80 cross-fades Pounds his own chest_Loop", "4.60 cross-fades Pounds his own chest_End",
			"6.40 cross-fades Howl", "8.20 cross-fades Idle", "10.00 sound plays at volume 1", "10.00 cross-fades Idle"
		}, Events("Gorilla"));
	}

	[Fact]
	public void DolphinSoundRestartsOncePerJump() {
		Scene(4.5f, "Dolphin");
		Assert.Equal(new[] { "0.00 sound plays at volume 1", "2.00 sound plays at volume 1", "4.00 sound plays at volume 1" }, Events("Dolphin"));
	}

	[Fact]
	public void SoundIsOnOnlyWithItsSettingSavedAsOne() {
		Scene(0, "Dolphin", "Lion");
		Assert.Equal(new[] { 1f, 0f, 1f }, new[] { "Dolphin", "Gorilla", "Lion" }.Select(name => Find(name).GetComponent<AudioSource>().volume));
		// Start clears saved settings, so Dolphin and Lion from the first run do not carry over.
		Scene(0, "Gorilla");
		Assert.Equal(new[] { 0f, 1f, 0f }, new[] { "Dolphin", "Gorilla", "Lion" }.Select(name => Find(name).GetComponent<AudioSource>().volume));
	}
}
