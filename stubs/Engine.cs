// Stand-in for the Unity engine's player loop (not Unity API): levels, frames, script messages,
// coroutines, invokes, collisions and prefabs, for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float deltaTime = 0.02f;
		internal static double time;
		internal static int frame, pendingLevel = -1;
		static int ids, builtFrom = int.MaxValue;
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
		static List<Action> later = new List<Action>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		public static void AddLevel(int index, string name, Action build) => levels[index] = (name, build);
		public static IEnumerable<GameObject> Live() => scene.ToArray().Where(g => !g.destroyed);
		public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.data;
		public static void Tilt(float x) => Input.acceleration = new Vector3(x, 0, 0);
		public static void Network(bool on) => Application.internetReachability = on ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		internal static void NextFrame(Action action) => later.Add(action);

		/// <summary>Clears the scene, kept objects included, and the clock.</summary>
		public static void Reset()
		{
			foreach (var g in Live()) Destroy(g);
			contacts.Clear(); doomed.Clear(); later.Clear();
			time = 0; frame = 0; pendingLevel = -1;
			Tilt(0); Network(true); SetScreen(320, 568);
		}

		/// <summary>Takes the object and its children out of the level, as a prefab to instantiate.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (var g in Tree(root)) { g.prefab = true; scene.Remove(g); }
			return root;
		}

		public static void LoadLevel(int index)
		{
			pendingLevel = -1;
			foreach (var g in Live().Where(g => g.transform.parent is null && !g.kept)) Destroy(g);
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].name;
			builtFrom = ids + 1;
			levels[index].build();
			int from = builtFrom;
			builtFrom = int.MaxValue;
			foreach (var g in Live().Where(g => g.id >= from && g.activeInHierarchy))
				foreach (var c in Scripts(g)) if (!g.destroyed) Wake(c);
			foreach (var g in Live().Where(g => g.activeInHierarchy))
				foreach (var c in Scripts(g)) if (c.awoken) Send(c, "OnLevelWasLoaded", index);
		}

		/// <summary>One frame of 0.02 seconds.</summary>
		public static void Step()
		{
			frame++;
			time += deltaTime;
			foreach (var c in Running()) if (!c.started && c.awoken) { c.started = true; Send(c, "Start", null); }
			var now = later; later = new List<Action>();
			foreach (var a in now) a();
			// FixedUpdate runs exactly once per step here, whereas Unity runs it zero or several
			// times a frame to keep pace with its fixed timestep.
			foreach (var c in Running()) Send(c, "FixedUpdate", null);
			// Bodies move only by velocity times 0.02, with no gravity and no collision response,
			// unlike Unity, where a dynamic Rigidbody2D falls under gravity by default.
			foreach (var r in Live().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(r => r != null))
				r.position = new Vector2(r.position.x + r.velocity.x * deltaTime, r.position.y + r.velocity.y * deltaTime);
			foreach (var (a, b) in contacts.ToArray()) Touch(a, b, "OnCollisionStay2D");
			foreach (var c in Running()) Send(c, "Update", null);
			foreach (var c in Live().SelectMany(Scripts))
			{
				foreach (var i in c.invokes.ToArray().Where(i => i.due <= time + 1e-6))
				{
					if (i.rate > 0) i.due += i.rate; else c.invokes.Remove(i);
					if (!c.Dead) Call(c, i.method, null);
				}
				if (c.gameObject.activeInHierarchy)
					foreach (var r in c.routines.ToArray().Where(r => c.routines.Contains(r) && r.frame < frame && r.due <= time + 1e-6)) Resume(c, r);
			}
			foreach (var d in doomed.ToArray().Where(d => d.due <= time + 1e-6)) { doomed.Remove(d); Destroy(d.obj); }
			if (pendingLevel >= 0) LoadLevel(pendingLevel);
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / deltaTime); n > 0; n--) Step();
		}

		/// <summary>A 2D collision begins between a and b; it stays until Part.</summary>
		public static void Hit(GameObject a, GameObject b)
		{
			contacts.Add((a, b));
			Touch(a, b, "OnCollisionEnter2D");
		}
		public static void Part(GameObject a, GameObject b)
		{
			contacts.RemoveAll(p => ReferenceEquals(p.a, a) && ReferenceEquals(p.b, b) || ReferenceEquals(p.a, b) && ReferenceEquals(p.b, a));
			Touch(a, b, "OnCollisionExit2D");
		}
		static void Touch(GameObject a, GameObject b, string message)
		{
			if (a.Dead || b.Dead) return;
			Send(a, message, new Collision2D { gameObject = b });
			Send(b, message, new Collision2D { gameObject = a });
		}

		/// <summary>Sends a message to every script on the object, with its argument where the method takes one.</summary>
		public static void Send(GameObject go, string message, object arg)
		{
			if (go.activeInHierarchy)
				foreach (var c in Scripts(go)) Send(c, message, arg);
		}
		static void Send(MonoBehaviour c, string message, object arg)
		{
			if (!c.Dead) Call(c, message, arg);
		}

		internal static object Call(MonoBehaviour c, string name, object arg)
		{
			var type = c.GetType();
			if (!methods.TryGetValue((type, name), out var found))
				methods[(type, name)] = found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
			var method = found.FirstOrDefault(m => m.GetParameters().Length == (arg == null ? 0 : 1)) ?? found.FirstOrDefault();
			if (method == null) return null;
			var ps = method.GetParameters();
			try
			{
				if (ps.Length == 0) return method.Invoke(c, null);
				var t = ps[0].ParameterType;
				// A string argument is turned into an int, or through a name lookup into a
				// Transform, a conversion Unity's SendMessage does not make.
				if (arg is string s && t == typeof(int)) arg = int.Parse(s);
				else if (arg is string n && t == typeof(Transform)) arg = Find(n)?.transform;
				return method.Invoke(c, new[] { arg });
			}
			catch (Exception e)
			{
				Debug.Log($"[Error] {type.Name}.{name}: {(e.InnerException ?? e).Message}");
				return null;
			}
		}

		internal static void Resume(MonoBehaviour c, Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Debug.Log($"[Error] {c.GetType().Name} coroutine: {e.Message}"); more = false; }
			if (!more) { c.routines.Remove(r); return; }
			r.frame = frame;
			r.due = r.body.Current is WaitForSeconds w ? time + w.seconds : 0;
		}

		/// <summary>The first live object of that name, active or not; "parent/child" names a child.</summary>
		public static GameObject Find(string name)
		{
			// Inactive objects are found too, unlike Unity's GameObject.Find, which returns only
			// active ones.
			int slash = name.LastIndexOf('/');
			return slash < 0 ? Live().FirstOrDefault(g => g.name == name)
				: Live().FirstOrDefault(g => g.name == name.Substring(slash + 1) && g.transform.parent?.name == name.Substring(0, slash));
		}

		internal static void Register(GameObject g)
		{
			g.id = ++ids;
			scene.Add(g);
		}

		static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.transform.children.ToArray().SelectMany(t => Tree(t.gameObject)));
		static IEnumerable<MonoBehaviour> Scripts(GameObject g) => g.components.OfType<MonoBehaviour>().ToArray();
		static IEnumerable<MonoBehaviour> Running() => Live().Where(g => g.activeInHierarchy).SelectMany(Scripts).Where(c => c.enabled);

		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour m) || c.gameObject.prefab || c.gameObject.id >= builtFrom || c.Dead) return;
			if (!m.awoken) { m.awoken = true; Send(m, "Awake", null); }
			if (m.enabled) Send(m, "OnEnable", null);
		}

		internal static void Activate(GameObject g, bool on)
		{
			if (g.prefab || g.id >= builtFrom) return;
			foreach (var c in Scripts(g)) if (on) Wake(c); else if (c.awoken && c.enabled) Send(c, "OnDisable", null);
			foreach (var t in g.transform.children.ToArray()) if (t.gameObject.activeSelf) Activate(t.gameObject, on);
		}

		internal static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); return; }
			var root = (GameObject)obj;
			// Destruction takes effect at once here, while Unity's Object.Destroy defers it until
			// after the current frame's update loop.
			foreach (var g in Tree(root).Reverse())
			{
				if (g.activeInHierarchy)
					foreach (var m in Scripts(g).Where(m => m.awoken)) { if (m.enabled) Send(m, "OnDisable", null); Send(m, "OnDestroy", null); }
				g.destroyed = true;
				scene.Remove(g);
			}
			root.transform.SetParent(null);
			contacts.RemoveAll(p => p.a.destroyed || p.b.destroyed);
		}

		internal static void DestroyLater(Object obj, float t) => doomed.Add((obj, time + t));

		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag };
			if (!source.activeSelf) g.SetActive(false);
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.SetParent(parent);
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localScale = source.transform.localScale;
			g.transform.angle = source.transform.angle;
			foreach (var c in source.components.Skip(1))
			{
				var copy = (Component)c.Copy();
				copy.gameObject = g;
				if (copy is MonoBehaviour m)
				{
					m.awoken = m.started = false;
					m.routines = new List<Routine>();
					m.invokes = new List<Invocation>();
				}
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (var t in source.transform.children.ToArray()) Clone(t.gameObject, g.transform, map);
			return g;
		}

		/// <summary>Points the clones' references to parts of the original hierarchy at the clone's parts.</summary>
		internal static void Remap(Dictionary<Object, Object> map)
		{
			foreach (var c in map.Values.OfType<MonoBehaviour>())
				for (var t = c.GetType(); t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var to)) f.SetValue(c, to);
		}
	}
}
