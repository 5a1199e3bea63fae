// Stand-in for the Unity engine's camera, physics queries, input and screen (Camera, Physics, BoxCollider, Input, Screen): orthographic and headless; see README.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>An orthographic camera: a screen point maps to the world point under it, looking along the camera's +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

		/// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (var go in Engine.objects)
					if (go.Live && go.tagName == "MainCamera" && go.ActiveInHierarchy)
						foreach (var c in go.comps) if (!c.destroyed && c is Camera cam && cam.enabled) return cam;
				return null;
			}
		}

		float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			var t = transform;
			float k = UnitsPerPixel;
			var rot = t.rotation;
			var origin = t.position + rot * new Vector3((position.x - Screen.width / 2f) * k, (position.y - Screen.height / 2f) * k, 0);
			return new Ray(origin, rot * Vector3.forward);
		}

		/// <summary>The screen point (pixels, origin bottom-left; z = distance along the view) of a world point.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var t = transform;
			var local = t.rotation.Inverse() * (position - t.position);
			float k = UnitsPerPixel;
			return new Vector3(local.x / k + Screen.width / 2f, local.y / k + Screen.height / 2f, local.z);
		}
	}

	public class Collider : Component
	{
		internal bool enabledFlag = true;
		internal virtual Bounds WorldBounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public Bounds bounds { get { return WorldBounds; } }
	}

	/// <summary>A box; its world bounds come from center and size scaled by the object's scale (rotation ignored).</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
		public Vector3 extents { get { return size * 0.5f; } }
		internal override Bounds WorldBounds
		{
			get
			{
				var t = transform;
				var s = t.lossyScale;
				var sz = Vector3.Scale(size, s);
				return new Bounds(t.TransformPoint(center), new Vector3(Math.Abs(sz.x), Math.Abs(sz.y), Math.Abs(sz.z)));
			}
		}
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;
		internal Vector3 hitPoint;
		public Collider collider { get { return hitCollider; } }
		public Vector3 point { get { return hitPoint; } }
		public Transform transform { get { return hitCollider == null ? null : hitCollider.transform; } }
	}

	public class Collision
	{
	}

	/// <summary>Queries against the enabled BoxColliders of active scene objects; no simulation.</summary>
	public static class Physics
	{
		const int DefaultRaycastLayers = ~(1 << 2);

		static IEnumerable<Collider> Colliders()
		{
			foreach (var go in Engine.objects.ToArray())
				if (go.Live && go.ActiveInHierarchy)
					foreach (var c in go.comps) if (!c.destroyed && c is Collider col && col.enabledFlag) yield return col;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (var c in Colliders())
			{
				if ((layerMask & (1 << c.go.layerNum)) == 0) continue;
				float t;
				// A box that contains the ray's origin counts as a hit at distance 0 here. In
				// Unity, a raycast that starts inside a collider does not report that collider.
				if (Hit(ray, c.WorldBounds, out t) && t <= distance && t < best)
				{
					best = t;
					hitInfo.hitCollider = c; hitInfo.hitPoint = ray.GetPoint(t);
				}
			}
			return hitInfo.hitCollider != null;
		}

		/// <summary>Slab test of a ray against a box; t is the entry distance (0 when the origin is inside).</summary>
		static bool Hit(Ray ray, Bounds b, out float t)
		{
			double tmin = 0, tmax = double.PositiveInfinity;
			var o = ray.origin; var d = ray.direction; var mn = b.min; var mx = b.max;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { mn.x, mn.y, mn.z }, maxs = { mx.x, mx.y, mx.z };
			t = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) return false;
					continue;
				}
				double t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				if (t1 > t2) { var s = t1; t1 = t2; t2 = s; }
				if (t1 > tmin) tmin = t1;
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			t = (float)tmin;
			return true;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			var list = new List<Collider>();
			foreach (var c in Colliders())
			{
				var b = c.WorldBounds; var mn = b.min; var mx = b.max;
				float dx = Math.Max(mn.x - position.x, Math.Max(0, position.x - mx.x));
				float dy = Math.Max(mn.y - position.y, Math.Max(0, position.y - mx.y));
				float dz = Math.Max(mn.z - position.z, Math.Max(0, position.z - mx.z));
				if (dx * dx + dy * dy + dz * dz <= radius * radius) list.Add(c);
			}
			return list.ToArray();
		}
	}

	public static class GeometryUtility
	{
		/// <summary>True when the box is on the inner (normal) side of, or crosses, every plane.</summary>
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			var mn = bounds.min; var mx = bounds.max;
			foreach (var p in planes)
			{
				var v = new Vector3(p.normal.x >= 0 ? mx.x : mn.x, p.normal.y >= 0 ? mx.y : mn.y, p.normal.z >= 0 ? mx.z : mn.z);
				if (Vector3.Dot(p.normal, v) + p.distance < 0) return false;
			}
			return true;
		}
	}

	public struct LayerMask
	{
		/// <summary>
		/// Only "GUI" is known here, so every other name gives -1. Unity's built-in layers, such as
		/// "Default" (0) and "Ignore Raycast" (2), would give their numbers instead.
		/// </summary>
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>
		{
			{ "GUI", 8 }
		};
		public static int NameToLayer(string layerName) { int l; return layerName != null && layers.TryGetValue(layerName, out l) ? l : -1; }
	}

	public struct Touch
	{
		internal Touch(Vector2 position, Vector2 deltaPosition, float deltaTime, int fingerId, TouchPhase phase)
		{
			this.position = position; this.deltaPosition = deltaPosition; this.deltaTime = deltaTime; this.fingerId = fingerId; this.phase = phase;
		}
		public Vector2 position { get; }
		public Vector2 deltaPosition { get; }
		public float deltaTime { get; }
		public int fingerId { get; }
		public TouchPhase phase { get; }
	}

	/// <summary>This frame's touches and keys, taken from the queue that Engine.QueueTouch/QueueKeyDown fill.</summary>
	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	/// <summary>A fixed portrait screen of 320x480 pixels.</summary>
	public static class Screen
	{
		public static int width { get { return 320; } }
		public static int height { get { return 480; } }
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToLandscapeRight { get; set; }
		public static bool autorotateToPortrait { get; set; } = true;
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		internal const int SystemSetting = -2;
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }
	public enum CameraClearFlags { Skybox = 1, Depth = 3 }
	public enum ScreenOrientation { Portrait = 1, AutoRotation = 5 }
	public enum KeyCode { Escape = 27 }
}
