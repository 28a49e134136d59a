// Plays the Unity engine's part: the scenes, the clicks and the frames.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives a level-select menu and a spawning level from the command line, stepping each with
/// MonoBehaviour.Frame at 0.1 seconds per frame. Each argument either sets a PlayerPrefs key, when
/// written as key=value, or names a public Selection_Level method to click. Three frames follow
/// each argument, printing the label colors, the bar and the loaded level. If level 1 ends up
/// loaded, the level runs 600 frames and its clones are listed.
/// </summary>
public static class Program {
	// The level-select scene, after its first frame.
	public static Selection_Level LevelSelect() {
		var menu = new Selection_Level {
			L2Img = new(), L3Img = new(), L4Img = new(), L5Img = new(), L6Img = new(),
			loading_Bar = new(), LoadingBarBg = new("LoadingBarBg")
		};
		MonoBehaviour.Frame(0.1f, menu);
		return menu;
	}

	public static InsantiateAI Level() => new() {
		DeadCount = 3,
		enemies = new GameObject[] { new("Zombie"), new("Runner") },
		points = new[] { Point(0, 10), Point(10, 0), Point(-10, 0) }
	};

	static GameObject Point(float x, float z) => new("SpawnPoint") { transform = { position = new Vector3(x, 0, z) } };

	/// <summary>
	/// Only parameterless public methods can be clicked, and a name that matches no public method
	/// fails at Invoke.
	/// </summary>
	public static void Click(Selection_Level menu, string button) => typeof(Selection_Level).GetMethod(button).Invoke(menu, null);

	public static GameObject[] Spawned() => UnityEngine.Object.FindObjectsOfType<GameObject>().Where(enemy => enemy.name.EndsWith("(Clone)")).ToArray();

	static void Main(string[] args) {
		var menu = LevelSelect();
		foreach (var arg in args) {
			// An argument with no '=' or with more than one '=' splits into other than two parts,
			// so it is clicked rather than stored.
			var pair = arg.Split('=');
			if (pair.Length == 2) {
				PlayerPrefs.SetString(pair[0], pair[1]);
			} else {
				Click(menu, arg);
			}
			for (int frame = 0; frame < 3; frame++) {
				MonoBehaviour.Frame(0.1f, menu);
				Console.WriteLine($"{arg}: L2-L6 {menu.L2Img.color} {menu.L3Img.color} {menu.L4Img.color} {menu.L5Img.color} {menu.L6Img.color}, "
					+ $"bar {(menu.LoadingBarBg.activeSelf ? "shown" : "hidden")} {menu.loading_Bar.fillAmount}, level {Application.loadedLevel}");
			}
		}
		if (Application.loadedLevel == 1) {
			var level = Level();
			for (int frame = 0; frame < 600; frame++) {
				MonoBehaviour.Frame(0.1f, level);
			}
			foreach (var enemy in Spawned()) {
				Console.WriteLine($"{enemy.name} at {enemy.transform.position}");
			}
			Console.WriteLine($"TotalZombie {level.TotalZombie}");
		}
	}
}
