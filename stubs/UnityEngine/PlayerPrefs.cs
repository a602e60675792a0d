// Stand-in for the Unity engine (not the engine's code): player preferences, kept in memory and
// written to PlayerPrefs.json under Application.persistentDataPath by Save (and on quitting).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public sealed class PlayerPrefs
	{
		static Dictionary<string, object> s_Values;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_Values == null)
					Load();
				return s_Values;
			}
		}

		// The saved values are read again at the next use (the host changed the folder or reset).
		internal static void Reload()
		{
			s_Values = null;
		}

		// Between tests: no values, and none saved.
		internal static void Clear()
		{
			s_Values = new Dictionary<string, object>();
			if (File.Exists(FilePath))
				File.Delete(FilePath);
		}

		static void Load()
		{
			s_Values = new Dictionary<string, object>();
			if (!File.Exists(FilePath))
				return;
			JObject saved = JObject.Parse(File.ReadAllText(FilePath));
			foreach (JProperty p in saved.Properties())
			{
				if (p.Value.Type == JTokenType.Integer)
					s_Values[p.Name] = p.Value.Value<int>();
				else
					s_Values[p.Name] = p.Value.Value<string>();
			}
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? string.Empty;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString(string key)
		{
			return GetString(key, string.Empty);
		}

		public static string GetString(string key, string defaultValue)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void Save()
		{
			if (s_Values == null)
				return;
			JObject saved = new JObject();
			foreach (KeyValuePair<string, object> pair in s_Values)
				saved[pair.Key] = JToken.FromObject(pair.Value);
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllText(FilePath, saved.ToString(Formatting.Indented));
		}
	}
}
