// Stand-in for Unity's PlayerPrefs: string/int/float values by key, kept in Host.playerPrefsPath
// (one "key<TAB>type<TAB>value" line each) when the host sets one, else in memory.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> _values;

		static Dictionary<string, object> values
		{
			get
			{
				if (_values == null)
					Load();
				return _values;
			}
		}

		/// <summary>
		/// This member exists only in the stub and is not part of Unity's PlayerPrefs. It drops the
		/// in-memory values so the next read reloads them from Host.playerPrefsPath.
		/// </summary>
		internal static void Reset() { _values = null; }

		static void Load()
		{
			_values = new Dictionary<string, object>();
			if (Host.playerPrefsPath == null || !File.Exists(Host.playerPrefsPath))
				return;
			foreach (string line in File.ReadAllLines(Host.playerPrefsPath))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3)
					continue;
				string v = Unescape(p[2]);
				_values[Unescape(p[0])] = p[1] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
					: p[1] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
			}
		}

		public static void Save()
		{
			// With no Host.playerPrefsPath set, nothing is written and the values live in memory
			// only. Unity's Save always writes to the platform's own store.
			if (Host.playerPrefsPath == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
				lines.Add(Escape(kv.Key) + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t"
					+ Escape(System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
			File.WriteAllLines(Host.playerPrefsPath, lines);
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else
					b.Append(s[i]);
			}
			return b.ToString();
		}

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }

		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
	}
}
