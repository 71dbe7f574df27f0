// Stand-in for the Unity engine (4.x): UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour.
// Plain code that does the engine's part here: objects, components, Find, Destroy, Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model with plain lists: a GameObject registers in Engine.objects
	/// when built, its components sit in a list whose first entry is the Transform, and cloning and
	/// destruction go through Engine.
	/// </summary>
	public class Object
	{
		static int nextID;
		internal readonly int id = ++nextID;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject || original is Component) return Engine.Clone(original, null, null);
			// Any other kind of Object comes back as the same instance in this stub, whereas
			// Unity's Instantiate returns a new copy of assets such as materials.
			return original;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return Engine.Clone(original, position, rotation);
		}

		public static void Destroy(Object obj) { if (!IsNull(obj)) Engine.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go != null) go.transform.root.gameObject.persistent = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool asset, persistent, selfActive = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			Transform t = new Transform();
			t.go = this;
			components.Add(t);
			if (!asset) Engine.objects.Add(this);
		}

		public Transform transform { get { return components[0] as Transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool live { get { return !destroyed && !asset; } }

		public void SetActive(bool value)
		{
			selfActive = value;
			if (value && live) Engine.AwakeTree(this);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type && !c.destroyed) return c;
			return null;
		}

		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy && !asset) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform.children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour mb && live && activeInHierarchy) Engine.Wake(mb);
			return c;
		}
		public Component AddComponent(string className) { return AddComponent(Engine.FindComponentType(className)); }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects) if (go.name == name && go.live && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects) if (go.tag == tag && go.live && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.objects) if (go.tag == tag && go.live && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}

		public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }
		public Rigidbody rigidbody { get { return GetComponent(typeof(Rigidbody)) as Rigidbody; } }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }
		public AudioSource audio { get { return GetComponent(typeof(AudioSource)) as AudioSource; } }
		public Camera camera { get { return GetComponent(typeof(Camera)) as Camera; } }
		public Animation animation { get { return GetComponent(typeof(Animation)) as Animation; } }
		public GUITexture guiTexture { get { return GetComponent(typeof(GUITexture)) as GUITexture; } }
		public ParticleSystem particleSystem { get { return GetComponent(typeof(ParticleSystem)) as ParticleSystem; } }
		public ParticleEmitter particleEmitter { get { return GetComponent(typeof(ParticleEmitter)) as ParticleEmitter; } }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public Component GetComponentInChildren(Type type) { return go.GetComponentInChildren(type); }

		public Renderer renderer { get { return go.renderer; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Collider collider { get { return go.collider; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }
		public Animation animation { get { return go.animation; } }
		public GUITexture guiTexture { get { return go.guiTexture; } }
		public ParticleSystem particleSystem { get { return go.particleSystem; } }
		public ParticleEmitter particleEmitter { get { return go.particleEmitter; } }

		// Engine components copy their state into a clone; scripts are rebuilt from their public fields.
		internal virtual Component CloneFor(GameObject target)
		{
			Component c = (Component)MemberwiseClone();
			c.go = target;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal int guiDepth;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine(routine);
			co.Step();
			if (!co.done) coroutines.Add(co);
			return co;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		internal override Component CloneFor(GameObject target)
		{
			MonoBehaviour c = (MonoBehaviour)Activator.CreateInstance(GetType(), true);
			c.go = target;
			c.enabled = enabled;
			// Only public, non-readonly fields declared below MonoBehaviour are copied, by plain
			// assignment, so arrays are shared; Unity also copies private fields marked
			// SerializeField and gives the clone its own arrays.
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly) f.SetValue(c, f.GetValue(this));
			return c;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;

		internal Coroutine(IEnumerator routine) { stack.Push(routine); }

		bool Waiting()
		{
			object wait = stack.Peek().Current;
			if (wait is WaitForSeconds w) return Time.time < w.until;
			if (wait is AsyncOperation op) return !op.isDone;
			if (wait is Coroutine c) return !c.done;
			return false;
		}

		// Runs until the next yield that waits; a yielded IEnumerator runs as a nested coroutine.
		internal void Step()
		{
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				if (top.Current is IEnumerator nested) { stack.Push(nested); continue; }
				if (top.Current is WaitForSeconds w) w.until = Time.time + w.seconds;
				return;
			}
			done = true;
		}

		internal void Resume()
		{
			if (!done && !Waiting()) Step();
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public class UnityException : Exception
	{
		public UnityException() { }
		public UnityException(string message) : base(message) { }
	}
}
