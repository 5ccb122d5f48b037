// Stand-in for the Unity engine: PlayerPrefs, saved values kept in a file the host names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// key -> type letter (i, f, s) + value as text
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string filePath;

		/// <summary>The file the prefs are kept in: setting it loads that file (empty if missing); every Set writes
		/// it. Null keeps them in memory only.</summary>
		public static string FilePath
		{
			get { return filePath; }
			set
			{
				filePath = value;
				values.Clear();
				if (value == null || !File.Exists(value)) return;
				foreach (string line in File.ReadAllLines(value))
				{
					int tab = line.IndexOf('\t');
					if (tab >= 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v = Get(key, 'i');
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string v = Get(key, 'f');
			return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}

		public static string GetString(string key, string defaultValue = "") { return Get(key, 's') ?? defaultValue; }

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value); }

		// A value stored as another type reads as missing, as in the engine.
		static string Get(string key, char type)
		{
			string v;
			return values.TryGetValue(key, out v) && v[0] == type ? v.Substring(1) : null;
		}

		static void Set(string key, char type, string value)
		{
			values[key] = type + value;
			if (filePath == null) return;
			var text = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in values)
				text.Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value)).Append('\n');
			File.WriteAllText(filePath, text.ToString());
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
	}
}
