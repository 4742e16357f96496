// A plain stand-in for the Unity engine: its player loop, and the hooks by which a host registers the
// scenes, runs frames, holds keys and the pointer, and reads the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		// The scenes in build order: each builds its objects into the running scene.
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		// Where the pointer is down, or null while it is up.
		public static Vector2? pointer;
		// The controls drawn in the last frame.
		public static readonly List<(string name, Rect rect)> screen = new List<(string, Rect)>();
		public static bool quit { get; internal set; }

		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
		internal static int next = -1;
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static bool inGUI, pressUsed;

		// A new run: everything leaves, and scene 0 is loaded.
		public static void Boot () {
			objects.Clear();
			keys.Clear();
			screen.Clear();
			pointer = null;
			quit = false;
			Load(0);
		}

		static void Load (int index) {
			next = -1;
			objects.RemoveAll(o => !o.kept);
			Application.loadedLevelName = scenes[index].name;
			scenes[index].build();
		}

		public static void Frame () {
			foreach (var behaviour in Behaviours().Where(b => !b.started)) {
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			Run("FixedUpdate");
			Step();
			Run("Update");
			screen.Clear();
			inGUI = true;
			pressUsed = false;
			Run("OnGUI");
			inGUI = false;
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			heldBefore = new HashSet<KeyCode>(keys);
			if (next >= 0) Load(next);
		}

		static List<MonoBehaviour> Behaviours () {
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Run (string method) {
			foreach (var behaviour in Behaviours().Where(b => b.started)) Send(behaviour, method);
		}

		static void Send (MonoBehaviour behaviour, string method, params object[] args) {
			var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				found?.Invoke(behaviour, args);
			} catch (TargetInvocationException e) {
				// As in Unity, an exception ends only this call, and is logged.
				Console.Error.WriteLine($"{e.InnerException.GetType()}: {e.InnerException.Message} ({behaviour.GetType().Name}.{method})");
			}
		}

		// One physics step: velocities take the added forces (mass 1) and move their objects; colliders that
		// start to overlap, one of them with a Rigidbody, tell the behaviours of both.
		static void Step () {
			foreach (var body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null)) {
				body.velocity += body.force * Time.deltaTime;
				body.force = Vector3.zero;
				body.transform.position += body.velocity * Time.deltaTime;
			}
			var colliders = objects.Where(o => o.GetComponent<Collider>() != null).ToList();
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					GameObject a = colliders[i], b = colliders[j];
					if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null || !Overlap(a.transform, b.transform)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Touch(a, b);
					Touch(b, a);
				}
			}
			touching = now;
		}

		// A collider is a box of its object's localScale around its position.
		static bool Overlap (Transform a, Transform b) {
			return Math.Abs(a.position.x - b.position.x) * 2 < a.localScale.x + b.localScale.x
				&& Math.Abs(a.position.y - b.position.y) * 2 < a.localScale.y + b.localScale.y
				&& Math.Abs(a.position.z - b.position.z) * 2 < a.localScale.z + b.localScale.z;
		}

		static void Touch (GameObject a, GameObject b) {
			foreach (var behaviour in a.components.OfType<MonoBehaviour>().Where(m => m.started)) {
				Send(behaviour, "OnTriggerEnter", b.GetComponent<Collider>());
			}
		}

		// A control drawn in OnGUI is kept as the screen; it is true while the pointer is down inside it, and
		// the first such control of a frame uses the press up, as a click is used by one control. As in Unity,
		// a control drawn outside OnGUI throws.
		internal static bool Control (Rect r, string name) {
			if (!inGUI) throw new ArgumentException("You can only call GUI functions from inside OnGUI.");
			screen.Add((name, r));
			if (pressUsed || !(pointer is Vector2 p) || p.x < r.x || p.y < r.y || p.x >= r.x + r.width || p.y >= r.y + r.height) return false;
			return pressUsed = true;
		}
	}
}
