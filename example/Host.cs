// The start: plays the engine's part for src/, from commands on standard input (see README).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs until ReadLine returns null at end of input; each line is one command.
/// </summary>
public class Host {
	/// <summary>
	/// Objects that have already had Start. Send("Start") skips them, so each object starts once,
	/// and any object new to the scene, such as a clone, starts on the next pass.
	/// </summary>
	static HashSet<GameObject> started = new HashSet<GameObject>();

	static void Main () {
		BuildScene();
		for (string line; (line = Console.ReadLine()) != null;) Command(line);
	}

	public static void BuildScene () {
		new GameObject("Player") { tag = "Player" };
		new GameObject("Menus").AddComponent("SetupMenus");
		new GameObject("Arcade").AddComponent("ArcadeManager");
		new GameObject("Top").AddComponent("TopTrigger");
		new GameObject("Detector").AddComponent("WhaleDetector");
		SpawnerManager spawner = (SpawnerManager)new GameObject("Spawner").AddComponent("SpawnerManager");
		spawner.mineObject = Prefab("Mine");
		spawner.blowfishObject = Prefab("Blowfish");
		spawner.whaleObject = Prefab("Whale");
		spawner.bubbleObject = Prefab("Bubble");
		spawner.birdObject = Prefab("Bird");
		((WhaleControls)spawner.whaleObject.AddComponent("WhaleControls")).gravity = new Vector3(-2, 0, 0);
		spawner.spawnMineTime = 3;
		spawner.spawnBlowfishTime = 4;
		spawner.spawnBubbleTime = 2;
		spawner.spawnDelay = 1;
		spawner.spawnWhaleDelay = 20;
	}

	// Prefabs are assets, not scene objects.
	static GameObject Prefab (string name) {
		GameObject prefab = new GameObject(name) { tag = name };
		// Out of the scene, no Send or find reaches it, but Instantiate still copies its tag,
		// scale and components into clones, which do join the scene.
		GameObject.scene.Remove(prefab);
		return prefab;
	}

	static void Send (string method) {
		// Iterates a copy so handlers may add or destroy objects. For Start, started.Add is false
		// for an object already started, which skips it.
		foreach (GameObject go in GameObject.scene.ToArray()) if (method != "Start" || started.Add(go)) go.SendMessage(method);
	}

	// 0.02 s of game time, scaled by Time.timeScale.
	public static void Step () {
		// With timeScale 1 each step adds 0.02 s; with 0, time stops and no invoke becomes due.
		Time.deltaTime = 0.02f * Time.timeScale;
		Time.time += Time.deltaTime;
		Send("Start");
		Send("FixedUpdate");
		foreach (Invocation call in MonoBehaviour.invokes.ToArray()) {
			if (call.next <= Time.time) {
				// Advancing next by rate keeps the schedule from drifting; a call fires at most
				// once per step.
				call.next += call.rate;
				call.target.gameObject.SendMessage(call.method);
			}
		}
	}

	// One command, then a GUI pass; a reloaded "Game" is built again.
	public static void Command (string line) {
		Send("Start");
		string[] word = line.Split(' ');
		// Seconds times 50 gives the step count: "run 1.5" gives 75 steps, and the cast truncates,
		// so anything under 0.02 s runs none.
		if (word[0] == "run") for (int steps = (int)(float.Parse(word[1]) * 50); steps > 0; steps--) Step();
		if (word[0] == "click") GUI.click = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0);
		if (word[0] == "enter" || word[0] == "exit") {
			GameObject other = GameObject.scene.FindLast(g => g.tag == word[2]);
			if (other != null) GameObject.scene.Find(g => g.name == word[1]).SendMessage(word[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D", new Collider2D { gameObject = other });
		}
		if (word[0] == "show") foreach (GameObject go in GameObject.scene) if (go.tag == word[1]) Console.WriteLine(go.name + " " + go.transform.position);
		if (word[0] == "score") PlayerPrefs.SetInt("highScore", int.Parse(word[1]));
		if (word[0] == "gameover") {
			SetupMenus.showButtons = false;
			SetupMenus.showRestartButtons = true;
		}
		Send("OnGUI");
		GUI.click = null;
		// LoadLevel clears the scene, so after a "Game" reload this rebuilds it; any other level
		// stays empty.
		if (GameObject.scene.Count == 0 && Application.loadedLevelName == "Game") BuildScene();
	}
}
