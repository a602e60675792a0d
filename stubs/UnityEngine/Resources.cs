// Stand-in for the Unity engine (not the engine's code): assets loaded by path. Resources.Load reads
// Assets/Resources/<path>.<ext> (EngineHost.ResourcesRoot): text files give a TextAsset, a JSON file
// fills a ScriptableObject of the asked type, a path the host registered gives that prefab, and art
// (textures, sprites, sounds, fonts ...) gives a blank placeholder since no art ships. A missing
// asset gives null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_Bytes;

		internal TextAsset(byte[] bytes, string name)
		{
			m_Bytes = bytes;
			this.name = name;
		}

		public string text
		{
			get
			{
				// A byte-order mark is not part of the text.
				int start = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
				return System.Text.Encoding.UTF8.GetString(m_Bytes, start, m_Bytes.Length - start);
			}
		}

		public byte[] bytes
		{
			get { return m_Bytes; }
		}

		public override string ToString()
		{
			return text;
		}
	}

	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
			instance.name = string.Empty;
			instance.SendMessageIfPresent("Awake");
			instance.SendMessageIfPresent("OnEnable");
			return instance;
		}

		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}

		void SendMessageIfPresent(string message)
		{
			for (Type t = GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
			{
				MethodInfo method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					try
					{
						method.Invoke(this, null);
					}
					catch (TargetInvocationException e)
					{
						Debug.LogException(e.InnerException);
					}
					return;
				}
			}
		}
	}

	// A finished (or running) background operation.
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_IsDone = true;

		internal bool isDone
		{
			get { return m_IsDone; }
		}
	}

	public sealed class Resources
	{
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			Type type = systemTypeInstance ?? typeof(Object);
			string key = path + "|" + type.FullName;
			Object loaded;
			if (s_Loaded.TryGetValue(key, out loaded) && loaded)
				return loaded;

			GameObject prefab = EngineHost.GetPrefab(path);
			if (prefab != null)
			{
				if (type.IsAssignableFrom(typeof(GameObject)))
					return prefab;
				if (typeof(Component).IsAssignableFrom(type) || type.IsInterface)
					return prefab.GetComponent(type);
				return null;
			}
			loaded = AssetFiles.Load(Path.Combine(EngineHost.ResourcesRoot, path), type, true);
			if (loaded != null)
				s_Loaded[key] = loaded;
			return loaded;
		}

		// Unloads the asset from memory: the next Load reads it again.
		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> pair in new List<KeyValuePair<string, Object>>(s_Loaded))
				if (ReferenceEquals(pair.Value, assetToUnload))
					s_Loaded.Remove(pair.Key);
		}

		// Assets still held by the game stay; the rest are loaded anew when asked for, so nothing is left to free.
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}

		internal static void Reset()
		{
			s_Loaded.Clear();
		}
	}

	// How a file becomes an asset; shared by Resources and AssetBundle.
	internal static class AssetFiles
	{
		static readonly string[] s_TextExtensions = { ".txt", ".json", ".xml", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };
		static readonly string[] s_DataExtensions = { ".asset", ".json" };
		static readonly string[] s_ImageExtensions = { ".png", ".jpg", ".jpeg", ".tga", ".psd" };
		static readonly string[] s_AudioExtensions = { ".wav", ".ogg", ".mp3", ".aif" };

		// pathWithoutExtension names the asset; artWithoutFile: art types get a placeholder even with no file.
		public static Object Load(string pathWithoutExtension, Type type, bool artWithoutFile)
		{
			if (typeof(ScriptableObject).IsAssignableFrom(type) && type != typeof(ScriptableObject))
			{
				string file = FindFile(pathWithoutExtension, s_DataExtensions);
				return file == null ? null : FromData(file, type);
			}
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				string file = FindFile(pathWithoutExtension, s_TextExtensions);
				if (file != null)
					return new TextAsset(File.ReadAllBytes(file), Path.GetFileName(pathWithoutExtension));
			}
			if (typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject) || type == typeof(TextAsset))
				return null;
			Type art = type;
			if (type == typeof(Object))
			{
				if (FindFile(pathWithoutExtension, s_ImageExtensions) != null)
					art = EngineType("Texture2D");
				else if (FindFile(pathWithoutExtension, s_AudioExtensions) != null)
					art = EngineType("AudioClip");
				else
					return null;
			}
			else if (!artWithoutFile && FindFile(pathWithoutExtension, s_ImageExtensions) == null && FindFile(pathWithoutExtension, s_AudioExtensions) == null)
				return null;
			if (art == typeof(AudioClip))
			{
				string wave = FindFile(pathWithoutExtension, new[] { ".wav" });
				AudioClip clip = wave == null ? null : AudioClip.FromWaveFile(wave);
				if (clip != null)
				{
					clip.name = Path.GetFileName(pathWithoutExtension);
					return clip;
				}
			}
			return art == null ? null : Placeholder(art, Path.GetFileName(pathWithoutExtension));
		}

		// The assets of a folder (a bundle or a Resources folder) that are of the asked type.
		public static List<Object> LoadAll(string folder, Type type)
		{
			List<Object> found = new List<Object>();
			if (!Directory.Exists(folder))
				return found;
			HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
			{
				string withoutExtension = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file));
				if (!names.Add(withoutExtension + "|" + Kind(file)))
					continue;
				Type asked = type;
				if (type == typeof(Object))
				{
					string extension = Path.GetExtension(file).ToLowerInvariant();
					if (Array.IndexOf(s_TextExtensions, extension) >= 0)
						asked = typeof(TextAsset);
				}
				Object asset = Load(withoutExtension, asked, false);
				if (asset != null && type.IsInstanceOfType(asset))
					found.Add(asset);
			}
			return found;
		}

		static string Kind(string file)
		{
			string extension = Path.GetExtension(file).ToLowerInvariant();
			if (Array.IndexOf(s_ImageExtensions, extension) >= 0)
				return "image";
			if (Array.IndexOf(s_AudioExtensions, extension) >= 0)
				return "audio";
			return "text";
		}

		// Paths match ignoring case, as the engine's asset paths do.
		static string FindFile(string pathWithoutExtension, string[] extensions)
		{
			foreach (string extension in extensions)
			{
				string file = pathWithoutExtension + extension;
				if (File.Exists(file))
					return file;
			}
			string folder = FindFolderIgnoringCase(Path.GetDirectoryName(pathWithoutExtension));
			if (folder == null)
				return null;
			string name = Path.GetFileName(pathWithoutExtension);
			foreach (string extension in extensions)
				foreach (string file in Directory.EnumerateFiles(folder))
					if (string.Equals(Path.GetFileName(file), name + extension, StringComparison.OrdinalIgnoreCase))
						return file;
			return null;
		}

		static string FindFolderIgnoringCase(string folder)
		{
			if (string.IsNullOrEmpty(folder) || Directory.Exists(folder))
				return folder;
			string parent = FindFolderIgnoringCase(Path.GetDirectoryName(folder));
			if (parent == null || !Directory.Exists(parent))
				return null;
			string name = Path.GetFileName(folder);
			foreach (string candidate in Directory.EnumerateDirectories(parent))
				if (string.Equals(Path.GetFileName(candidate), name, StringComparison.OrdinalIgnoreCase))
					return candidate;
			return null;
		}

		static Object FromData(string file, Type type)
		{
			ScriptableObject asset = ScriptableObject.CreateInstance(type);
			JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
			asset.name = Path.GetFileNameWithoutExtension(file);
			return asset;
		}

		internal static Type EngineType(string name)
		{
			return typeof(Object).Assembly.GetType("UnityEngine." + name);
		}

		// A blank stand-in for a piece of art, made through the art class's own simplest constructor
		// (or its factory) so the stand-in does not depend on how the art classes are written: sizes
		// are 1, a name is the asset's name, other art it needs is a placeholder too.
		internal static Object Placeholder(Type type, string name)
		{
			if (type.IsAbstract || type.IsInterface)
				return null;
			const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic;
			MethodBase best = null;
			foreach (ConstructorInfo c in type.GetConstructors(any | BindingFlags.Instance))
				if (Fillable(c) && (best == null || c.GetParameters().Length < best.GetParameters().Length))
					best = c;
			if (best == null)
				foreach (MethodInfo m in type.GetMethods(any | BindingFlags.Static))
					if (m.ReturnType == type && Fillable(m) && (best == null || m.GetParameters().Length < best.GetParameters().Length))
						best = m;
			Object placeholder;
			if (best == null)
			{
				placeholder = (Object)RuntimeHelpers.GetUninitializedObject(type);
				placeholder.SetFreshIdentity();
			}
			else
			{
				ParameterInfo[] parameters = best.GetParameters();
				object[] args = new object[parameters.Length];
				for (int i = 0; i < args.Length; i++)
					args[i] = Fill(parameters[i].ParameterType, name);
				placeholder = (Object)(best is ConstructorInfo ? ((ConstructorInfo)best).Invoke(args) : best.Invoke(null, args));
			}
			placeholder.name = name;
			return placeholder;
		}

		static bool Fillable(MethodBase method)
		{
			foreach (ParameterInfo p in method.GetParameters())
				if (!p.ParameterType.IsValueType && p.ParameterType != typeof(string) && !typeof(Object).IsAssignableFrom(p.ParameterType))
					return false;
			return true;
		}

		static object Fill(Type type, string name)
		{
			if (type == typeof(string))
				return name;
			if (type == typeof(Rect))
				return new Rect(0f, 0f, 1f, 1f);
			if (typeof(Object).IsAssignableFrom(type))
				return Placeholder(type, name);
			if (type.IsPrimitive && type != typeof(bool))
				return Convert.ChangeType(1, type);
			return Activator.CreateInstance(type);
		}
	}
}
