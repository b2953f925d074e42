// Stand-in for the Unity 4 engine, not Unity: the frame loop that the host drives, and the engine's
// static services, with only the members that the game's scripts, the example and the tests call.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The host's side: it registers the scene builder, loads a level and runs frames. What the player
	/// would see or hear goes to log; the GUI calls of the last frame stay in gui.
	/// </summary>
	public static class Engine {
		public static Action<int> build;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>(), gui = new List<string>();
		internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static readonly List<(GameObject target, float due)> destroys = new List<(GameObject, float)>();
		internal static int? pendingLevel;

		public static void Log(string line) => log.Add(line);

		/// <summary>Clears the scene and builds the level's one; the build itself is not logged.</summary>
		public static void Load(int level) {
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroys.Clear();
			pendingLevel = null;
			Application.loadedLevel = level;
			int logged = log.Count;
			build(level);
			log.RemoveRange(logged, log.Count - logged);
		}

		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var behaviour in Components<MonoBehaviour>().Where(b => b.enabled && !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (var behaviour in Components<MonoBehaviour>().Where(b => b.enabled)) behaviour.Call("Update");
			foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToList()) {
				invokes.Remove(invoke);
				invoke.target.Call(invoke.method);
			}
			foreach (var coroutine in coroutines.Where(c => c.due <= Time.time).ToList()) {
				coroutines.Remove(coroutine);
				Resume(coroutine.owner, coroutine.routine);
			}
			foreach (var agent in Components<NavMeshAgent>()) agent.Step();
			gui.Clear();
			foreach (var behaviour in Components<MonoBehaviour>().Where(b => b.enabled)) behaviour.Call("OnGUI");
			foreach (var destroy in destroys.Where(d => d.due <= Time.time).ToList()) {
				destroys.Remove(destroy);
				Remove(destroy.target);
			}
			if (pendingLevel is int level) {
				Log("load level " + level);
				Load(level);
			}
		}

		internal static List<T> Components<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		internal static void Resume(MonoBehaviour owner, IEnumerator routine) => Guard(owner.GetType().Name + " coroutine", () => {
			if (routine.MoveNext()) coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		});

		/// <summary>Logs an exception in a script, as Unity's console does, and lets the frame go on.</summary>
		public static void Guard(string where, Action action) {
			try {
				action();
			} catch (Exception e) {
				var cause = (e as TargetInvocationException)?.InnerException ?? e;
				Log("exception in " + where + ": " + cause.GetType().Name + ": " + cause.Message);
			}
		}

		static void Remove(GameObject target) {
			if (!objects.Remove(target)) return;
			foreach (var child in target.transform.children.ToList()) Remove(child.gameObject);
			target.transform.parent = null;
			invokes.RemoveAll(i => i.target.gameObject == target);
			coroutines.RemoveAll(c => c.owner.gameObject == target);
			Log("destroyed " + target.name);
		}
	}

	public static class Time {
		/// <summary>Scaled time: it stands still while timeScale is 0.</summary>
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen {
		public static int width, height;
	}

	public enum KeyCode { Space, Z }

	public struct Touch {
		public Vector2 position;
	}

	/// <summary>The host sets these for a frame: button 0 and keys held, touches, all bottom-left based.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseButton;
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly List<Touch> touches = new List<Touch>();

		public static bool GetMouseButton(int button) => button == 0 && mouseButton;
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool anyKeyDown => mouseButton || keys.Count > 0;
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application {
		public static int loadedLevel;
		public static RuntimePlatform platform = RuntimePlatform.Android;

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
	}

	/// <summary>Kept in memory for the run; writes are logged.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static string GetString(string key) => prefs.TryGetValue(key, out var value) && value is string text ? text : "";
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static void Save() {}

		static void Set(string key, object value) {
			prefs[key] = value;
			Engine.Log("prefs " + key + " = " + value);
		}
	}

	public static class Resources {
		/// <summary>Reads Resources/PATH.png beside the running program into a Texture of the PNG's size.</summary>
		public static Object Load(string path, Type systemTypeInstance) {
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			var png = File.ReadAllBytes(file);
			return new Texture { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
		}
	}

	public static class Debug {
		public static void Log(object message) => Engine.Log(message?.ToString());

		/// <summary>Unity draws this in the editor's scene view only, which the stand-in has not.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) {}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();
		public static float value => (float) generator.NextDouble();
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class LayerMask {
		public static int NameToLayer(string layerName) => layerName == "Default" ? 0 : layerName == "Ignore Raycast" ? 2 : -1;
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	public static class Handheld {
		static AndroidActivityIndicatorStyle indicatorStyle;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => indicatorStyle = style;
		public static void StartActivityIndicator() => Engine.Log("loading indicator " + indicatorStyle);
	}

	public class AndroidJavaClass {}
	public class AndroidJavaObject {}
}
