// Stand-in for the Unity engine's player loop (not a Unity API): what the host calls to load a scene and run
// frames, and what the engine does for scripts: Awake/OnEnable/Start/Update/LateUpdate/FixedUpdate/OnDisable/
// OnDestroy found by reflection whatever their access, SendMessage, Invoke, coroutines, Destroy at the end of
// the frame, Instantiate, and the blank placeholders that stand in for scene and prefab content that is not here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Builds the root objects of the named scene (the host's part); false when it knows no such scene.
		public static Func<string, bool> SceneLoader;
		// Gives a prefab that Resources lacks what the prefab would hold (the host's part, as SceneLoader is):
		// called with the path and the blank placeholder, before anything clones it.
		public static Action<string, GameObject> PrefabBuilder;
		// Seconds of game time per frame.
		public static float FrameTime = 1f / 30f;
		// How deep blank placeholders nest inside each other (so reference cycles end).
		public static int PlaceholderDepth = 4;
		// Exceptions that scripts threw (the engine logs them and goes on, as Unity does).
		public static readonly List<Exception> Exceptions = new List<Exception>();

		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly HashSet<GameObject> s_sceneObjects = new HashSet<GameObject>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static readonly List<Object> s_destroyQueue = new List<Object>();
		static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
		static bool s_loading;
		static readonly List<Component> s_pending = new List<Component>();
		static string s_pendingLevel;
		static AsyncOperation s_pendingOperation;
		static float s_fixedTime;

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		// ---- the host's part ----

		// A root object of the scene being loaded: its components' empty serialized fields get placeholders.
		public static GameObject CreateSceneObject(string name)
		{
			GameObject go = new GameObject(name);
			go.m_placeholder = 0;
			s_sceneObjects.Add(go);
			return go;
		}

		// A blank placeholder standing in for a prefab or scene object that is not here.
		public static GameObject CreatePlaceholder(string name, bool asset)
		{
			GameObject go = new GameObject(name, asset);
			go.m_placeholder = 0;
			return go;
		}

		// A blank child of a placeholder (part of a prefab the PrefabBuilder shapes).
		public static GameObject CreatePlaceholderChild(GameObject parent, string name)
		{
			return (GameObject)MakeChild(parent, name, typeof(GameObject));
		}

		public static void LoadScene(string name)
		{
			Unload(false);
			s_sceneObjects.Clear();
			s_loading = true;
			bool known;
			try
			{
				known = SceneLoader != null && SceneLoader(name);
				// Placeholders made while wiring wait too, so the scene's own objects wake first.
				for (int i = 0; i < s_pending.Count; i++) Wire(s_pending[i]);
			}
			finally
			{
				s_loading = false;
			}
			if (!known) Debug.LogError("Scene " + name + " couldn't be loaded");
			Application.s_loadedLevelName = name;
			List<Component> pending = s_pending.FindAll(c => s_sceneObjects.Contains(c.gameObject));
			pending.AddRange(s_pending.FindAll(c => !s_sceneObjects.Contains(c.gameObject)));
			s_pending.Clear();
			foreach (Component c in pending)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.m_destroyed && !mb.m_awoken && mb.gameObject.activeInHierarchy) Awake(mb);
			}
		}

		public static void Frame()
		{
			// Game time advances by exactly FrameTime each frame, however long the frame took, so
			// deltaTime is the same every frame instead of following the frame's real duration as
			// in Unity.
			Time.s_frameCount++;
			Time.s_deltaTime = FrameTime;
			Time.s_time += FrameTime;
			Time.s_realtime += FrameTime;

			foreach (MonoBehaviour mb in Live())
			{
				if (!mb.m_started && mb.m_awoken && mb.m_enabled && mb.gameObject.activeInHierarchy)
				{
					mb.m_started = true;
					Call(mb, "Start", null);
				}
			}

			while (s_fixedTime + Time.fixedDeltaTime <= Time.s_time)
			{
				s_fixedTime += Time.fixedDeltaTime;
				Time.s_deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in Running()) Call(mb, "FixedUpdate", null);
				// The physics step only moves the bodies; Unity would also resolve contacts and
				// send OnCollision and OnTrigger messages at this point, which no script receives
				// in this stub.
				foreach (Object body in FindObjects(typeof(Rigidbody), false)) ((Rigidbody)body).Step(Time.fixedDeltaTime);
				Time.s_deltaTime = FrameTime;
			}

			foreach (MonoBehaviour mb in Running()) Call(mb, "Update", null);
			RunInvokes();
			RunCoroutines();
			foreach (MonoBehaviour mb in Running()) Call(mb, "LateUpdate", null);

			// Animations and sounds advance after LateUpdate here, while Unity updates animation
			// between Update and LateUpdate, so a LateUpdate in this stub sees a clip's playing
			// state one frame later than it would in Unity.
			foreach (Object t in FindObjects(typeof(ITick), false)) ((ITick)t).Tick(FrameTime);

			foreach (Object o in s_destroyQueue.ToArray()) DestroyNow(o);
			s_destroyQueue.Clear();
			Input.EndFrame();

			if (s_pendingLevel != null)
			{
				string level = s_pendingLevel;
				AsyncOperation op = s_pendingOperation;
				s_pendingLevel = null;
				s_pendingOperation = null;
				LoadScene(level);
				if (op != null) op.isDone = true;
			}
		}

		// Destroys every object, kept ones too, and starts the clock again (for a fresh start in one process).
		public static void Reset()
		{
			Unload(true);
			s_objects.Clear();
			s_behaviours.Clear();
			s_sceneObjects.Clear();
			s_coroutines.Clear();
			s_invokes.Clear();
			s_destroyQueue.Clear();
			s_pending.Clear();
			s_pendingLevel = null;
			s_pendingOperation = null;
			s_fixedTime = 0f;
			// The real-time clock runs on: the game's statics live on in this process and time their caches with it.
			Time.s_time = 0f;
			Time.s_frameCount = 0;
			Exceptions.Clear();
			Input.Reset();
			Application.Reset();
		}

		// Unloading a scene disables every script first, then destroys them, as Unity does.
		static void Unload(bool kept)
		{
			List<GameObject> roots = s_objects.FindAll(go => go.transform.m_parent == null && (kept || !go.m_keep));
			foreach (MonoBehaviour mb in Live())
			{
				if (mb.m_awoken && mb.m_enabled && mb.gameObject.activeInHierarchy && roots.Contains(mb.transform.root.gameObject))
					Call(mb, "OnDisable", null);
			}
			foreach (GameObject go in roots) go.m_activeSelf = false;
			foreach (GameObject go in roots) DestroyNow(go);
		}

		internal static AsyncOperation RequestLevel(string name)
		{
			s_pendingLevel = name;
			s_pendingOperation = new AsyncOperation();
			return s_pendingOperation;
		}

		// ---- objects ----

		internal static void Register(GameObject go) { s_objects.Add(go); }

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>(s_behaviours.Count);
			foreach (MonoBehaviour mb in s_behaviours) if (!mb.m_destroyed) list.Add(mb);
			return list;
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach (MonoBehaviour mb in Live())
			{
				if (!mb.m_destroyed && mb.m_started && mb.m_enabled && mb.gameObject.activeInHierarchy) yield return mb;
			}
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
			{
				Debug.LogError("AddComponent: " + type.Name + " can't be added");
				return null;
			}
			// Only the first type a RequireComponent names is added; Unity's attribute can name up
			// to three types and adds each one that is missing.
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (r.m_Type0 != null && !Has(go, r.m_Type0)) AddComponent(go, r.m_Type0);
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_gameObject = go;
			go.m_components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !go.m_isAsset) s_behaviours.Add(mb);
			if (go.m_isAsset)
			{
				// a prefab placeholder's script is wired as a scene one, so its instances are too
				Wire(c);
				return c;
			}
			if (s_loading)
			{
				s_pending.Add(c);
				return c;
			}
			Wire(c);
			if (mb != null && go.activeInHierarchy) Awake(mb);
			return c;
		}

		static bool Has(GameObject go, Type type)
		{
			foreach (Component c in go.m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) return true;
			return false;
		}

		static void Awake(MonoBehaviour mb)
		{
			mb.m_awoken = true;
			Call(mb, "Awake", null);
			if (mb.m_enabled && !mb.m_destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.m_activeSelf == value || go.m_destroyed) return;
			bool was = go.activeInHierarchy;
			go.m_activeSelf = value;
			ActiveChanged(go, was);
		}

		internal static void ActiveChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now == wasActive || s_loading || go.m_isAsset) return;
			Propagate(go, now);
		}

		static void Propagate(GameObject go, bool active)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_destroyed) continue;
				if (active)
				{
					if (!mb.m_awoken) Awake(mb);
					else if (mb.m_enabled) Call(mb, "OnEnable", null);
				}
				else
				{
					if (mb.m_awoken && mb.m_enabled) Call(mb, "OnDisable", null);
					StopCoroutines(mb, co => true);
				}
				if (go.activeInHierarchy != active) return;
			}
			foreach (Transform child in go.transform.m_children.ToArray())
			{
				if (child.m_gameObject.m_activeSelf) Propagate(child.m_gameObject, active);
			}
		}

		internal static void SetEnabled(Behaviour b, bool value)
		{
			if (b.m_enabled == value) return;
			b.m_enabled = value;
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb.m_destroyed || !mb.gameObject.activeInHierarchy || s_loading) return;
			if (!mb.m_awoken) Awake(mb);
			else Call(mb, value ? "OnEnable" : "OnDisable", null);
		}

		internal static void KeepOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_keep = true;
		}

		internal static List<Object> FindObjects(Type type, bool includeInactive)
		{
			List<Object> list = new List<Object>();
			foreach (GameObject go in s_objects)
			{
				if (go.m_destroyed || (!includeInactive && !go.activeInHierarchy)) continue;
				if (type.IsInstanceOfType(go)) { list.Add(go); continue; }
				foreach (Component c in go.m_components)
				{
					if (type.IsInstanceOfType(c) && !c.m_destroyed) list.Add(c);
				}
			}
			return list;
		}

		internal static void DestroyLater(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !s_destroyQueue.Contains(obj)) s_destroyQueue.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				bool active = go.activeInHierarchy;
				foreach (Transform child in go.transform.m_children.ToArray()) DestroyNow(child.m_gameObject);
				foreach (Component c in go.m_components.ToArray()) DestroyComponent(c, active);
				if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
				go.transform.m_destroyed = true;
				go.m_destroyed = true;
				s_objects.Remove(go);
				s_sceneObjects.Remove(go);
				return;
			}
			Component comp = obj as Component;
			// Destroying a Transform destroys its whole GameObject here, unlike Unity, which
			// refuses to destroy a Transform component and logs an error instead.
			if (comp is Transform) { DestroyNow(comp.gameObject); return; }
			if (comp != null)
			{
				DestroyComponent(comp, comp.gameObject.activeInHierarchy);
				comp.gameObject.m_components.Remove(comp);
				return;
			}
			obj.m_destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.m_awoken)
			{
				if (active && mb.m_enabled) Call(mb, "OnDisable", null);
				Call(mb, "OnDestroy", null);
			}
			c.m_destroyed = true;
			if (mb != null)
			{
				s_behaviours.Remove(mb);
				s_coroutines.RemoveAll(co => co.m_owner == mb);
				s_invokes.RemoveAll(i => i.owner == mb);
			}
		}

		// ---- messages ----

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == args) { found = m; break; }
					if (n <= 1 && found == null) found = m;
				}
			}
			s_methods[key] = found;
			return found;
		}

		// Calls a script's method by name, as Unity's messages do; false when it has none.
		internal static bool Call(Component target, string name, object arg)
		{
			MethodInfo m = FindMethod(target.GetType(), name, arg != null ? 1 : 0);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 1 ? new object[] { arg } : null;
			try
			{
				IEnumerator routine = m.Invoke(target, args) as IEnumerator;
				if (routine != null && target is MonoBehaviour) StartCoroutine((MonoBehaviour)target, routine, name);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
			return true;
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			s_invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.s_time + time });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return s_invokes.Exists(i => i.owner == owner && (method == null || i.method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry i in s_invokes.ToArray())
			{
				if (i.due > Time.s_time || !s_invokes.Contains(i)) continue;
				s_invokes.Remove(i);
				if (!i.owner.m_destroyed) Call(i.owner, i.method, null);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogWarning("Coroutine couldn't be started because " + owner.name + " is inactive");
				return null;
			}
			Coroutine co = new Coroutine { m_owner = owner, m_root = routine, m_methodName = name };
			co.m_stack.Push(routine);
			co.m_lastStepFrame = Time.s_frameCount;
			Step(co);
			if (!co.m_done) s_coroutines.Add(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_owner == owner && match(co))
				{
					co.m_done = true;
					s_coroutines.Remove(co);
				}
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_done || co.m_lastStepFrame == Time.s_frameCount) continue;
				if (co.m_owner.m_destroyed) { s_coroutines.Remove(co); continue; }
				if (co.m_resumeAt > Time.s_time) continue;
				object wait = co.m_waitFor;
				if (wait is Coroutine && !((Coroutine)wait).m_done) continue;
				if (wait is WWW && !((WWW)wait).isDone) continue;
				if (wait is AsyncOperation && !((AsyncOperation)wait).isDone) continue;
				co.m_waitFor = null;
				co.m_lastStepFrame = Time.s_frameCount;
				Step(co);
				if (co.m_done) s_coroutines.Remove(co);
			}
		}

		static void Step(Coroutine co)
		{
			while (!co.m_done)
			{
				if (co.m_stack.Count == 0) { co.m_done = true; return; }
				IEnumerator top = co.m_stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					co.m_done = true;
					return;
				}
				if (!moved) { co.m_stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.m_stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) { co.m_resumeAt = Time.s_time + ((WaitForSeconds)y).m_seconds; return; }
				if (y is Coroutine || y is WWW || y is AsyncOperation) co.m_waitFor = y;
				return;
			}
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// An Object that is neither a GameObject nor a component comes back as a new instance
			// with default state, unlike Unity, which copies the original's data (a cloned
			// material keeps its color and textures there).
			if (source == null) return (Object)Activator.CreateInstance(original.GetType(), true);
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<KeyValuePair<Component, Component>> added = new List<KeyValuePair<Component, Component>>();
			GameObject copy = CloneTree(source, null, map, added);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Component, Component> p in added) CopyFields(p.Key, p.Value, map);
			// A copy of a placeholder is one too: its scripts' empty fields are filled as the original's would be.
			if (!s_loading) foreach (KeyValuePair<Component, Component> p in added) Wire(p.Value);
			foreach (KeyValuePair<Component, Component> p in added)
			{
				MonoBehaviour mb = p.Value as MonoBehaviour;
				if (mb == null) continue;
				if (s_loading) s_pending.Add(mb);
				else if (mb.gameObject.activeInHierarchy && !mb.m_awoken) Awake(mb);
			}
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> added)
		{
			GameObject go = new GameObject(source.name);
			go.m_activeSelf = source.m_activeSelf;
			go.m_placeholder = source.m_placeholder;
			go.layer = source.layer;
			go.tag = source.tag;
			Transform t = go.transform;
			t.m_parent = parent;
			if (parent != null) parent.m_children.Add(t);
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = t;
			foreach (Component c in source.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_gameObject = go;
				go.m_components.Add(n);
				if (n is MonoBehaviour) s_behaviours.Add((MonoBehaviour)n);
				if (n is Behaviour) ((Behaviour)n).m_enabled = ((Behaviour)c).m_enabled;
				map[c] = n;
				added.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in source.transform.m_children) CloneTree(child.m_gameObject, t, map, added);
			return go;
		}

		static readonly object Skip = new object();

		// Scripts keep their serialized fields (public or [SerializeField]); engine parts keep all their state.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool engine = from.GetType().Namespace == "UnityEngine";
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!engine && !IsSerialized(f)) continue;
					object v = CopyValue(f.GetValue(from), map, 0);
					if (v == Skip && engine) v = f.GetValue(from);
					if (v != Skip) f.SetValue(to, v);
				}
			}
		}

		static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsValueType) return v;
			Object o = v as Object;
			if (o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			if (depth > 8) return Skip;
			Array array = v as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					object e = CopyValue(array.GetValue(i), map, depth + 1);
					copy.SetValue(e == Skip ? array.GetValue(i) : e, i);
				}
				return copy;
			}
			Type type = v.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)v)
				{
					object e = CopyValue(item, map, depth + 1);
					list.Add(e == Skip ? item : e);
				}
				return list;
			}
			if (!type.IsDefined(typeof(SerializableAttribute), false) || v is Delegate || v is IEnumerable) return Skip;
			object n = Activator.CreateInstance(type, true);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (f.IsStatic || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
				object e = CopyValue(f.GetValue(v), map, depth + 1);
				if (e != Skip) f.SetValue(n, e);
			}
			return n;
		}

		// ---- placeholders ----

		// Fills the empty serialized fields of a component on a scene or placeholder object, as the scene
		// would: the scene's own root object of that type, else a blank child placeholder; lists and arrays empty.
		static void Wire(Component c)
		{
			GameObject go = c.gameObject;
			if (go.m_placeholder < 0 || !(c is MonoBehaviour)) return;
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsSerialized(f) || f.GetValue(c) != null) continue;
					Type ft = f.FieldType;
					object value = null;
					// Arrays and lists come out empty, as Unity's serializer makes them;
					// GameObject and component fields, which Unity leaves null when the scene
					// assigns nothing, get the scene's own object or a blank placeholder child
					// here.
					if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(ft);
					else if (go.m_placeholder < PlaceholderDepth && (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract)))
						value = SceneObjectOfType(ft) ?? (object)MakeChild(go, f.Name, ft);
					else if (IsSerializableClass(ft)) value = Blank(ft, 0);
					if (value != null) f.SetValue(c, value);
				}
			}
		}

		// Unity never leaves a field of a [Serializable] class null: it holds one with its defaults, its own empty
		// arrays and lists, and its nested serializable fields filled the same way.
		static bool IsSerializableClass(Type t)
		{
			return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t)
				&& !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}

		static object Blank(Type type, int depth)
		{
			object o = Activator.CreateInstance(type, true);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!IsSerialized(f) || f.GetValue(o) != null) continue;
				Type ft = f.FieldType;
				if (ft.IsArray) f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(ft));
				else if (depth < PlaceholderDepth && IsSerializableClass(ft)) f.SetValue(o, Blank(ft, depth + 1));
			}
			return o;
		}

		static Object SceneObjectOfType(Type type)
		{
			if (type == typeof(GameObject) || type == typeof(Transform)) return null;
			foreach (GameObject go in s_sceneObjects)
			{
				foreach (Component c in go.m_components)
				{
					if (c.GetType() == type && !c.m_destroyed) return c;
				}
			}
			return null;
		}

		static Object MakeChild(GameObject parent, string name, Type type)
		{
			GameObject child = new GameObject(name, parent.m_isAsset);
			child.m_placeholder = parent.m_placeholder + 1;
			child.transform.m_parent = parent.transform;
			parent.transform.m_children.Add(child.transform);
			if (type == typeof(GameObject)) return child;
			if (type == typeof(Transform)) return child.transform;
			return AddComponent(child, type);
		}

		internal static Component AddToPlaceholder(GameObject go, Type type)
		{
			if (go.m_placeholder < 0 || go.m_destroyed || type.IsAbstract || type.IsInterface) return null;
			if (!typeof(Component).IsAssignableFrom(type) || type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return null;
			return AddComponent(go, type);
		}

		internal static Transform PlaceholderChild(GameObject parent, string name)
		{
			if (parent.m_placeholder < 0 || parent.m_placeholder >= PlaceholderDepth) return null;
			return (Transform)MakeChild(parent, name, typeof(Transform));
		}
	}

	internal interface ITick
	{
		void Tick(float dt);
	}
}
