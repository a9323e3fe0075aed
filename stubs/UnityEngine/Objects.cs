// Stand-in for the game engine's object model (UnityEngine): objects, components and messages,
// written from how the game's scripts use them so that the scripts run headless. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object. A destroyed object compares equal to null and tests as false.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object ? this == (Object)other : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			// Only the name in this stub; Unity appends the type in parentheses, which changes
			// what the screen report prints for clips and materials.
			return name;
		}

		/// <summary>
		/// The object goes at the end of the frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			Host.destroyQueue.Add(o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (!ReferenceEquals(g, null))
				g.keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in Host.objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (type.IsInstanceOfType(c))
							found.Add(c);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool keep;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject() : this("New Game Object")
		{
		}

		public bool activeInHierarchy {
			get { return !destroyed && activeSelf && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool active {
			get { return activeInHierarchy; }
			set { activeSelf = value; }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes in this stub; Unity also sends OnEnable or OnDisable to the
			// object's scripts.
			activeSelf = value;
		}

		public void SetActiveRecursively(bool value)
		{
			activeSelf = value;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(value);
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public GUIText guiText {
			get { return GetComponent<GUIText>(); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			return AddComponent(Host.FindType(className));
		}

		/// <summary>
		/// Fills each public GUIStyle field left null, as the scene serializer does, then sends Awake,
		/// and OnEnable to an enabled script of an active object.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(c) == null)
					field.SetValue(c, new GUIStyle { name = field.Name });
			if (c is MonoBehaviour) {
				Host.behaviours.Add((MonoBehaviour)c);
				// Awake runs here even on an inactive object, unlike Unity, which holds it back
				// until the object is first activated.
				Host.Call(c, "Awake");
				if (activeInHierarchy && ((MonoBehaviour)c).enabled)
					Host.Call(c, "OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public Component[] GetComponents()
		{
			return components.ToArray();
		}

		/// <summary>
		/// Calls the method on every script of this object that has it, private ones too.
		/// </summary>
		public void SendMessage(string methodName, params object[] args)
		{
			// A method that no script has is skipped without a word, unlike Unity, which by
			// default logs that the message has no receiver.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					Host.Call(c, methodName, args);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Host.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Rigidbody rigidbody {
			get { return gameObject.rigidbody; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public GUIText guiText {
			get { return gameObject.guiText; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return Host.StartCoroutine(this, (IEnumerator)Host.Call(this, methodName, value));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invoke { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			Host.invokes.RemoveAll(i => i.owner == this);
		}
	}

	public class Coroutine
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (!ReferenceEquals(parentTransform, null))
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (!ReferenceEquals(value, null))
					value.children.Add(this);
			}
		}

		public Vector3 forward {
			get { return rotation * new Vector3(0, 0, 1); }
		}

		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.gameObject.name == name)
					return child;
			return null;
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return Quaternion.Inverse(rotation) * (point - position);
		}
	}
}
