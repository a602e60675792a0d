// Stand-in for the Unity engine (not the engine's code): a web request, handed on to
// System.Net.Http at the address that the HTTP stand-in's host redirect setting gives; file:// URLs
// read the file. The request is answered before the constructor returns, so frames, whose time is
// the host's, stay deterministic. LoadFromCacheOrDownload keeps a copy in the cache folder
// (Caching) under the URL and version.
using System;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();

		readonly string m_Url;
		volatile bool m_IsDone;
		string m_Error;
		byte[] m_Bytes = new byte[0];
		AssetBundle m_AssetBundle;
		bool m_AssetBundleMade;

		public WWW(string url) : this(url, null)
		{
		}

		WWW(string url, string cacheFile)
		{
			m_Url = url;
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				string path = LocalPath;
				if (File.Exists(path))
					m_Bytes = File.ReadAllBytes(path);
				else if (!Directory.Exists(path))
					m_Error = "Couldn't open file " + path;
				m_IsDone = true;
				return;
			}
			// The request runs to its end here, so isDone is already true when the constructor
			// returns, while Unity's WWW returns at once and finishes over later frames.
			Task.Run(() => Download(cacheFile)).GetAwaiter().GetResult();
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			string cacheFile = Caching.FileFor(url, version);
			if (File.Exists(cacheFile))
				return new WWW("file://" + cacheFile);
			return new WWW(url, cacheFile);
		}

		async Task Download(string cacheFile)
		{
			try
			{
				using (HttpResponseMessage response = await s_Client.GetAsync(BestHTTP.HTTPRequest.Redirected(new Uri(m_Url))).ConfigureAwait(false))
				{
					m_Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!response.IsSuccessStatusCode)
						m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
					else if (cacheFile != null)
					{
						Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
						File.WriteAllBytes(cacheFile, m_Bytes);
					}
				}
			}
			catch (Exception e)
			{
				m_Error = e.GetBaseException().Message;
			}
			finally
			{
				m_IsDone = true;
			}
		}

		string LocalPath
		{
			get { return Uri.UnescapeDataString(m_Url.Substring("file://".Length)); }
		}

		public string url
		{
			get { return m_Url; }
		}

		public bool isDone
		{
			get { return m_IsDone; }
		}

		/// <summary>
		/// This jumps from 0 to 1, with none of the values in between that Unity reports during a
		/// download.
		/// </summary>
		public float progress
		{
			get { return m_IsDone ? 1f : 0f; }
		}

		public string error
		{
			get { return m_IsDone ? m_Error : null; }
		}

		public byte[] bytes
		{
			get { return m_IsDone ? m_Bytes : new byte[0]; }
		}

		public string text
		{
			get
			{
				byte[] data = bytes;
				int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(data, start, data.Length - start);
			}
		}

		// The downloaded image (PNG or JPG) as a texture.
		public Texture2D texture
		{
			get
			{
				Texture2D texture = new Texture2D(2, 2);
				texture.LoadImage(bytes);
				return texture;
			}
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (!m_IsDone || m_Error != null)
					return null;
				if (!m_AssetBundleMade)
				{
					m_AssetBundleMade = true;
					string name = Path.GetFileNameWithoutExtension(new Uri(m_Url).AbsolutePath.TrimEnd('/'));
					if (m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) && Directory.Exists(LocalPath))
						m_AssetBundle = AssetBundle.LoadFromFile(LocalPath);
					else
						m_AssetBundle = AssetBundle.FromArchive(m_Bytes, name);
				}
				return m_AssetBundle;
			}
		}

		public override bool keepWaiting
		{
			get { return !m_IsDone; }
		}

		/// <summary>
		/// This is empty here, while Unity's Dispose aborts a running request and frees its data.
		/// </summary>
		public void Dispose()
		{
		}
	}

	public sealed class Caching
	{
		static string Folder
		{
			get { return Path.Combine(Application.temporaryCachePath, "Caching"); }
		}

		internal static string FileFor(string url, int version)
		{
			byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(url));
			return Path.Combine(Folder, Convert.ToHexString(hash) + "_" + version);
		}

		public static bool CleanCache()
		{
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
			return true;
		}
	}

	public sealed class SystemInfo
	{
		public static string operatingSystem
		{
			get { return Environment.OSVersion.ToString(); }
		}

		/// <summary>
		/// This gives the machine name, where Unity gives the device's model.
		/// </summary>
		public static string deviceModel
		{
			get { return Environment.MachineName; }
		}
	}
}
