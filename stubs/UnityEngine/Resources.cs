// Stand-in for the Unity engine's Resources and Instantiate (UnityEngine): views read from JSON files under Resources/, clones by field copy; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Resources.Load(path) reads &lt;root&gt;/path.json (root: UNITY_RESOURCES, else Resources/ beside the program) once,
	/// into an asset template: not in the scene, never updated, no Awake. See the view format in the README.
	/// </summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			var o = Views.Load(path);
			if (o == null) return null;
			if (systemTypeInstance == null || systemTypeInstance.IsInstanceOfType(o)) return o;
			if (o is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance)) return go.Comp(systemTypeInstance);
			return null;
		}

		/// <summary>
		/// Nothing is unloaded and the cache keeps every template it has built, whereas Unity frees
		/// loaded assets that nothing references any more.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	/// <summary>Builds view files into asset templates.</summary>
	static class Views
	{
		static string Root
		{
			get
			{
				var r = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
				return string.IsNullOrEmpty(r) ? Path.Combine(AppContext.BaseDirectory, "Resources") : r;
			}
		}

		internal static Object Load(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			path = path.Replace('\\', '/').Trim('/');
			Object o;
			if (Resources.cache.TryGetValue(path, out o)) return o;
			var file = Path.Combine(Root, path + ".json");
			if (!File.Exists(file)) return null;
			using (var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
			{
				bool saved = Engine.buildingAsset;
				Engine.buildingAsset = true;
				try { return Build(path, doc.RootElement.Clone()); }
				catch (Exception e) { Resources.cache.Remove(path); throw new InvalidDataException("View " + file + ": " + e.Message, e); }
				finally { Engine.buildingAsset = saved; }
			}
		}

		static Object Build(string path, JsonElement root)
		{
			string defaultName = path.Substring(path.LastIndexOf('/') + 1);
			JsonElement t;
			if (root.TryGetProperty("$type", out t) && !root.TryGetProperty("components", out _))
			{
				// A plain asset (a ScriptableObject such as a spawn group, a clip...): its fields straight from the object.
				var type = FindType(t.GetString());
				var asset = (Object)Engine.Create(type);
				asset.objName = defaultName;
				Resources.cache[path] = asset;
				SetMembers(asset, root, null);
				return asset;
			}
			var pending = new List<KeyValuePair<object, JsonElement>>();
			var go = BuildObject(root, defaultName, pending);
			Resources.cache[path] = go;
			foreach (var p in pending) SetMembers(p.Key, p.Value, go);
			return go;
		}

		static GameObject BuildObject(JsonElement e, string defaultName, List<KeyValuePair<object, JsonElement>> pending)
		{
			JsonElement v;
			var go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : defaultName);
			if (e.TryGetProperty("tag", out v)) go.tagName = v.GetString();
			if (e.TryGetProperty("layer", out v)) go.layerNum = v.GetInt32();
			if (e.TryGetProperty("active", out v)) go.self = v.GetBoolean();
			if (e.TryGetProperty("position", out v)) go.tr.lp = (Vector3)Convert(v, typeof(Vector3), null);
			if (e.TryGetProperty("rotation", out v)) go.tr.lr = (Quaternion)Convert(v, typeof(Quaternion), null);
			if (e.TryGetProperty("scale", out v)) go.tr.ls = (Vector3)Convert(v, typeof(Vector3), null);
			if (e.TryGetProperty("components", out v))
				foreach (var ce in v.EnumerateArray())
				{
					var type = FindType(ce.GetProperty("$type").GetString());
					var c = type == typeof(Transform) ? go.tr : Engine.Attach(go, type);
					pending.Add(new KeyValuePair<object, JsonElement>(c, ce));
				}
			if (e.TryGetProperty("children", out v))
				foreach (var ch in v.EnumerateArray())
				{
					var child = BuildObject(ch, "GameObject", pending);
					child.tr.parentTr = go.tr;
					go.tr.children.Add(child.tr);
				}
			return go;
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>A type by short (or full) name in the loaded assemblies (the game's assembly "Game" is loaded if need be).</summary>
		internal static Type FindType(string name)
		{
			Type found;
			if (types.TryGetValue(name, out found)) return found;
			for (int pass = 0; pass < 2 && found == null; pass++)
			{
				if (pass == 1)
				{
					try { Assembly.Load("Game"); } catch { }
					var entry = Assembly.GetEntryAssembly();
					if (entry != null) foreach (var an in entry.GetReferencedAssemblies()) { try { Assembly.Load(an); } catch { } }
				}
				foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] all;
					try { all = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { all = ex.Types.Where(x => x != null).ToArray(); }
					foreach (var ty in all)
						if ((ty.Name == name || ty.FullName == name) && (found == null || typeof(Object).IsAssignableFrom(ty) && !typeof(Object).IsAssignableFrom(found)))
							found = ty;
				}
			}
			if (found == null) throw new TypeLoadException("No type named " + name);
			return types[name] = found;
		}

		static readonly BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Sets each key but "$type" on the public field or settable property of that name, else a non-public field.</summary>
		static void SetMembers(object target, JsonElement e, GameObject root)
		{
			var type = target.GetType();
			foreach (var p in e.EnumerateObject())
			{
				if (p.Name == "$type") continue;
				if (p.Name == "name" && target is Object o && !(target is Component)) { o.objName = p.Value.GetString(); continue; }
				var f = FindField(type, p.Name);
				if (f != null) { f.SetValue(target, Convert(p.Value, f.FieldType, root)); continue; }
				var prop = FindProperty(type, p.Name);
				if (prop != null) { prop.GetSetMethod(true).Invoke(target, new[] { Convert(p.Value, prop.PropertyType, root) }); continue; }
				f = FindField(type, p.Name, true);
				if (f != null) { f.SetValue(target, Convert(p.Value, f.FieldType, root)); continue; }
				throw new MissingMemberException(type.Name + " has no field or settable property " + p.Name);
			}
		}

		static FieldInfo FindField(Type type, string name, bool any = false)
		{
			for (var t = type; t != null; t = t.BaseType)
			{
				var f = t.GetField(name, All | BindingFlags.DeclaredOnly);
				if (f != null && !f.IsStatic && !f.IsInitOnly && (any || f.IsPublic)) return f;
			}
			return null;
		}

		static PropertyInfo FindProperty(Type type, string name)
		{
			for (var t = type; t != null; t = t.BaseType)
			{
				var p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
				if (p != null && p.GetIndexParameters().Length == 0 && p.GetSetMethod(true) != null) return p;
			}
			return null;
		}

		static float F(JsonElement a, int i, float d) { return a.GetArrayLength() > i ? a[i].GetSingle() : d; }

		/// <summary>A JSON value as a value of the target type (see the view format).</summary>
		internal static object Convert(JsonElement v, Type t, GameObject root)
		{
			if (v.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			var u = Nullable.GetUnderlyingType(t);
			if (u != null) t = u;
			if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
			if (t == typeof(bool)) return v.GetBoolean();
			if (t.IsPrimitive || t == typeof(decimal)) return System.Convert.ChangeType(v.GetDouble(), t, System.Globalization.CultureInfo.InvariantCulture);
			if (t == typeof(Vector2)) return new Vector2(F(v, 0, 0), F(v, 1, 0));
			if (t == typeof(Vector3)) return new Vector3(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0));
			if (t == typeof(Color)) return new Color(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 1));
			if (t == typeof(Quaternion)) return Quaternion.Euler(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0));
			if (t.IsArray)
			{
				var items = v.EnumerateArray().ToArray();
				var arr = Array.CreateInstance(t.GetElementType(), items.Length);
				for (int i = 0; i < items.Length; i++) arr.SetValue(Convert(items[i], t.GetElementType(), root), i);
				return arr;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(t);
				foreach (var item in v.EnumerateArray()) list.Add(Convert(item, t.GetGenericArguments()[0], root));
				return list;
			}
			if (typeof(Object).IsAssignableFrom(t) && v.ValueKind == JsonValueKind.String)
			{
				var s = v.GetString();
				Object o;
				if (s.StartsWith("#"))
				{
					var tr = root == null ? null : s == "#" ? root.tr : root.tr.FindChild(s.Substring(1));
					if (tr == null) throw new InvalidDataException("No object at " + s);
					o = tr.go;
				}
				else o = Load(s);
				if (o == null) throw new InvalidDataException("No view " + s);
				if (t.IsInstanceOfType(o)) return o;
				if (o is GameObject g && typeof(Component).IsAssignableFrom(t)) return g.Comp(t);
				throw new InvalidDataException(s + " is no " + t.Name);
			}
			if (v.ValueKind == JsonValueKind.Object)
			{
				JsonElement ty;
				var target = Engine.Create(v.TryGetProperty("$type", out ty) ? FindType(ty.GetString()) : t);
				SetMembers(target, v, root);
				return target;
			}
			throw new InvalidDataException("Cannot read " + v.GetRawText() + " as " + t.Name);
		}
	}

	/// <summary>
	/// Instantiate: a deep copy of the GameObject tree. Each component is constructed fresh (field initializers run), then its
	/// serialized fields are copied (the engine's own components: all their state); references into the copied tree point at
	/// the copy. The copy is a live scene object; Awake/OnEnable run once the whole tree is built.
	/// </summary>
	static class Cloner
	{
		static readonly Assembly stubs = typeof(Object).Assembly;

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (Object.Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var srcRoot = original as GameObject ?? (original as Component)?.go;
			if (srcRoot == null)
			{
				var copy = (Object)Engine.Create(original.GetType());
				map[original] = copy;
				CopyFields(original, copy, map, 0);
				copy.objName = original.name + "(Clone)";
				return copy;
			}
			bool saved = Engine.buildingAsset;
			Engine.buildingAsset = false;
			GameObject root;
			try
			{
				var pairs = new List<KeyValuePair<Component, Component>>();
				root = CloneTree(srcRoot, map, pairs);
				foreach (var p in pairs) CopyFields(p.Key, p.Value, map, 0);
			}
			finally { Engine.buildingAsset = saved; }
			root.objName = srcRoot.objName + "(Clone)";
			root.tr.lp = position ?? srcRoot.tr.position;
			root.tr.lr = rotation.HasValue ? rotation.Value.Safe() : srcRoot.tr.rotation;
			foreach (var go in Engine.Subtree(root)) Engine.AwakeObject(go);
			return original is GameObject ? root : (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var go = new GameObject(src.objName) { tagName = src.tagName, layerNum = src.layerNum, self = src.self };
			map[src] = go;
			map[src.tr] = go.tr;
			go.tr.lp = src.tr.lp; go.tr.lr = src.tr.lr; go.tr.ls = src.tr.ls;
			foreach (var c in src.comps)
			{
				if (c.destroyed || c is Transform) continue;
				var n = Engine.Attach(go, c.GetType());
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (var ch in src.tr.children)
			{
				if (ch.destroyed) continue;
				var cc = CloneTree(ch.go, map, pairs);
				cc.tr.parentTr = go.tr;
				go.tr.children.Add(cc.tr);
			}
			return go;
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
			if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			// A field declared outside the stub assembly is copied only when it is public, so a
			// private field marked SerializeField, which Unity would copy, keeps its initializer's
			// value in the clone.
			return f.DeclaringType.Assembly == stubs || f.IsPublic;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
		{
			for (var t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!Serialized(f)) continue;
					object nv;
					if (TryCopy(f.GetValue(src), map, depth, out nv)) f.SetValue(dst, nv);
				}
		}

		/// <summary>The value the copy gets; false when Unity would not serialize it (the copy keeps its initializer's value).</summary>
		static bool TryCopy(object v, Dictionary<object, object> map, int depth, out object nv)
		{
			nv = v;
			if (v == null) return true;
			if (v is Object o) { object m; if (map.TryGetValue(o, out m)) nv = m; return true; }
			var t = v.GetType();
			// Any struct is copied whole, with all its fields, whereas Unity copies only
			// serializable structs and its own value types.
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return true;
			// Below nesting depth 8 a value is not copied, so the copy keeps its initializer's
			// value; Unity's serializer goes down to depth 10.
			if (v is Delegate || depth > 8) return false;
			if (v is Array a)
			{
				var arr = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) { object e; if (TryCopy(a.GetValue(i), map, depth + 1, out e)) arr.SetValue(e, i); }
				nv = arr;
				return true;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(t);
				foreach (var item in (IList)v) { object e; list.Add(TryCopy(item, map, depth + 1, out e) ? e : null); }
				nv = list;
				return true;
			}
			if ((t.Attributes & TypeAttributes.Serializable) != 0 && t.Assembly != typeof(object).Assembly && !(t.Namespace ?? "").StartsWith("System"))
			{
				nv = Engine.Create(t);
				CopyFields(v, nv, map, depth + 1);
				return true;
			}
			return false;
		}
	}
}
