// Stand-in for the Unity engine: only what the scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z);

	public struct Quaternion { }

	public enum Color { white, red }

	public class Object {
		static readonly List<Object> made = new();
		public string name;
		public Object() { made.Add(this); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			new GameObject(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };

		// Every object made so far.
		public static T[] FindObjectsOfType<T>() => made.OfType<T>().ToArray();
	}

	public class GameObject : Object {
		public Transform transform = new();
		public bool activeSelf = true;
		public GameObject(string name) { this.name = name; }
		public void SetActive(bool value) { activeSelf = value; }
	}

	public class Transform { public Vector3 position; public Quaternion rotation; }

	public class Behaviour : Object { public bool enabled = true; }

	public record WaitForSeconds(float seconds);

	public class MonoBehaviour : Behaviour {
		// Each running coroutine, with the seconds it still waits.
		readonly Dictionary<IEnumerator, float> routines = new();
		bool started;

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				routines[routine] = (routine.Current as WaitForSeconds)?.seconds ?? 0;
			} else {
				routines.Remove(routine);
			}
		}

		// One frame of the engine's loop.
		public static void Frame(float deltaTime, MonoBehaviour behaviour) {
			Application.Load();
			// A coroutine started during this frame does not count it.
			var running = behaviour.routines.Keys.ToList();
			if (!behaviour.started) {
				behaviour.started = true;
				behaviour.Call("Start");
			}
			behaviour.Call("Update");
			foreach (var routine in running) {
				if ((behaviour.routines[routine] -= deltaTime) <= 0) {
					behaviour.StartCoroutine(routine);
				}
			}
		}

		void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
		// Both ends in.
		public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.Next(1001) / 1000f;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, string> strings = new();
		public static string GetString(string key) => strings.GetValueOrDefault(key, "");
		public static void SetString(string key, string value) { strings[key] = value; }
	}

	public class AsyncOperation {
		internal int level;
		public float progress;
		public bool isDone;
	}

	public static class Application {
		// The last level loaded, -1 before any.
		public static int loadedLevel = -1;
		static AsyncOperation loading;

		public static void LoadLevel(int index) { loadedLevel = index; }

		public static AsyncOperation LoadLevelAsync(int index) => loading = new() { level = index };

		// Progress steps by 0.45 up to 0.9; on the next frame the level is loaded.
		internal static void Load() {
			if (loading?.progress < 0.9f) {
				loading.progress += 0.45f;
			} else if (loading != null) {
				loading.isDone = true;
				LoadLevel(loading.level);
				loading = null;
			}
		}
	}

	namespace UI {
		public class Text : Behaviour { public Color color; }

		public class Image : Behaviour { public float fillAmount; }
	}
}
