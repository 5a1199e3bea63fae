// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform, MonoBehaviour): plain and headless; see README.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Base of every engine object: a name, and "destroyed means null".</summary>
	public class Object
	{
		[NonSerialized] internal string objName;
		[NonSerialized] internal bool destroyed;
		[NonSerialized] internal bool keepOnLoad;

		public string name
		{
			get { var c = this as Component; return c != null && !ReferenceEquals(c.go, null) ? c.go.objName : objName; }
			set { var c = this as Component; if (c != null && !ReferenceEquals(c.go, null)) c.go.objName = value; else objName = value; }
		}

		internal static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		/// <summary>
		/// Unity's Object.ToString writes the full type name, as in "Cube
		/// (UnityEngine.GameObject)". This stub writes only the short name, so it gives "Cube
		/// (GameObject)".
		/// </summary>
		public static bool operator ==(Object x, Object y)
		{
			bool a = Dead(x), b = Dead(y);
			if (a || b) return a && b;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !Dead(exists); }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Engine.Destroy(obj, false); }
		public static void DestroyImmediate(Object obj) { Engine.Destroy(obj, true); }
		public static void DontDestroyOnLoad(Object target)
		{
			if (Dead(target)) return;
			var c = target as Component;
			if (c != null) c.go.keepOnLoad = true; else target.keepOnLoad = true;
		}
		public static Object[] FindObjectsOfType(Type type) { return Engine.FindObjects(type); }
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])Engine.FindObjects(typeof(T)); }
		public static Object[] FindSceneObjectsOfType(Type type) { return Engine.FindObjects(type); }
		public static Object Instantiate(Object original) { return Cloner.Instantiate(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Instantiate(original, position, rotation); }
	}

	/// <summary>A node of the scene: components, a Transform, a tag, a layer and its own active flag.</summary>
	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> comps = new List<Component>();
		[NonSerialized] internal Transform tr;
		[NonSerialized] internal bool self = true;
		[NonSerialized] internal bool asset;
		[NonSerialized] internal string tagName = "Untagged";
		[NonSerialized] internal int layerNum;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			objName = name;
			asset = Engine.buildingAsset;
			tr = new Transform();
			tr.go = this;
			tr.awoken = true;
			comps.Add(tr);
			if (!asset) Engine.objects.Add(this);
		}

		internal bool ActiveInHierarchy { get { return self && (tr.parentTr == null || tr.parentTr.go.ActiveInHierarchy); } }
		internal bool Live { get { return !destroyed && !asset; } }

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public string tag { set { tagName = value; } }
		public int layer { get { return layerNum; } set { layerNum = value; } }

		/// <summary>Unity 3 semantics: the object's own flag (effective activity also needs every parent active).</summary>
		public bool active { get { return self; } set { Engine.SetActive(this, value, false); } }
		public void SetActiveRecursively(bool state) { Engine.SetActive(this, state, true); }

		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T), true); }

		public T GetComponent<T>()
		{
			foreach (var c in comps) if (!c.destroyed && c is T t) return t;
			return default(T);
		}
		internal Component Comp(Type type)
		{
			foreach (var c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			var all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}
		/// <summary>This object and its descendants, depth first; components of inactive objects are left out (Unity's default).</summary>
		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			Collect(tr, list);
			return list.ToArray();
		}
		static void Collect<T>(Transform t, List<T> list)
		{
			if (!t.go.ActiveInHierarchy || t.go.destroyed) return;
			foreach (var c in t.go.comps) if (!c.destroyed && c is T x) list.Add(x);
			foreach (var ch in t.children.ToArray()) Collect(ch, list);
		}

		public static GameObject Find(string name) { return Engine.FindByName(name); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (var go in Engine.objects) if (go.Live && go.tagName == tag && go.ActiveInHierarchy) list.Add(go);
			return list.ToArray();
		}

		public void SendMessage(string methodName, SendMessageOptions options) { Engine.SendMessage(this, methodName, false, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.SendMessage(this, methodName, true, value, options); }
	}

	/// <summary>Anything attached to a GameObject.</summary>
	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		[NonSerialized] internal bool awoken, started, pendingAwake;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.tr; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName) { Engine.SendMessage(go, methodName, false, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Engine.SendMessage(go, methodName, false, null, options); }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;
		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				// Turning a MonoBehaviour on sends OnEnable, but turning it off sends nothing
				// here. Unity sends OnDisable when an enabled behaviour on an active object is
				// disabled.
				if (value && awoken && go != null && go.Live && go.ActiveInHierarchy && this is MonoBehaviour mb) Engine.Message(mb, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this); }
	}

	public class ScriptableObject : Object
	{
	}

	/// <summary>Position, rotation and scale in a tree; world values go through the parents.</summary>
	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform parentTr;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();
		[NonSerialized] internal Vector3 lp;
		[NonSerialized] internal Quaternion lr = Quaternion.identity;
		[NonSerialized] internal Vector3 ls = new Vector3(1, 1, 1);

		internal Transform() { }

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value.Safe(); } }
		public Vector3 localScale { set { ls = value; } }
		public Vector3 localEulerAngles { set { lr = Quaternion.Euler(value.x, value.y, value.z); } }

		internal Vector3 lossyScale { get { return parentTr == null ? ls : Vector3.Scale(parentTr.lossyScale, ls); } }

		internal Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		internal Vector3 InverseTransformPoint(Vector3 w)
		{
			var s = lossyScale;
			var v = rotation.Inverse() * (w - position);
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Vector3 position
		{
			get { return parentTr == null ? lp : parentTr.TransformPoint(lp); }
			set { lp = parentTr == null ? value : parentTr.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentTr == null ? lr : parentTr.rotation * lr; }
			set { lr = parentTr == null ? value.Safe() : parentTr.rotation.Inverse() * value.Safe(); }
		}
		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		/// <summary>Setting the parent keeps the world position, rotation and scale (as Unity's <c>parent =</c>).</summary>
		public Transform parent
		{
			get { return parentTr; }
			set
			{
				if (ReferenceEquals(value, parentTr)) return;
				for (var p = value; p != null; p = p.parentTr) if (p == this) throw new InvalidOperationException("Cannot parent a transform under itself");
				Vector3 wp = position, s = lossyScale; Quaternion wr = rotation;
				Engine.Reparent(go, () =>
				{
					if (parentTr != null) parentTr.children.Remove(this);
					parentTr = value;
					if (value != null) value.children.Add(this);
				});
				position = wp; rotation = wr;
				if (value != null) { var ps = value.lossyScale; ls = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z)); } else ls = s;
			}
		}

		public int childCount { get { return children.Count; } }
		public int GetChildCount() { return children.Count; }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		/// <summary>A direct child by name, or a path "A/B" of names (inactive children too).</summary>
		public Transform FindChild(string name)
		{
			var t = this;
			foreach (var part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (var c in t.children) if (!c.destroyed && c.go.objName == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { lr = lr * Quaternion.Euler(xAngle, yAngle, zAngle); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
