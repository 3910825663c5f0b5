// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, coroutines) and the player loop that Unity runs: Awake when a component joins the
// scene, then each frame Start (once), Update, coroutines, LateUpdate and OnGUI, found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		// Unity's null: a destroyed object compares equal to null and is false.
		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object o) { return o is Object u ? this == u : o == null && this == null; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go)
				return go.Clone(null);
			if (original is Component c)
				return c.gameObject.Clone(null).GetComponent(c.GetType());
			// Unity can also instantiate other objects, such as a Material or a Mesh; this stub
			// throws ArgumentException for anything but a GameObject or a Component.
			throw new ArgumentException("Cannot instantiate " + original.GetType());
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		// Scene loads never happen in this stand-in, so every object already survives them.
		public static void DontDestroyOnLoad(Object target) { }

		// As in Unity, the object goes at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Scene.toDestroy.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		bool _active = true;

		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components)
				AddComponent(t);
		}

		// An asset (a prefab loaded by Resources) lies outside the scene and runs nothing.
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			AddComponent(typeof(Transform));
			if (inScene)
				Scene.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return _active; } }

		public bool activeInHierarchy
		{
			get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// An object that becomes active wakes the components that have not had Awake yet.
		public void SetActive(bool value)
		{
			// Unity also calls OnEnable and OnDisable when an object's activity changes; this stub
			// never calls either of them.
			_active = value;
			if (inScene && activeInHierarchy)
				Wake(transform);
		}

		static void Wake(Transform t)
		{
			if (!t.gameObject._active)
				return;
			foreach (Component c in t.gameObject.components.ToArray())
				Scene.Awake(c);
			foreach (Transform child in t.children.ToArray())
				Wake(child);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c._gameObject = this;
			components.Add(c);
			if (inScene && activeInHierarchy)
				Scene.Awake(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		// Active objects only, by name or by a path from a root ("a/b/c").
		public static GameObject Find(string name)
		{
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject go in Scene.objects)
			{
				if (go.destroyed || go.name != path[0] || !go.activeInHierarchy || (path.Length > 1 && go.transform.parent != null))
					continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++)
					t = t.Find(path[i]);
				if (t != null && t.gameObject.activeInHierarchy)
					return t.gameObject;
			}
			return null;
		}

		// A copy into the scene: the same components with the same field values, children copied too.
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name, false);
			copy.layer = layer;
			copy.tag = tag;
			copy._active = _active;
			copy.components.Clear();
			foreach (Component c in components)
			{
				// MemberwiseClone copies fields shallowly, so a field that points at an object
				// inside the original hierarchy still points at that original in the copy, whereas
				// Unity's Instantiate points it at the matching copied object.
				Component cc = c.Copy();
				cc._gameObject = copy;
				copy.components.Add(cc);
			}
			copy.transform.children.Clear();
			copy.transform._parent = parent;
			if (parent != null)
				parent.children.Add(copy.transform);
			foreach (Transform child in transform.children)
				child.gameObject.Clone(copy.transform);
			copy.Enter();
			return copy;
		}

		void Enter()
		{
			inScene = true;
			Scene.objects.Add(this);
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					Scene.Awake(c);
		}
	}

	public class Component : Object
	{
		internal GameObject _gameObject;
		internal bool awoken;

		public GameObject gameObject { get { return _gameObject; } }

		public Transform transform { get { return _gameObject.transform; } }

		public override string name { get { return _gameObject.name; } set { _gameObject.name = value; } }

		public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }

		public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : class { return _gameObject.GetComponent<T>(); }

		internal virtual Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.awoken = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine to its first yield now, then on from each yield as the frames go by:
		// null waits a frame, WaitForSeconds until that much game time has passed.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this, routine = routine };
			Scene.Step(co);
			if (!co.done)
				Scene.coroutines.Add(co);
			return co;
		}

		internal override Component Copy()
		{
			MonoBehaviour m = (MonoBehaviour)base.Copy();
			m.started = false;
			return m;
		}
	}

	// The scene and the player loop.
	internal static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Clear()
		{
			objects.Clear();
			coroutines.Clear();
			toDestroy.Clear();
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour m && m.enabled && !m.destroyed)
							list.Add(m);
			return list;
		}

		internal static void RunFrame()
		{
			foreach (MonoBehaviour m in Running())
				if (!m.started)
				{
					m.started = true;
					Call(m, "Start");
				}
			foreach (MonoBehaviour m in Running())
				if (m.started)
					Call(m, "Update");
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && Time.time >= co.resumeAt && co.owner != null && co.owner.gameObject.activeInHierarchy)
					Step(co);
			coroutines.RemoveAll(co => co.done || co.owner == null);
			foreach (MonoBehaviour m in Running())
				if (m.started)
					Call(m, "LateUpdate");
			// OnGUI runs once per frame here; Unity calls it once for each GUI event, so usually
			// several times per frame.
			foreach (MonoBehaviour m in Running())
				if (m.started)
					Call(m, "OnGUI");
			DestroyPending();
		}

		static void DestroyPending()
		{
			foreach (Object o in toDestroy.ToArray())
			{
				if (o is GameObject go)
					DestroyTree(go.transform);
				else if (o is Component c && !(c is Transform))
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			toDestroy.Clear();
		}

		static void DestroyTree(Transform t)
		{
			foreach (Transform child in t.children.ToArray())
				DestroyTree(child);
			if (t.parent != null)
				t.parent.children.Remove(t);
			// No OnDestroy or OnDisable runs on destruction here, unlike Unity, which calls them
			// on the object's scripts that had been active.
			t.gameObject.destroyed = true;
			foreach (Component c in t.gameObject.components)
				c.destroyed = true;
			objects.Remove(t.gameObject);
		}

		internal static void Awake(Component c)
		{
			if (c.awoken)
				return;
			c.awoken = true;
			Call(c, "Awake");
		}

		// A script's exception is logged and the loop goes on, as in Unity.
		internal static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext())
				{
					co.done = true;
					return;
				}
				// Only WaitForSeconds is told apart: a yielded Coroutine or any other value waits
				// just one frame here, whereas Unity waits for a yielded Coroutine to finish.
				WaitForSeconds w = co.routine.Current as WaitForSeconds;
				co.resumeAt = w == null ? Time.time + Host.FrameTime / 2 : Time.time + w.seconds;
			}
			catch (Exception e)
			{
				co.done = true;
				Debug.LogException(e);
			}
		}

		// A message with one argument (OnApplicationFocus) to every running script that has it.
		internal static void Send(string message, object arg)
		{
			foreach (MonoBehaviour c in Running())
			{
				MethodInfo m = null;
				for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { arg.GetType() }, null);
				try
				{
					if (m != null)
						m.Invoke(c, new[] { arg });
				}
				catch (TargetInvocationException e)
				{
					Debug.LogException(e.InnerException);
				}
			}
		}

		internal static void Call(Component c, string message)
		{
			if (!(c is MonoBehaviour))
				return;
			Type type = c.GetType();
			MethodInfo m;
			if (!methods.TryGetValue((type, message), out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, message)] = m;
			}
			if (m == null)
				return;
			try
			{
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}
	}
}
