// Stand-in for the Unity 4 engine: objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }
		public HideFlags hideFlags;

		static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
		/// <summary>A destroyed object tests false and equals null, as an unassigned one does.</summary>
		public static implicit operator bool(Object o) => !Gone(o);
		public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		/// <summary>
		/// This compares identity only, so unlike Unity a destroyed object does not Equals null,
		/// though == still says it is null.
		/// </summary>
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static void Destroy(Object obj) => Engine.Destroy(obj, false);
		public static void DestroyImmediate(Object obj) => Engine.Destroy(obj, true);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
		public static Object FindObjectOfType(Type type) =>
			Engine.Live().SelectMany(g => g.components).FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true, prefab;
		public string tag = "Untagged";
		public bool isStatic;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.all.Add(this);
		}

		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>Unity 4's older form of activeInHierarchy and SetActive.</summary>
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		internal bool inScene => !destroyed && !transform.root.gameObject.prefab;

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) => Engine.Add(this, type);
		public T GetComponent<T>() where T : Component => GetComponent(typeof(T)) as T;
		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public void SendMessage(string methodName) => SendMessage(methodName, null);
		public void SendMessage(string methodName, object value)
		{
			if (!Engine.Send(this, methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
		public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.camera;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;
		/// <summary>A disabled behaviour gets no Update, OnGUI or coroutine steps.</summary>
		public bool enabled
		{
			get => enabledValue;
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				// Only turning it off calls back; setting it back to true calls no OnEnable,
				// unlike Unity.
				if (!value && gameObject.activeInHierarchy && gameObject.inScene) Engine.Call(this, "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add(new Engine.Invocation
		{
			owner = this, method = methodName, due = Engine.time + time, rate = repeatRate, frame = Engine.frame
		});
		public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.owner == (object)this);
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName);
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 localPositionValue;
		Quaternion localRotationValue = Quaternion.identity;
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get => localPositionValue; set => localPositionValue = value; }
		public Quaternion localRotation { get => localRotationValue; set => localRotationValue = value.normalizedQ; }
		public Vector3 localEulerAngles { get => localRotationValue.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 position
		{
			// World position comes from the parents' rotation and offset only, with no scale
			// involved, whereas Unity also applies each parent's scale.
			get => parentValue == null ? localPositionValue : parentValue.position + parentValue.rotation * localPositionValue;
			set => localPositionValue = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position);
		}
		public Quaternion rotation
		{
			get => parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue;
			set => localRotation = parentValue == null ? value.normalizedQ : Quaternion.Inverse(parentValue.rotation) * value.normalizedQ;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		/// <summary>Setting the parent keeps the world pose.</summary>
		public Transform parent
		{
			get => parentValue;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				bool was = gameObject.activeInHierarchy;
				parentValue?.children.Remove(this);
				parentValue = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
				if (was != gameObject.activeInHierarchy) Engine.ActiveChanged(gameObject, !was);
			}
		}
		public Transform root => parentValue == null ? this : parentValue.root;
		public int childCount => children.Count;

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 TransformDirection(float x, float y, float z) => TransformDirection(new Vector3(x, y, z));

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
			position += relativeTo == Space.World ? translation : rotation * translation;
		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) => Translate(new Vector3(x, y, z), relativeTo);
		public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
		{
			if (relativeTo == Space.World) rotation = Quaternion.Euler(eulerAngles) * rotation;
			else localRotation = localRotationValue * Quaternion.Euler(eulerAngles);
		}
		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self) => Rotate(new Vector3(x, y, z), relativeTo);
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

		/// <summary>A direct child by name, active or not.</summary>
		public Transform Find(string name) => children.FirstOrDefault(c => !c.destroyed && c.name == name);
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}
}
