// Stand-in for the Unity engine's PlayerPrefs (UnityEngine): a plain text file named by UNITY_PLAYERPREFS (default playerprefs.txt); see README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Saved preferences. File: one "type&lt;TAB&gt;key&lt;TAB&gt;value" a line (type i, f or s; \t, \n and \\ escaped).
	/// Loaded lazily and again whenever UNITY_PLAYERPREFS names another file; written on Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, KeyValuePair<char, string>> values;
		static string loadedPath;

		static string FilePath
		{
			get
			{
				var p = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
				return Path.GetFullPath(string.IsNullOrEmpty(p) ? "playerprefs.txt" : p);
			}
		}

		/// <summary>Drops what is in memory; the next access reads the file again.</summary>
		internal static void Forget() { values = null; loadedPath = null; }

		static Dictionary<string, KeyValuePair<char, string>> Values
		{
			get
			{
				var path = FilePath;
				// The store follows the path UNITY_PLAYERPREFS names at each access: when that
				// path differs from the one last loaded, the file there is read again and values
				// set but not saved are dropped, whereas Unity keeps one store per application.
				if (values != null && path == loadedPath) return values;
				values = new Dictionary<string, KeyValuePair<char, string>>();
				loadedPath = path;
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
					{
						var parts = line.Split('\t');
						if (parts.Length != 3 || parts[0].Length != 1) continue;
						values[Unescape(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Unescape(parts[2]));
					}
				return values;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}

		static bool TryGet(string key, char type, out string v)
		{
			KeyValuePair<char, string> e;
			v = null;
			if (key == null || !Values.TryGetValue(key, out e) || e.Key != type) return false;
			v = e.Value;
			return true;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v; int r; return TryGet(key, 'i', out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { string v; float r; return TryGet(key, 'f', out v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return TryGet(key, 's', out v) ? v : defaultValue; }
		public static bool HasKey(string key) { return key != null && Values.ContainsKey(key); }

		public static void SetInt(string key, int value) { Values[key] = new KeyValuePair<char, string>('i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Values[key] = new KeyValuePair<char, string>('f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Values[key] = new KeyValuePair<char, string>('s', value ?? ""); }

		/// <summary>
		/// Nothing reaches the file except through Save, unlike Unity, which also writes the
		/// preferences when the application quits.
		/// </summary>
		public static void Save()
		{
			var v = Values;
			var sb = new StringBuilder();
			foreach (var e in v) sb.Append(e.Value.Key).Append('\t').Append(Escape(e.Key)).Append('\t').Append(Escape(e.Value.Value)).Append('\n');
			var dir = Path.GetDirectoryName(loadedPath);
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(loadedPath, sb.ToString(), new UTF8Encoding(false));
		}
	}
}
