// Stand-in for the Unity engine (UnityEngine): objects, components and scripts, with only the
// members the game's scripts call. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;
		public virtual string name { get => _name; set => _name = value; }
		internal virtual bool Dead => destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.Dead, bn = b is null || b.Dead;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned in this stub, so a component passed here fails the
			// cast. Unity also clones a component together with its object and returns the copy.
			var source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			var clone = Engine.Clone(source, null, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Remap(map);
			if (clone.activeInHierarchy) Engine.Activate(clone, true);
			return clone;
		}
		public static void Destroy(Object obj) => Engine.Destroy(obj);
		public static void Destroy(Object obj, float t) => Engine.DestroyLater(obj, t);
		public static void DontDestroyOnLoad(Object obj) => ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;
		public static Object FindObjectOfType(Type type) =>
			Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		internal Object Copy() => (Object)MemberwiseClone();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, prefab;
		internal int id;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform => (Transform)components[0];

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.Register(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Engine.Activate(this, value);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (activeInHierarchy) Engine.Wake(c);
			return c;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Matches the whole name only. Unity also accepts a path with slashes here, which this
		/// stub treats as a plain name.
		/// </summary>
		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool Dead => destroyed || gameObject.Dead;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Routine> routines = new List<Routine>();
		internal List<Invocation> invokes = new List<Invocation>();

		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));
		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Routine { body = routine };
			routines.Add(r);
			Engine.Resume(this, r);
		}
		public void StopAllCoroutines() => routines.Clear();
		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			invokes.Add(new Invocation { method = methodName, due = Engine.time + time, rate = repeatRate });
		public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);
	}

	internal class Routine { public IEnumerator body; public double due; public int frame; }
	internal class Invocation { public string method; public double due; public float rate; }

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal float angle;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// The world position here is the parent's position plus the local one. The parent's
			// rotation and scale are ignored, although Unity applies both.
			get => _parent is null ? localPosition : _parent.position + localPosition;
			set => localPosition = _parent is null ? value : value - _parent.position;
		}
		public Quaternion rotation
		{
			get => new Quaternion(0, 0, (float)Math.Sin(angle * Math.PI / 360), (float)Math.Cos(angle * Math.PI / 360));
			set => angle = (float)(Math.Atan2(value.z, value.w) * 360 / Math.PI);
		}
		/// <summary>
		/// Only the z part counts here, whereas Unity turns about all three axes.
		/// </summary>
		public void Rotate(Vector3 eulers) => angle += eulers.z;

		public Transform parent
		{
			get => _parent;
			set
			{
				var world = position;
				SetParent(value);
				position = world;
			}
		}
		internal void SetParent(Transform value)
		{
			_parent?.children.Remove(this);
			_parent = value is null || value.Dead ? null : value;
			_parent?.children.Add(this);
		}
	}
}
