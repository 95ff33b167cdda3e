// Stand-in for UnityEngine (the engine is the host, not rebuilt here): Object, GameObject, Component, Transform, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public string name
		{
			get
			{
				Component component = this as Component;
				if (component != null)
				{
					return ReferenceEquals(component.go, null) ? objectName : component.go.name;
				}
				return objectName;
			}
			set
			{
				Component component = this as Component;
				if (component != null && !ReferenceEquals(component.go, null))
				{
					component.go.name = value;
					return;
				}
				objectName = value;
			}
		}

		public int GetInstanceID()
		{
			// The runtime identity hash is not guaranteed to be unique among live objects, unlike
			// Unity's instance ID.
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		internal Object CloneShallow()
		{
			return (Object)MemberwiseClone();
		}

		public static void Destroy(Object obj)
		{
			if (obj)
			{
				EngineHost.QueueDestroy(obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (ReferenceEquals(go, null) && target is Component)
			{
				go = ((Component)target).go;
			}
			if (!ReferenceEquals(go, null))
			{
				go.transform.root.gameObject.dontDestroyOnLoad = true;
			}
		}

		public static Object Instantiate(Object original)
		{
			return EngineHost.Clone(original);
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		// The engine's "fake null": a destroyed object equals null.
		public static bool operator ==(Object x, Object y)
		{
			if (ReferenceEquals(y, null))
			{
				return IsNull(x);
			}
			if (ReferenceEquals(x, null))
			{
				return IsNull(y);
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (ReferenceEquals(other, null) || !ReferenceEquals(o, null))
			{
				return this == o;
			}
			return false;
		}

		public override int GetHashCode()
		{
			return GetInstanceID();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return ReferenceEquals(go, null) ? null : go.transform; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled != value)
				{
					isEnabled = value;
					MonoBehaviour mb = this as MonoBehaviour;
					if (!ReferenceEquals(mb, null) && !ReferenceEquals(go, null))
					{
						EngineHost.RefreshBehaviour(mb);
					}
				}
			}
		}
	}

	// Messages (Awake, OnEnable, Start, Update, ...) are found by reflection on the script's own type, as the engine does.
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool running;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.StartCoroutine(this, routine);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly Transform tf;
		internal bool activeSelfValue = true;
		internal bool inScene;
		internal bool dontDestroyOnLoad;

		public int layer;

		/// <summary>
		/// The name given here is "GameObject", whereas Unity names an object made without
		/// arguments "New Game Object".
		/// </summary>
		public GameObject() : this("GameObject")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			tf = new Transform();
			tf.go = this;
			components.Add(tf);
			EngineHost.Register(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type type in components)
			{
				AddComponent(type);
			}
		}

		public Transform transform { get { return tf; } }
		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get
			{
				return activeSelfValue && (ReferenceEquals(tf.parentTransform, null) || tf.parentTransform.go.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue != value)
			{
				activeSelfValue = value;
				EngineHost.Refresh(this);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.go = this;
			components.Add(component);
			MonoBehaviour mb = component as MonoBehaviour;
			if (!ReferenceEquals(mb, null))
			{
				EngineHost.RefreshBehaviour(mb);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed)
				{
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c) && !c.destroyed)
				{
					return c;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed)
				{
					list.Add((T)(object)c);
				}
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
			{
				return default(T);
			}
			T found = GetComponent<T>();
			if (found != null)
			{
				return found;
			}
			foreach (Transform child in tf.children)
			{
				found = child.go.GetComponentInChildren<T>();
				if (found != null)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy)
			{
				return;
			}
			list.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.tf.children)
			{
				Collect(child.go, includeInactive, list);
			}
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (!ReferenceEquals(mb, null) && !mb.destroyed && EngineHost.SendMessage(mb, methodName, value))
				{
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("No script on " + name + " takes the message " + methodName);
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		Vector3 localPositionValue;
		Quaternion localRotationValue = Quaternion.identity;
		Vector3 localScaleValue = Vector3.one;

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }
		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

		internal Transform()
		{
		}

		// Setting the parent keeps the world position, rotation and scale, as the engine does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (ReferenceEquals(value, parentTransform))
				{
					return;
				}
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Vector3 worldScale = lossyScale;
				if (!ReferenceEquals(parentTransform, null))
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (!ReferenceEquals(value, null))
				{
					value.children.Add(this);
				}
				position = worldPosition;
				rotation = worldRotation;
				localScale = ReferenceEquals(value, null) ? worldScale : Divide(worldScale, value.lossyScale);
				EngineHost.Refresh(go);
			}
		}

		internal void SetParentRaw(Transform value)
		{
			parentTransform = value;
			value.children.Add(this);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (!ReferenceEquals(t.parentTransform, null))
				{
					t = t.parentTransform;
				}
				return t;
			}
		}

		public Vector3 position
		{
			get { return ReferenceEquals(parentTransform, null) ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = ReferenceEquals(parentTransform, null) ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return ReferenceEquals(parentTransform, null) ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = ReferenceEquals(parentTransform, null) ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 lossyScale
		{
			get { return ReferenceEquals(parentTransform, null) ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			return ReferenceEquals(parentTransform, null) ? p : parentTransform.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = ReferenceEquals(parentTransform, null) ? point : parentTransform.InverseTransformPoint(point);
			return Divide(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal object waitingFor;
		internal int readyFrame;
		internal double readyTime;

		internal Coroutine()
		{
		}
	}

	public class AsyncOperation : YieldInstruction
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
