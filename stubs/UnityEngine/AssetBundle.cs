// Stand-in for the Unity engine (not the engine's code): asset bundles. A bundle is a folder of
// asset files (Assets/Bundles/<name>/), or a zip archive of such a folder (a downloaded or cached
// bundle file). Each file is one asset named by its file name: text files give TextAssets, JSON
// files fill ScriptableObjects, and image or sound files give blank art placeholders (a .wav clip
// keeps the length its header gives).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		readonly string m_Folder;
		readonly List<Object> m_Loaded = new List<Object>();
		readonly Dictionary<Type, Object[]> m_ByType = new Dictionary<Type, Object[]>();

		AssetBundle(string folder, string name)
		{
			m_Folder = folder;
			this.name = name;
		}

		// A folder, a zip archive, or the name of a folder under Assets/Bundles; null when none is there.
		public static AssetBundle LoadFromFile(string path)
		{
			string name = Path.GetFileNameWithoutExtension(path.TrimEnd('/', '\\'));
			if (Directory.Exists(path))
				return new AssetBundle(path, name);
			if (File.Exists(path))
				return FromArchive(File.ReadAllBytes(path), name);
			string bundled = Path.Combine(EngineHost.BundlesRoot, name);
			if (Directory.Exists(bundled))
				return new AssetBundle(bundled, name);
			Debug.LogError("Unable to open archive file: " + path);
			return null;
		}

		internal static AssetBundle FromArchive(byte[] data, string name)
		{
			string folder = Path.Combine(Path.GetTempPath(), "UnityStandIn", "bundles", Guid.NewGuid().ToString("N"));
			try
			{
				using (ZipArchive archive = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
					archive.ExtractToDirectory(folder);
			}
			catch (InvalidDataException)
			{
				Debug.LogError("The asset bundle '" + name + "' can't be loaded: it is no bundle archive.");
				return null;
			}
			return new AssetBundle(folder, name);
		}

		// Whether the bundle holds an asset of that name (its file name, with or without extension).
		public bool Contains(string name)
		{
			if (!Directory.Exists(m_Folder))
				return false;
			string wanted = Path.GetFileNameWithoutExtension(name);
			foreach (string file in Directory.GetFiles(m_Folder, "*", SearchOption.AllDirectories))
				if (string.Equals(Path.GetFileNameWithoutExtension(file), wanted, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		public Object[] LoadAllAssets(Type type)
		{
			Object[] assets;
			if (!m_ByType.TryGetValue(type, out assets))
			{
				List<Object> found = AssetFiles.LoadAll(m_Folder, type);
				assets = (Object[])Array.CreateInstance(type, found.Count);
				for (int i = 0; i < found.Count; i++)
					assets[i] = found[i];
				m_Loaded.AddRange(found);
				m_ByType[type] = assets;
			}
			return (Object[])assets.Clone();
		}

		public T[] LoadAllAssets<T>() where T : Object
		{
			return (T[])LoadAllAssets(typeof(T));
		}

		// unloadAllLoadedObjects: the assets loaded from the bundle are destroyed too.
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
				foreach (Object asset in m_Loaded)
					asset.m_Destroyed = true;
			m_Loaded.Clear();
			m_ByType.Clear();
			m_Destroyed = true;
		}
	}
}
