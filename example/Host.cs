// The host's part in place of Unity's scenes: builds each level's objects in code and turns input lines into frames.
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each level in code and drives frames through the stubs' static fields, which Program and
/// the tests share. Start must run before Step.
/// </summary>
public static class Host {
	public static string Start () {
		GameObject.all.Clear();
		Input.axes.Clear();
		Input.held.Clear();
		Application.levels.Clear();
		Application.levels.Add(new("menu", Menu));
		// Level index i is named "stage" + i, so LoadLevel("stage2") and LoadLevel(2) reach the
		// same entry. With a MaxStage of 2 the list would be menu, stage1, stage2.
		for (int i = 1; i <= player.MaxStage; i++) Application.levels.Add(new("stage" + i, Stage));
		// LoadLevel only queues index 0. The one frame that Step runs builds the menu and returns
		// its first screen.
		Application.LoadLevel(0);
		return Step("wait 1");
	}

	public static string Step (string line) {
		var words = line.Split(' ', 2);
		var arg = words.Length > 1 ? words[1] : "";
		if (words[0] == "click") GUI.click = arg;
		if (words[0] == "press") Input.down.Add(arg);
		// HashSet.Add is false for a button already held, so a repeated hold does not fire
		// GetButtonDown again.
		if (words[0] == "hold" && Input.held.Add(arg)) Input.down.Add(arg);
		if (words[0] == "release") Input.held.Remove(arg);
		var axis = arg.Split(' ');
		// The axis name is the first word and the value the last word. The value is parsed with
		// the invariant culture, so "axis Vertical -0.5" reads the same on any locale.
		if (words[0] == "axis") Input.axes[axis[0]] = float.Parse(axis[^1], CultureInfo.InvariantCulture);
		if (words[0] == "touch") Touch(arg);
		// Every command runs one frame except wait, which runs its count: wait 3 runs three frames
		// and wait 0 runs none. A press therefore lasts one frame, since Frame clears Input.down.
		for (int n = words[0] == "wait" ? int.Parse(arg) : 1; n > 0; n--) Application.Frame();
		return Show();
	}

	/// <summary>
	/// Imitates a trigger contact: each side gets OnTriggerEnter with the other's Collider. A name
	/// with no active object does nothing.
	/// </summary>
	static void Touch (string name) {
		var driver = GameObject.Find("Player");
		var other = GameObject.Find(name);
		if (other == null) return;
		driver.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
		other.SendMessage("OnTriggerEnter", driver.GetComponent<Collider>());
	}

	/// <summary>
	/// Sounds and the opened address are cleared once shown, so each appears on only one screen.
	/// </summary>
	static string Show () {
		var screen = string.Join("\n", GUI.shown);
		var driver = GameObject.Find("Player");
		if (driver != null) screen += "\ncar at " + driver.transform.position + ", turned " + driver.transform.eulerAngles.Y
			+ "\ncameras on: " + string.Join(" ", GameObject.all.Where(g => g.camera != null && g.camera.enabled).Select(g => g.name));
		if (AudioSource.played.Count > 0) screen += "\nplayed: " + string.Join(" ", AudioSource.played);
		if (Application.url != null) screen += "\nopened: " + Application.url;
		AudioSource.played.Clear();
		Application.url = null;
		return screen;
	}

	static void Menu () {
		new GameObject("GameObject").AddComponent<PfefabSaveScript>();
		var menu = new GameObject("menu");
		menu.AddComponent<mainmenu>();
		menu.AddComponent<NewBehaviourScript>();
	}

	static void Stage () {
		var cameras = "ABCDE".Select(c => new GameObject("camera" + c)).ToArray();
		foreach (var c in cameras) c.AddComponent<Camera>();
		var driver = Touchable("Player", "Player");
		driver.AddComponent<AudioSource>();
		driver.AddComponent<atack>().coinSE = new AudioClip { name = "coinSE" };
		var p = driver.AddComponent<player>();
		p.joken = 2;
		p.cameraA = cameras[0];
		p.cameraB = cameras[1];
		p.cameraC = cameras[2];
		p.cameraD = cameras[3];
		p.cameraE = cameras[4];
		driver.AddComponent<kurakusyon>();
		for (int i = 0; i < 2; i++) {
			var marker = Touchable("mejirushi" + i, "goal");
			marker.AddComponent<mejirushi>().mejirushiNo = i;
			marker.AddComponent<goal>();
			new GameObject("Cube").transform.parent = marker.transform;
		}
		Touchable("coin1", "coin").AddComponent<coin>();
		Touchable("coin2", "coin").AddComponent<coin>();
		Touchable("teki", "teki");
		Touchable("car", "Untagged").AddComponent<car>();
		Sounding("fanfare").AddComponent<fanfare>();
		Sounding("SE1").AddComponent<SE1>();
		// Animation goes on first, so it already exists when AnimationSpeed's Awake runs inside
		// AddComponent.
		new GameObject("worker").AddComponent<Animation>().gameObject.AddComponent<AnimationSpeed>();
	}

	static GameObject Touchable (string name, string tag) {
		var g = new GameObject(name) { tag = tag };
		g.AddComponent<Collider>();
		return g;
	}

	static GameObject Sounding (string name) {
		var g = new GameObject(name);
		g.AddComponent<AudioSource>();
		return g;
	}
}
