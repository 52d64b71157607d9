// Stand-in for the Unity 4 engine: the scene, the frame loop, messages, coroutines, Invoke,
// Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
			public int frame;
		}

		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double time;
		internal static float delta;
		internal static int frame;
		internal static string pendingLevel;
		internal static AsyncOperation pendingLoad;

		internal static void Reset()
		{
			all.Clear(); invokes.Clear(); coroutines.Clear(); doomed.Clear(); resources.Clear();
			time = 0; delta = 0; frame = 0; pendingLevel = null; pendingLoad = null;
		}

		/// <summary>The active objects of the scene, in the order they were made.</summary>
		internal static List<GameObject> Live() => all.Where(g => g.inScene && g.activeInHierarchy).ToList();
		internal static bool Running(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;

		internal static Component Add(GameObject go, Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (go.GetComponent(need.type) == null) Add(go, need.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = go;
			// As the engine's serializer does: no null arrays, strings or GUI styles in a new script.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(c) == null)
				{
					if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType == typeof(string)) f.SetValue(c, "");
					else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
				}
			go.components.Add(c);
			if (go.inScene && go.activeInHierarchy) Wake(c);
			return c;
		}

		static void Wake(Component c)
		{
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			// Only Awake is sent here, and no OnEnable follows; Unity sends OnEnable after Awake
			// and again each time a script becomes active.
			Call(c, "Awake");
		}

		/// <summary>Awake for what becomes active, OnDisable for what stops.</summary>
		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (!go.inScene) return;
			foreach (Component c in go.components.ToList())
				if (nowActive) Wake(c);
				else if (c is Behaviour b && b.enabled && c.awoken) Call(c, "OnDisable");
			foreach (Transform t in go.transform.children.ToList())
				if (t.gameObject.activeSelf) ActiveChanged(t.gameObject, nowActive);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(Component); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name);
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a message method by name, private ones too; false when there is none.</summary>
		internal static bool Call(Component c, string name, params object[] args)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return false;
			object[] given = new object[m.GetParameters().Length];
			Array.Copy(args, given, Math.Min(args.Length, given.Length));
			try
			{
				if (m.Invoke(c, given) is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		internal static bool Send(GameObject go, string name, params object[] args)
		{
			bool received = false;
			if (go && go.inScene && go.activeInHierarchy)
				foreach (Component c in go.components.ToList())
					if (c is Behaviour && !c.destroyed) received |= Call(c, name, args);
			return received;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				co.done = true;
				return;
			}
			co.wait = co.routine.Current;
			co.frame = frame;
			if (co.wait is WaitForSeconds w) co.until = time + w.seconds;
			else if (co.wait is IEnumerator nested) co.wait = StartCoroutine(co.owner, nested);
		}

		static bool Ready(Coroutine co) => co.wait switch
		{
			WaitForSeconds _ => time >= co.until,
			WWW www => www.isDone,
			AsyncOperation op => op.isDone,
			Coroutine inner => inner.done,
			_ => frame > co.frame,
		};

		internal static void Frame(float dt)
		{
			frame++;
			delta = dt * Time.timeScale;
			time += delta;
			Input.NextFrame();
			List<Component> live = Live().SelectMany(g => g.components).ToList();
			foreach (Rigidbody body in live.OfType<Rigidbody>()) body.Step(delta);
			List<Behaviour> behaviours = live.OfType<Behaviour>().ToList();
			foreach (Behaviour b in behaviours)
				if (!b.started && Running(b)) { b.started = true; Call(b, "Start"); }
			// FixedUpdate is sent once a frame here, with the frame's own delta, unlike Unity,
			// which sends it zero or more times a frame on its fixed time step.
			Each(behaviours, "FixedUpdate");
			GameObject target = Input.clickTarget;
			if (target && target.inScene && target.activeInHierarchy && target.GetComponent<Collider>() is Collider col && col.enabled)
			{
				if (Input.GetMouseButtonDown(0)) Send(target, "OnMouseDown");
				if (Input.GetMouseButtonUp(0)) Send(target, "OnMouseUp");
			}
			Each(behaviours, "Update");
			foreach (Invocation i in invokes.ToList())
			{
				if (i.owner == null) { invokes.Remove(i); continue; }
				if (!invokes.Contains(i) || !Running(i.owner) || time < i.due || i.frame == frame) continue;
				i.frame = frame;
				i.due = i.rate > 0 ? i.due + i.rate : time;
				Call(i.owner, i.method);
			}
			// A coroutine whose script is disabled or whose object is inactive only waits here,
			// and goes on once it runs again; in Unity, disabling the script leaves its coroutines
			// running, and deactivating the object stops them.
			foreach (Coroutine co in coroutines.ToList())
				if (co.owner == null) co.done = true;
				else if (!co.done && Running(co.owner) && Ready(co)) Step(co);
			coroutines.RemoveAll(co => co.done);
			Each(behaviours, "LateUpdate");
			GUI.items.Clear();
			// OnGUI is called once a frame here, unlike Unity, which calls it several times a
			// frame, once for each GUI event such as layout, repaint and input.
			foreach (Behaviour b in behaviours)
				if (Running(b)) { GUI.BeginCall(); Call(b, "OnGUI"); }
			EndFrame();
		}

		static void Each(List<Behaviour> behaviours, string message)
		{
			foreach (Behaviour b in behaviours)
				if (Running(b)) Call(b, message);
		}

		static void EndFrame()
		{
			while (doomed.Count > 0)
			{
				Object o = doomed[0];
				doomed.RemoveAt(0);
				Kill(o);
			}
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in all.Where(g => g.inScene && g.transform.parent == null).ToList()) Kill(g);
			invokes.Clear();
			coroutines.Clear();
			if (!Application.levels.Contains(level)) Application.levels.Add(level);
			Application.loadedLevelName = level;
			if (pendingLoad != null) pendingLoad.isDone = true;
			pendingLoad = null;
			Host.sceneBuilder?.Invoke(level);
		}

		internal static void Destroy(Object obj, bool now)
		{
			if (obj == null) return;
			if (now) Kill(obj);
			else if (!doomed.Contains(obj)) doomed.Add(obj);
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform t in go.transform.children.ToList()) Kill(t.gameObject);
				bool live = go.inScene && go.activeInHierarchy;
				foreach (Component c in go.components.ToList()) Remove(c, live);
				go.transform.parent?.children.Remove(go.transform);
				go.destroyed = true;
				all.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				Remove(c, c.gameObject.inScene && c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void Remove(Component c, bool live)
		{
			if (live && c is Behaviour b && b.enabled && c.awoken) Call(c, "OnDisable");
			if (c.awoken) Call(c, "OnDestroy");
			c.destroyed = true;
		}

		/// <summary>
		/// Copies an object with its children and components; references inside the copied
		/// hierarchy point at the copies. The copy is in the scene and gets Awake.
		/// </summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, map, null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
			if (copy.activeInHierarchy) ActiveChanged(copy, true);
			return map[original];
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map, Transform parent)
		{
			var g = new GameObject(source.name) { tag = source.tag, isStatic = source.isStatic, activeSelfValue = source.activeSelf };
			map[source] = g;
			map[source.transform] = g.transform;
			if (parent != null) g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed)
				{
					var n = (Component)Activator.CreateInstance(c.GetType());
					n.gameObject = g;
					g.components.Add(n);
					map[c] = n;
				}
			foreach (Transform t in source.transform.children.ToList())
				if (!t.destroyed) Clone(t.gameObject, map, g.transform);
			return g;
		}

		/// <summary>
		/// Copies every field, private and non-serialized ones too, and shares lists and arrays of
		/// plain values with the original; Unity's Instantiate copies only serialized fields and
		/// gives the copy its own lists and arrays.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
					else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
					{
						var copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
						v = copy;
					}
					f.SetValue(to, v);
				}
		}
	}
}
