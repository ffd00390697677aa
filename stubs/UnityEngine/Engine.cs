// Stand-in for the Unity engine, written from this project's calls: the frame loop, scenes,
// coroutines, 2D triggers and the engine's static services. It runs the scripts as Unity would
// for the calls they make; there is no renderer and no audio device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>What the host program drives: it registers the scenes and runs frames.</summary>
	public static class Engine {
		public const float frameTime = 1f / 60f;
		/// <summary>Scenes by build index; each builds its objects in code.</summary>
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static bool loading;
		internal static int level, pending = -1, frame;
		/// <summary>Scaled seconds since the engine started.</summary>
		internal static double time;
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<(GameObject obj, double at)> destroyAt = new List<(GameObject, double)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
			public int frame;
		}

		/// <summary>Drops the scene on show and builds scene index; statics stay.</summary>
		public static void Load(int index) {
			foreach (GameObject o in objects) o.inScene = false;
			objects.Clear();
			routines.Clear();
			destroyAt.Clear();
			touching.Clear();
			level = index;
			Console.WriteLine("scene: " + scenes[index].name);
			loading = true;
			scenes[index].build();
			loading = false;
			foreach (GameObject o in objects.ToList()) {
				if (o.activeInHierarchy) Wake(o);
			}
		}

		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / frameTime) && !quit; i++) Frame();
		}

		public static void Frame() {
			frame++;
			time += Time.deltaTime;
			List<MonoBehaviour> running = Live().ToList();
			foreach (MonoBehaviour m in running.Where(m => !m.started)) {
				m.started = true;
				Call(m, "Start");
			}
			Physics();
			foreach (MonoBehaviour m in running) {
				if (m.enabled && m.gameObject.activeInHierarchy) Call(m, "Update");
			}
			foreach (Routine r in routines.ToList()) {
				if (r.frame < frame && time + 1e-6 >= r.wake && routines.Contains(r)) Advance(r);
			}
			foreach (var d in destroyAt.Where(d => d.at <= time + 1e-6).ToList()) {
				destroyAt.Remove(d);
				Deactivate(d.obj);
				foreach (GameObject o in objects.Where(o => o == d.obj || IsBelow(o, d.obj)).ToList()) {
					o.inScene = false;
					objects.Remove(o);
				}
				d.obj.transform.parent = null;
			}
			if (pending >= 0) {
				int next = pending;
				pending = -1;
				Load(next);
			}
		}

		static IEnumerable<MonoBehaviour> Live() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(m => m.enabled);

		static bool IsBelow(GameObject o, GameObject top) {
			for (Transform t = o.transform.parent; t != null; t = t.parent) {
				if (t.gameObject == top) return true;
			}
			return false;
		}

		/// <summary>Awake once, then OnEnable each time the behaviour comes to life.</summary>
		internal static void Wake(GameObject o) {
			foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList()) Wake(m);
		}

		internal static void Wake(MonoBehaviour m) {
			if (!m.awoken) {
				m.awoken = true;
				Call(m, "Awake");
			}
			if (m.enabled && !m.live && m.gameObject.activeInHierarchy) {
				m.live = true;
				Call(m, "OnEnable");
			}
		}

		internal static void Activate(GameObject o) {
			if (!o.activeInHierarchy) return;
			Wake(o);
			foreach (Transform child in o.transform.children.ToList()) Activate(child.gameObject);
		}

		/// <summary>A hidden object's behaviours stop, and so do their coroutines.</summary>
		internal static void Deactivate(GameObject o) {
			foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>()) {
				m.live = false;
				routines.RemoveAll(r => r.owner == m);
			}
			foreach (Transform child in o.transform.children) Deactivate(child.gameObject);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		/// <summary>WaitForSeconds counts scaled time; anything else waits one frame.</summary>
		static void Advance(Routine r) {
			bool more = false;
			try {
				more = r.body.MoveNext();
			} catch (Exception e) {
				Console.WriteLine("error: " + e);
			}
			if (!more) {
				routines.Remove(r);
				return;
			}
			r.wake = r.body.Current is WaitForSeconds w ? time + w.seconds : time;
			r.frame = frame;
		}

		/// <summary>Moves bodies, then sends OnTriggerEnter2D to both objects of each pair that begins to overlap.</summary>
		static void Physics() {
			foreach (Rigidbody2D body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null)) {
				body.transform.position += body.velocity * Time.deltaTime;
			}
			List<Collider2D> colliders = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			List<(Collider2D, Collider2D)> begun = new List<(Collider2D, Collider2D)>();
			foreach (Collider2D a in colliders.Where(c => c.GetComponent<Rigidbody2D>() != null)) {
				foreach (Collider2D b in colliders) {
					if (a.gameObject == b.gameObject || !Collider2D.Overlap(a, b)) continue;
					var pair = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
					if (now.Add(pair) && !touching.Contains(pair)) begun.Add(pair);
				}
			}
			touching = now;
			foreach ((Collider2D a, Collider2D b) in begun) {
				Send(a.gameObject, "OnTriggerEnter2D", b);
				Send(b.gameObject, "OnTriggerEnter2D", a);
			}
		}

		static void Send(GameObject o, string message, object argument) {
			foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList()) Call(m, message, argument);
		}

		/// <summary>Calls a script's message method if it has one; an exception is logged and play goes on.</summary>
		static void Call(MonoBehaviour m, string name, params object[] arguments) {
			Type type = m.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method)) {
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, name)] = method;
			}
			try {
				method?.Invoke(m, method.GetParameters().Length == 0 ? null : arguments);
			} catch (TargetInvocationException e) {
				Console.WriteLine("error: " + e.InnerException);
			}
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime => Engine.frameTime * timeScale;
	}

	public static class Application {
		/// <summary>The build index of the scene on show.</summary>
		public static int loadedLevel => Engine.level;
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pending = index;
		public static void LoadLevel(string name) => Engine.pending = Engine.scenes.FindIndex(s => s.name == name);
		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Screen {
		public static int width => 1920;
		public static int height => 1080;
	}

	/// <summary>The main camera is orthographic, 10 world units high and centred on 0.</summary>
	public class Camera : Behaviour {
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float unit = 10f / Screen.height;
			return new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
		}
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		/// <summary>The upper bound is exclusive.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>
	/// Saved values: a missing key reads 0. Save writes every value to the file that the
	/// PLAYERPREFS environment variable names (playerprefs.txt in the working folder by default),
	/// which is read back at the next start.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> values;
		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		static Dictionary<string, object> All {
			get {
				if (values == null) {
					values = new Dictionary<string, object>();
					if (File.Exists(path)) {
						foreach (string[] line in File.ReadAllLines(path).Select(l => l.Split('\t', 3))) {
							values[line[1]] = line[0] == "i" ? int.Parse(line[2]) : line[2];
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) => All.TryGetValue(key, out object value) && value is int i ? i : 0;
		public static void SetInt(string key, int value) => All[key] = value;
		public static void SetString(string key, string value) => All[key] = value;
		public static void DeleteAll() => All.Clear();
		public static void Save() =>
			File.WriteAllLines(path, All.Select(p => (p.Value is int ? "i" : "s") + "\t" + p.Key + "\t" + p.Value));
	}
}
