// Stand-in for UnityEngine (the engine is the host, not rebuilt here): the frame loop, messages, coroutines, scene and assets,
// driven by the host program and the tests through EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		// Called at the end of the frame in which Application.LoadLevel(name) was called, after the old scene is dropped.
		public static Action<string> onLoadLevel;
		public static bool quitRequested;
		public static string lastOpenedUrl;
		// Exceptions thrown by messages and coroutines (the engine logs them and goes on).
		public static readonly List<Exception> errors = new List<Exception>();

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();
		static readonly Dictionary<string, Type> folderComponents = new Dictionary<string, Type>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;
		static bool inStep;
		static bool buildingAsset;

		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];
		internal const int screenWidth = 640;
		internal const int screenHeight = 960;

		public static IEnumerable<GameObject> sceneObjects { get { return scene.ToArray(); } }

		/// <summary>
		/// Unlike Unity's GameObject.Find, this returns inactive objects too and compares the whole
		/// name only, so a name such as "Panel/Button" is not followed as a path; the first match
		/// in the scene list wins.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in scene)
			{
				if (go.name == name && !go.destroyed)
				{
					return go;
				}
			}
			return null;
		}

		// Input: true / present during the next frame only.
		public static void SetKeyDown(KeyCode key)
		{
			keysDown.Add(key);
		}

		public static void SetTouches(params Touch[] newTouches)
		{
			touches = newTouches;
		}

		public static void PutResource(string path, Object asset)
		{
			GameObject go = asset as GameObject;
			if (ReferenceEquals(go, null) && asset is Component)
			{
				go = ((Component)asset).go;
			}
			if (!ReferenceEquals(go, null))
			{
				LeaveScene(go);
			}
			resources[path] = asset;
		}

		// Every asset under the folder (a path prefix) carries the component, as the project's prefabs there do.
		public static void PutResourceFolder(string folder, Type component)
		{
			folderComponents[folder] = component;
		}

		static void LeaveScene(GameObject go)
		{
			go.inScene = false;
			scene.Remove(go);
			StopCoroutinesOf(go);
			foreach (Transform child in go.tf.children)
			{
				LeaveScene(child.go);
			}
		}

		public static void Reset()
		{
			foreach (GameObject go in scene)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
				{
					c.destroyed = true;
				}
			}
			scene.Clear();
			resources.Clear();
			placeholders.Clear();
			folderComponents.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			errors.Clear();
			pendingLevel = null;
			quitRequested = false;
			lastOpenedUrl = null;
			keysDown.Clear();
			touches = new Touch[0];
			Time.Reset();
			Application.loadedLevelName = "";
		}

		/// <summary>
		/// Unlike Unity, a frame here sends no FixedUpdate or OnGUI. Its order is: Start, Update,
		/// coroutines not waiting for the end of frame, LateUpdate, end-of-frame coroutines, queued
		/// destroys, then a pending level load. Keys and touches set before the call are cleared at
		/// its end.
		/// </summary>
		public static void Step(float deltaTime)
		{
			inStep = true;
			try
			{
				Time.Advance(deltaTime);
				RunStarts();
				foreach (MonoBehaviour b in Behaviours())
				{
					if (b.running && b.started)
					{
						Call(b, "Update", null, null);
					}
				}
				RunCoroutines(false);
				foreach (MonoBehaviour b in Behaviours())
				{
					if (b.running && b.started)
					{
						Call(b, "LateUpdate", null, null);
					}
				}
				RunCoroutines(true);
				ProcessDestroys();
				keysDown.Clear();
				touches = new Touch[0];
				if (pendingLevel != null)
				{
					LoadLevelNow();
				}
			}
			finally
			{
				inStep = false;
			}
		}

		public static void SendApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.running)
				{
					Call(b, "OnApplicationPause", new Type[] { typeof(bool) }, new object[] { paused });
				}
			}
		}

		public static void SendApplicationQuit()
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.running)
				{
					Call(b, "OnApplicationQuit", null, null);
				}
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
			{
				foreach (Component c in go.components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (!ReferenceEquals(mb, null) && !mb.destroyed)
					{
						list.Add(mb);
					}
				}
			}
			return list;
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 100; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour b in Behaviours())
				{
					if (b.running && !b.started)
					{
						any = true;
						b.started = true;
						IEnumerator routine = Call(b, "Start", null, null) as IEnumerator;
						if (routine != null)
						{
							StartCoroutine(b, routine);
						}
					}
				}
				if (!any)
				{
					return;
				}
			}
		}

		// ---- scene membership and messages ----

		internal static void Register(GameObject go)
		{
			go.inScene = !buildingAsset;
			if (go.inScene)
			{
				scene.Add(go);
			}
		}

		static MethodInfo FindMethod(Type type, string name, Type[] args)
		{
			string key = type.AssemblyQualifiedName + ":" + name + ":" + (args == null ? 0 : args.Length);
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args ?? Type.EmptyTypes, null);
				if (found != null)
				{
					break;
				}
			}
			methods[key] = found;
			return found;
		}

		static object Call(MonoBehaviour b, string name, Type[] argTypes, object[] args)
		{
			MethodInfo method = FindMethod(b.GetType(), name, argTypes);
			if (method == null)
			{
				return null;
			}
			return Invoke(method, b, args);
		}

		static object Invoke(MethodInfo method, object target, object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException ?? e);
				return null;
			}
		}

		static void Report(Exception e)
		{
			errors.Add(e);
			Console.Out.WriteLine(e.ToString());
		}

		internal static bool SendMessage(MonoBehaviour b, string name, object value)
		{
			MethodInfo method = null;
			if (value != null)
			{
				method = FindMethod(b.GetType(), name, new Type[] { value.GetType() });
			}
			if (method == null)
			{
				for (Type t = b.GetType(); t != null && t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						ParameterInfo[] ps = m.GetParameters();
						if (m.Name == name && (ps.Length == 0 || (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))))
						{
							method = m;
							break;
						}
					}
				}
			}
			if (method == null)
			{
				return false;
			}
			Invoke(method, b, method.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}

		// Awake, OnEnable and OnDisable follow the object's place in the scene, its active state and the behaviour's enabled flag.
		internal static void Refresh(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (!ReferenceEquals(mb, null))
				{
					RefreshBehaviour(mb);
				}
			}
			foreach (Transform child in go.tf.children.ToArray())
			{
				Refresh(child.go);
			}
		}

		internal static void RefreshBehaviour(MonoBehaviour b)
		{
			if (b.destroyed || ReferenceEquals(b.go, null))
			{
				return;
			}
			bool live = b.go.inScene && !b.go.destroyed && b.go.activeInHierarchy;
			if (live && !b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null, null);
			}
			live = b.go.inScene && !b.go.destroyed && b.go.activeInHierarchy;
			bool run = live && b.isEnabled && !b.destroyed;
			if (run && !b.running)
			{
				b.running = true;
				Call(b, "OnEnable", null, null);
			}
			else if (!run && b.running)
			{
				b.running = false;
				Call(b, "OnDisable", null, null);
			}
			if (!live)
			{
				StopCoroutines(b);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.go.inScene || !owner.go.activeInHierarchy)
			{
				Debug.LogError(owner.name + " is not active in the scene, so it can't start a coroutine");
				return null;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
			{
				if (ReferenceEquals(co.owner, owner))
				{
					co.done = true;
				}
			}
		}

		static void StopCoroutinesOf(GameObject go)
		{
			foreach (Component c in go.components)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (!ReferenceEquals(mb, null))
				{
					StopCoroutines(mb);
				}
			}
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				if (co.stack.Count == 0)
				{
					co.done = true;
					// A coroutine waiting for this one resumes now.
					foreach (Coroutine waiting in coroutines.ToArray())
					{
						if (!waiting.done && ReferenceEquals(waiting.waitingFor, co))
						{
							Advance(waiting);
						}
					}
					return;
				}
				IEnumerator e = co.stack.Peek();
				bool more;
				try
				{
					more = e.MoveNext();
				}
				catch (Exception ex)
				{
					Report(ex);
					co.done = true;
					return;
				}
				if (co.done)
				{
					return;
				}
				if (!more)
				{
					co.stack.Pop();
					continue;
				}
				object yielded = e.Current;
				if (yielded is IEnumerator)
				{
					co.stack.Push((IEnumerator)yielded);
					continue;
				}
				co.waitingFor = yielded;
				co.readyFrame = Time.frameCount + 1;
				if (yielded is WaitForEndOfFrame)
				{
					// As in Unity, a wait for the end of frame that is yielded during Step ends in
					// that same frame's end-of-frame pass. One yielded outside any Step, such as
					// by a coroutine a test starts directly, waits for the next Step.
					co.readyFrame = inStep ? Time.frameCount : Time.frameCount + 1;
				}
				else if (yielded is WaitForSeconds)
				{
					co.readyTime = Time.timeExact + ((WaitForSeconds)yielded).seconds;
				}
				return;
			}
		}

		static bool Ready(Coroutine co)
		{
			if (Time.frameCount < co.readyFrame)
			{
				return false;
			}
			object w = co.waitingFor;
			if (w is WaitForSeconds)
			{
				return Time.timeExact >= co.readyTime - 1e-6;
			}
			if (w is Coroutine)
			{
				return ((Coroutine)w).done;
			}
			if (w is WWW)
			{
				return ((WWW)w).isDone;
			}
			return true;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (!co.done && (co.waitingFor is WaitForEndOfFrame) == endOfFrame && Ready(co))
				{
					Advance(co);
				}
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- destroy, level load ----

		internal static void QueueDestroy(Object obj)
		{
			if (!pendingDestroy.Contains(obj))
			{
				pendingDestroy.Add(obj);
			}
		}

		static void ProcessDestroys()
		{
			while (pendingDestroy.Count > 0)
			{
				Object[] list = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object obj in list)
				{
					DestroyNow(obj);
				}
			}
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			if (obj is GameObject)
			{
				DestroyGameObject((GameObject)obj);
			}
			else if (obj is Transform)
			{
				Debug.LogError(obj.name + ": a Transform is destroyed only with its object");
			}
			else if (obj is Component)
			{
				Component c = (Component)obj;
				MonoBehaviour mb = c as MonoBehaviour;
				if (!ReferenceEquals(mb, null))
				{
					Disable(mb);
					if (mb.awoken)
					{
						Call(mb, "OnDestroy", null, null);
					}
				}
				c.go.components.Remove(c);
				c.destroyed = true;
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static void Disable(MonoBehaviour mb)
		{
			StopCoroutines(mb);
			if (mb.running)
			{
				mb.running = false;
				Call(mb, "OnDisable", null, null);
			}
		}

		static void DestroyGameObject(GameObject root)
		{
			List<GameObject> all = new List<GameObject>();
			CollectTree(root, all);
			foreach (GameObject go in all)
			{
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour)
					{
						Disable((MonoBehaviour)c);
					}
				}
			}
			foreach (GameObject go in all)
			{
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken)
					{
						Call((MonoBehaviour)c, "OnDestroy", null, null);
					}
				}
			}
			Transform parent = root.tf.parentTransform;
			if (!ReferenceEquals(parent, null))
			{
				parent.children.Remove(root.tf);
				root.tf.parentTransform = null;
			}
			foreach (GameObject go in all)
			{
				go.destroyed = true;
				scene.Remove(go);
				foreach (Component c in go.components)
				{
					c.destroyed = true;
				}
			}
		}

		static void CollectTree(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform child in go.tf.children)
			{
				CollectTree(child.go, all);
			}
		}

		/// <summary>
		/// Unlike Unity, no new scene content is loaded here. Only the roots without
		/// dontDestroyOnLoad are destroyed at once, with their children, and anything the next
		/// level holds has to be built by onLoadLevel.
		/// </summary>
		static void LoadLevelNow()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in scene.ToArray())
			{
				if (!go.destroyed && ReferenceEquals(go.tf.parentTransform, null) && !go.dontDestroyOnLoad)
				{
					DestroyGameObject(go);
				}
			}
			Application.loadedLevelName = level;
			if (onLoadLevel != null)
			{
				onLoadLevel(level);
			}
		}

		// ---- assets ----

		internal static Object Load(string path, Type type)
		{
			Object asset;
			if (resources.TryGetValue(path, out asset))
			{
				if (type == null || type.IsInstanceOfType(asset))
				{
					return asset;
				}
				GameObject go = asset as GameObject;
				if (!ReferenceEquals(go, null) && typeof(Component).IsAssignableFrom(type))
				{
					return go.GetComponent(type);
				}
				return null;
			}
			// Unlike Unity's Resources.Load, which gives null for a path with no asset, an unknown
			// path here gets a placeholder made on the spot. It is kept out of the scene and
			// cached per type and path, so two loads of one path as GameObject return the same
			// object. Each folder prefix set through PutResourceFolder adds its component to it.
			if (type == null)
			{
				type = typeof(GameObject);
			}
			string key = type.FullName + ":" + path;
			if (placeholders.TryGetValue(key, out asset))
			{
				return asset;
			}
			string name = path.Substring(path.LastIndexOf('/') + 1);
			buildingAsset = true;
			try
			{
				if (type == typeof(GameObject) || type == typeof(Object))
				{
					asset = new GameObject(name);
				}
				else if (typeof(Component).IsAssignableFrom(type))
				{
					asset = new GameObject(name).AddComponent(type);
				}
				else
				{
					asset = (Object)Activator.CreateInstance(type, true);
					asset.name = name;
				}
				GameObject placeholder = asset is Component ? ((Component)asset).go : asset as GameObject;
				foreach (KeyValuePair<string, Type> folder in folderComponents)
				{
					if (!ReferenceEquals(placeholder, null) && path.StartsWith(folder.Key, StringComparison.Ordinal) && ReferenceEquals(placeholder.GetComponent(folder.Value), null))
					{
						placeholder.AddComponent(folder.Value);
					}
				}
			}
			finally
			{
				buildingAsset = false;
			}
			placeholders[key] = asset;
			return asset;
		}

		// A scene copy of the object, its children and components; references inside the copied tree point at the copies.
		internal static Object Clone(Object original)
		{
			if (original is GameObject || original is Component)
			{
				Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
				GameObject source = original is GameObject ? (GameObject)original : ((Component)original).go;
				GameObject copy = CopyTree(source, null, map);
				copy.name = source.name + "(Clone)";
				copy.tf.localPosition = source.tf.position;
				copy.tf.localRotation = source.tf.rotation;
				foreach (object c in new List<object>(map.Values))
				{
					if (c is Component && !(c is Transform))
					{
						Remap(c, map);
					}
				}
				Refresh(copy);
				return (Object)map[original];
			}
			Object shallow = original.CloneShallow();
			shallow.name = original.name + "(Clone)";
			return shallow;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.activeSelfValue = source.activeSelfValue;
			copy.layer = source.layer;
			map[source] = copy;
			map[source.tf] = copy.tf;
			copy.tf.localPosition = source.tf.localPosition;
			copy.tf.localRotation = source.tf.localRotation;
			copy.tf.localScale = source.tf.localScale;
			if (!ReferenceEquals(parent, null))
			{
				copy.tf.SetParentRaw(parent);
			}
			foreach (Component c in source.components)
			{
				if (c is Transform)
				{
					continue;
				}
				Component cc = (Component)c.CloneShallow();
				cc.go = copy;
				cc.destroyed = false;
				MonoBehaviour mb = cc as MonoBehaviour;
				if (!ReferenceEquals(mb, null))
				{
					mb.awoken = false;
					mb.started = false;
					mb.running = false;
				}
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.tf.children)
			{
				CopyTree(child.go, copy.tf, map);
			}
			return copy;
		}

		static void Remap(object component, Dictionary<object, object> map)
		{
			for (Type t = component.GetType(); t != null && !(t.Namespace == "UnityEngine" && t.Assembly == typeof(Object).Assembly); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(component);
					if (value == null)
					{
						continue;
					}
					object mapped;
					if (value is Delegate)
					{
						// Delegates are not part of what the engine copies.
						f.SetValue(component, null);
					}
					else if (value is Object)
					{
						if (map.TryGetValue(value, out mapped))
						{
							f.SetValue(component, mapped);
						}
					}
					else if (value is Array && typeof(Object).IsAssignableFrom(value.GetType().GetElementType()))
					{
						Array array = (Array)((Array)value).Clone();
						for (int i = 0; i < array.Length; i++)
						{
							object item = array.GetValue(i);
							if (item != null && map.TryGetValue(item, out mapped))
							{
								array.SetValue(mapped, i);
							}
						}
						f.SetValue(component, array);
					}
					else if (value is IList && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
					{
						IList list = (IList)Activator.CreateInstance(value.GetType());
						foreach (object item in (IList)value)
						{
							list.Add(item != null && map.TryGetValue(item, out mapped) ? mapped : item);
						}
						f.SetValue(component, list);
					}
				}
			}
		}
	}
}
