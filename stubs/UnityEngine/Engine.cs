// Stand-in for the Unity engine's player loop (frames, messages, coroutines, scenes, Time) plus the driver the host and tests call; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>
	/// The engine's part: frames at 1/60 s, scene loading through a registered loader, an input queue.
	/// Frame order: input, Start, Update, coroutines, animation clip events, LateUpdate, FixedUpdate, destroys, a pending LoadLevel, time.
	/// An exception thrown by a script during a frame does not stop the frame; the first one is rethrown when it ends.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<Touch> queuedTouches = new List<Touch>();
		static readonly List<KeyCode> queuedKeys = new List<KeyCode>();
		static readonly Dictionary<int, Vector2> lastTouch = new Dictionary<int, Vector2>();
		static Action<string> loader;
		static string pendingLevel;
		static ExceptionDispatchInfo error;
		static int guard;

		internal static bool buildingAsset;
		internal static int deferDepth;
		internal static bool inFrame;
		internal static int frame;
		internal static double time, realTime;
		internal static string levelName = "";

		public static bool QuitRequested { get; internal set; }


		/// <summary>Destroys everything (OnDestroy errors ignored), clears Resources, time, input and pending work.</summary>
		public static void Reset()
		{
			guard++;
			try
			{
				foreach (var go in objects.ToArray()) if (go.Live && go.tr.parentTr == null) DestroyNow(go);
			}
			finally { guard--; error = null; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); toDestroy.Clear(); pendingAwake.Clear();
			queuedTouches.Clear(); queuedKeys.Clear(); lastTouch.Clear();
			Input.current = new Touch[0]; Input.keys.Clear();
			Resources.cache.Clear();
			PlayerPrefs.Forget();
			pendingLevel = null; deferDepth = 0; loading = false; buildingAsset = false; inFrame = false;
			frame = 0; time = 0; realTime = 0; Time.timeScale = 1f; Time.maximumDeltaTime = 1f / 3f;
			levelName = ""; QuitRequested = false;
		}

		public static void RegisterSceneLoader(Action<string> sceneLoader) { loader = sceneLoader; }

		/// <summary>Loads a scene now (outside a frame).</summary>
		public static void LoadScene(string name)
		{
			guard++;
			try { DoLoad(name); }
			finally { guard--; Rethrow(); }
		}

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds * 60f);
			for (int i = 0; i < n; i++) Step();
		}

		public static void QueueTouch(Vector2 screenPos, TouchPhase phase, int fingerId = 0)
		{
			Vector2 last;
			var delta = phase != TouchPhase.Began && lastTouch.TryGetValue(fingerId, out last) ? new Vector2(screenPos.x - last.x, screenPos.y - last.y) : Vector2.zero;
			lastTouch[fingerId] = screenPos;
			if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled) lastTouch.Remove(fingerId);
			queuedTouches.Add(new Touch(screenPos, delta, FrameTime, fingerId, phase));
		}

		public static void QueueKeyDown(KeyCode key) { queuedKeys.Add(key); }

		public static void Step()
		{
			if (inFrame) throw new InvalidOperationException("Engine.Step called inside a frame");
			inFrame = true;
			guard++;
			try
			{
				Input.current = queuedTouches.ToArray(); queuedTouches.Clear();
				Input.keys.Clear(); Input.keys.UnionWith(queuedKeys); queuedKeys.Clear();

				var snapshot = behaviours.ToArray();
				foreach (var b in snapshot) if (Runs(b) && !b.started) RunStart(b);
				foreach (var b in snapshot)
				{
					if (!Runs(b)) continue;
					if (!b.started) RunStart(b);
					if (Runs(b)) Message(b, "Update");
				}
				RunCoroutines();
				foreach (var go in objects.ToArray())
					if (go.Live && go.ActiveInHierarchy) foreach (var a in go.comps.OfType<Animation>().ToArray()) a.Advance(Time.deltaTime);
				foreach (var b in behaviours.ToArray()) if (b.started && Runs(b)) Message(b, "LateUpdate");
				// This stub runs FixedUpdate once per frame, after LateUpdate; Unity runs it on
				// its fixed timestep, zero or more times per frame and before Update.
				foreach (var b in behaviours.ToArray()) if (b.started && Runs(b)) Message(b, "FixedUpdate");
				ProcessDestroys();
				if (pendingLevel != null) DoLoad(pendingLevel);
			}
			finally
			{
				frame++;
				time += Time.deltaTime;
				realTime += FrameTime;
				inFrame = false;
				guard--;
				Rethrow();
			}
		}

		static void Rethrow()
		{
			if (guard > 0 || error == null) return;
			var e = error; error = null;
			e.Throw();
		}

		// ---- scripts' messages ----

		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>Instance methods of that name along the class chain (private and inherited too), most derived first.</summary>
		internal static MethodInfo[] Methods(Type type, string name)
		{
			MethodInfo[] found;
			if (methodCache.TryGetValue((type, name), out found)) return found;
			var list = new List<MethodInfo>();
			for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && !list.Any(x => x.GetBaseDefinition() == m.GetBaseDefinition() && x.GetParameters().Length == m.GetParameters().Length))
						list.Add(m);
			return methodCache[(type, name)] = list.ToArray();
		}

		/// <summary>Calls a parameterless message (or one taking the given argument); a returned IEnumerator runs as a coroutine.</summary>
		internal static void Message(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = null;
			foreach (var x in Methods(b.GetType(), name)) if (x.GetParameters().Length == args.Length) { m = x; break; }
			if (m == null) return;
			Call(() =>
			{
				var r = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
				// Any message here that returns an IEnumerator is started as a coroutine, Update
				// included; Unity does not run Update as a coroutine.
				if (r is IEnumerator e) StartCoroutine(b, e);
			});
		}

		/// <summary>Runs a script's code; inside a frame or a load an exception is kept for the end of it.</summary>
		internal static void Call(Action a)
		{
			if (guard == 0) { a(); return; }
			try { a(); }
			catch (Exception e) { Fail(e); }
		}

		/// <summary>Outside a frame the exception goes to the caller; inside one it is kept for the frame's end.</summary>
		static void Fail(Exception e)
		{
			if (guard == 0) ExceptionDispatchInfo.Capture(e).Throw();
			if (error == null) error = ExceptionDispatchInfo.Capture(e);
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.awoken && b.enabled && b.go.Live && b.go.ActiveInHierarchy; }

		static void RunStart(MonoBehaviour b) { b.started = true; Message(b, "Start"); }

		internal static void SendMessage(GameObject go, string name, bool hasValue, object value, SendMessageOptions options)
		{
			bool received = false;
			if (go != null && !go.destroyed && go.ActiveInHierarchy)
				foreach (var c in go.comps.ToArray())
				{
					if (c.destroyed || !(c is MonoBehaviour)) continue;
					var ms = Methods(c.GetType(), name);
					MethodInfo m = null; object[] args = null;
					if (hasValue)
						foreach (var x in ms)
						{
							var ps = x.GetParameters();
							if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) { m = x; args = new[] { value }; break; }
						}
					if (m == null) foreach (var x in ms) if (x.GetParameters().Length == 0) { m = x; args = new object[0]; break; }
					if (m == null && !hasValue) foreach (var x in ms) if (x.GetParameters().Length == 1) { m = x; var pt = x.GetParameters()[0].ParameterType; args = new[] { pt.IsValueType ? Activator.CreateInstance(pt) : null }; break; }
					if (m == null) continue;
					received = true;
					Call(() =>
					{
						var r = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
						if (r is IEnumerator e) StartCoroutine((MonoBehaviour)c, e);
					});
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Fail(new MissingMethodException("SendMessage " + name + " has no receiver!"));
		}

		/// <summary>Sends a message to every live, active behaviour (OnApplicationQuit and the like).</summary>
		internal static void Broadcast(string name, params object[] args)
		{
			foreach (var b in behaviours.ToArray()) if (!b.destroyed && b.awoken && b.go.Live && b.go.ActiveInHierarchy) Message(b, name, args);
		}

		// ---- objects: components, activation, destruction, finding ----

		internal static object Create(Type type)
		{
			if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				return Activator.CreateInstance(type, true);
			return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
		}

		/// <summary>Adds a component; its Awake runs now if the object is live and active (deferred during a scene load).</summary>
		internal static Component AddComponent(GameObject go, Type type, bool required)
		{
			if (required)
				foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
					if (rc.type != null && go.Comp(rc.type) == null) AddComponent(go, rc.type, true);
			var c = Attach(go, type);
			TryAwake(c);
			return c;
		}

		/// <summary>Creates and attaches a component without any message.</summary>
		internal static Component Attach(GameObject go, Type type)
		{
			if (type == typeof(Transform)) return go.tr;
			var c = (Component)Create(type);
			c.go = go;
			go.comps.Add(c);
			if (!go.asset && c is MonoBehaviour mb) behaviours.Add(mb);
			return c;
		}

		internal static void TryAwake(Component c)
		{
			if (c.awoken || c.destroyed || c.go.asset || c.go.destroyed || !c.go.ActiveInHierarchy) return;
			if (deferDepth > 0)
			{
				if (!c.pendingAwake) { c.pendingAwake = true; pendingAwake.Add(c); }
				return;
			}
			c.awoken = true;
			if (c is MonoBehaviour mb)
			{
				Message(mb, "Awake");
				if (mb.enabled && !mb.destroyed && mb.go.ActiveInHierarchy) Message(mb, "OnEnable");
			}
		}

		internal static void AwakeObject(GameObject go) { foreach (var c in go.comps.ToArray()) TryAwake(c); }

		static void FlushAwake()
		{
			while (pendingAwake.Count > 0)
			{
				var list = pendingAwake.ToArray();
				pendingAwake.Clear();
				foreach (var c in list) { c.pendingAwake = false; TryAwake(c); }
			}
		}

		internal static List<GameObject> Subtree(GameObject go)
		{
			var list = new List<GameObject>();
			void Walk(Transform t) { list.Add(t.go); foreach (var c in t.children) Walk(c); }
			Walk(go.tr);
			return list;
		}

		internal static void SetActive(GameObject go, bool value, bool recursive)
		{
			Reparent(go, () =>
			{
				go.self = value;
				if (recursive) foreach (var o in Subtree(go)) o.self = value;
			});
		}

		/// <summary>Applies a change that may alter which objects of the subtree are active, then wakes or stops them.</summary>
		internal static void Reparent(GameObject go, Action change)
		{
			var sub = Subtree(go);
			var before = sub.Select(o => o.ActiveInHierarchy).ToArray();
			change();
			for (int i = 0; i < sub.Count; i++)
			{
				var o = sub[i];
				if (o.destroyed || o.asset) continue;
				bool now = o.ActiveInHierarchy;
				if (!before[i] && now)
				{
					foreach (var c in o.comps.ToArray())
					{
						if (!c.awoken) TryAwake(c);
						else if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed) Message(mb, "OnEnable");
					}
				}
				else if (before[i] && !now)
				{
					foreach (var c in o.comps) if (c is MonoBehaviour mb) { StopCoroutines(mb); if (mb.awoken) Message(mb, "OnDisable"); }
				}
			}
		}

		internal static void Destroy(Object obj, bool immediate)
		{
			if (Object.Dead(obj)) return;
			var go = obj as GameObject ?? (obj as Component)?.go;
			if (go != null && go.asset) return; // Unity refuses to destroy assets
			if (immediate) DestroyNow(obj);
			else if (!toDestroy.Contains(obj)) toDestroy.Add(obj);
		}

		static void ProcessDestroys()
		{
			while (toDestroy.Count > 0)
			{
				var list = toDestroy.ToArray();
				toDestroy.Clear();
				foreach (var o in list) DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.tr.parentTr != null) { go.tr.parentTr.children.Remove(go.tr); go.tr.parentTr = null; }
				foreach (var o in Subtree(go))
				{
					foreach (var c in o.comps.ToArray()) KillComponent(c);
					o.destroyed = true;
				}
				objects.RemoveAll(x => x.destroyed);
			}
			else if (obj is Component c)
			{
				if (c is Transform) return;
				KillComponent(c);
				c.go.comps.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void KillComponent(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour mb)
			{
				StopCoroutines(mb);
				if (mb.awoken) Message(mb, "OnDestroy");
				behaviours.Remove(mb);
			}
			c.destroyed = true;
		}

		internal static Object[] FindObjects(Type type)
		{
			var list = new List<Object>();
			foreach (var go in objects)
			{
				if (!go.Live || !go.ActiveInHierarchy) continue;
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (var c in go.comps) if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
			}
			var arr = (Object[])Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), list.Count);
			list.CopyTo(arr);
			return arr;
		}

		/// <summary>GameObject.Find: an active scene object by name, or by a path "A/B" from an object named A.</summary>
		internal static GameObject FindByName(string name)
		{
			var parts = name.Split(new[] { '/' }, 2);
			bool rootOnly = name.StartsWith("/");
			if (rootOnly) parts = name.Substring(1).Split(new[] { '/' }, 2);
			foreach (var go in objects)
			{
				if (!go.Live || go.objName != parts[0] || !go.ActiveInHierarchy) continue;
				if (rootOnly && go.tr.parentTr != null) continue;
				if (parts.Length == 1) return go;
				var t = go.tr.FindChild(parts[1]);
				if (t != null && t.go.ActiveInHierarchy) return t.go;
			}
			return null;
		}

		// ---- scenes ----

		/// <summary>Inside a frame (or a load) the load waits for the frame's end; from the driver it happens now.</summary>
		internal static void LoadLevel(string name)
		{
			if (inFrame || loading) pendingLevel = name;
			else LoadScene(name);
		}

		static bool Kept(GameObject go)
		{
			for (var t = go.tr; t != null; t = t.parentTr) if (t.go.keepOnLoad) return true;
			return false;
		}

		static bool loading;

		static void DoLoad(string name)
		{
			pendingLevel = null;
			loading = true;
			ProcessDestroys();
			foreach (var go in objects.ToArray()) if (go.Live && go.tr.parentTr == null && !Kept(go)) DestroyNow(go);
			levelName = name;
			deferDepth++;
			try { if (loader != null) Call(() => loader(name)); }
			finally { deferDepth--; }
			try { FlushAwake(); }
			finally { loading = false; }
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			if (routine == null) { co.done = true; return co; }
			if (owner.destroyed || !owner.go.Live || !owner.go.ActiveInHierarchy)
			{
				Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			co.stack.Push(routine);
			coroutines.Add(co);
			Resume(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour b)
		{
			foreach (var c in coroutines) if (c.owner == (object)b) c.done = true;
			coroutines.RemoveAll(c => c.done);
		}

		/// <summary>Resumes the ready coroutines; one waiting on a coroutine that ends in this pass resumes in it too.</summary>
		static void RunCoroutines()
		{
			var pass = coroutines.ToArray();
			var resumed = new HashSet<Coroutine>();
			bool again = true;
			while (again)
			{
				again = false;
				foreach (var co in pass)
				{
					if (co.done || resumed.Contains(co) && !(co.waitingOn is Coroutine)) continue;
					var o = co.owner;
					if (o.destroyed || !o.go.Live || !o.go.ActiveInHierarchy) { co.done = true; continue; }
					if (!Ready(co)) continue;
					if (resumed.Contains(co) && co.waitingOn is Coroutine) again = true;
					resumed.Add(co);
					Resume(co);
					if (co.done) again = true;
				}
			}
			coroutines.RemoveAll(c => c.done);
		}

		static bool Ready(Coroutine co)
		{
			var w = co.waitingOn;
			if (w is WaitForSeconds) return time + 1e-6 >= co.until;
			if (w is Coroutine other) return other.done;
			return frame > co.yieldFrame;
		}

		/// <summary>Runs a coroutine until its next yield; nested IEnumerators run first, to completion.</summary>
		static void Resume(Coroutine co)
		{
			co.waitingOn = null;
			{
				while (co.stack.Count > 0)
				{
					var top = co.stack.Peek();
					bool more;
					try { more = top.MoveNext(); }
					catch (Exception e) { co.done = true; Fail(e); return; }
					if (co.done) return;
					if (!more) { co.stack.Pop(); continue; }
					var y = top.Current;
					if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
					if (y is Coroutine other && other.done) continue;
					co.waitingOn = y;
					co.yieldFrame = frame;
					if (y is WaitForSeconds ws) co.until = time + ws.seconds;
					return;
				}
				co.done = true;
			}
		}
	}

	/// <summary>Frame time: 1/60 s per frame, scaled by timeScale.</summary>
	public static class Time
	{
		static float scale = 1f;
		/// <summary>
		/// In this stub deltaTime is always 1/60 s times timeScale, however long the frame really
		/// took; in Unity it follows the measured frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameTime * scale; } }
		public static float timeScale { get { return scale; } set { scale = value; } }
		/// <summary>
		/// realtimeSinceStartup here moves on by exactly 1/60 s for each stepped frame and ignores
		/// the wall clock, unlike Unity, which reports the real time elapsed.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)Engine.realTime; } }
		/// <summary>
		/// This stub only stores maximumDeltaTime and deltaTime never reads it, whereas Unity caps
		/// deltaTime at this value.
		/// </summary>
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal int yieldFrame;
		internal double until;
		internal bool done;
		internal Coroutine() { }
	}

	public class AsyncOperation
	{
		internal AsyncOperation() { }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
