// Stand-in for the Unity engine: objects, the object tree, components, copying and destroying.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal Object CloneObject() { return (Object) MemberwiseClone(); }

		/// <summary>
		/// Copies the object with its children and components. A field of a copied component that
		/// points inside the original points at the copy; other references stay.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = source.Copy(copies, null);
			foreach (Object made in copies.Values)
				if (made is Component)
					for (Type type = made.GetType(); type != typeof(Object); type = type.BaseType)
						foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							Object value = field.GetValue(made) as Object;
							if (value != null && copies.ContainsKey(value))
								field.SetValue(made, copies[value]);
						}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Awaken(copy);
			return (T) copies[original];
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			// Only a GameObject can be destroyed here, and a component throws an invalid cast,
			// unlike Unity, which removes just that component.
			Engine.Destroy((GameObject) obj, t);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal bool inScene;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public bool activeSelf { get; private set; } = true;

		/// <summary>Active in the hierarchy: it and every parent are active.</summary>
		public bool active
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.active); }
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				Engine.Awaken(this);
			else
				Engine.StopCoroutines(this);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T) components.Find(component => component is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Awaken(this);
			return component;
		}

		public void SendMessage(string methodName)
		{
			if (!Engine.Send(this, methodName, null))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject Copy(Dictionary<Object, Object> copies, Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.layer = layer;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (Component component in components)
				if (component != transform)
				{
					Component made = component.Clone(copy);
					copy.components.Add(made);
					copies[component] = made;
				}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copies, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		/// <summary>
		/// Read-only here, while Unity's Component.tag can also be set.
		/// </summary>
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Clone(GameObject owner)
		{
			Component copy = (Component) CloneObject();
			copy.gameObject = owner;
			return copy;
		}
	}

	/// <summary>Position is the parent's position plus the local position; no scale.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal Vector3 localPosition;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// The parent's rotation is not applied either, unlike Unity, where a rotated parent
			// turns the local position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			const float radians = (float) Math.PI / 180;
			System.Numerics.Quaternion turned = new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w)
				* System.Numerics.Quaternion.CreateFromYawPitchRoll(yAngle * radians, xAngle * radians, zAngle * radians);
			rotation = new Quaternion(turned.X, turned.Y, turned.Z, turned.W);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal List<Engine.Routine> routines = new List<Engine.Routine>();
		internal List<Engine.Repeat> repeats = new List<Engine.Repeat>();

		/// <summary>Runs the body at once up to its first yield; the rest runs on later frames.</summary>
		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			// On an inactive object the routine is dropped with no message and nothing is
			// returned, unlike Unity, which logs an error and returns a Coroutine.
			if (gameObject.active)
				Engine.Resume(this, new Engine.Routine { body = routine });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			repeats.Add(new Engine.Repeat { method = methodName, due = Time.now + time, rate = repeatRate });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component Clone(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour) base.Clone(owner);
			copy.awoken = copy.started = false;
			copy.routines = new List<Engine.Routine>();
			copy.repeats = new List<Engine.Repeat>();
			return copy;
		}
	}
}
