/*
 * Loads images by URL into Texture2D objects using three layers: an in-memory dictionary, a disk
 * cache under the persistent data path, and the network. Requests first go into a waiting queue.
 * CheckWaitingRequests moves them into a pending set capped at 20 and starts a coroutine for each.
 * When a coroutine finishes, it removes its pending entry and promotes the next waiting URL, so
 * the queue drains one slot at a time. Repeated requests for the same URL share one entry and have
 * their callbacks combined.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Solmevio
{
	public class AssetCache : LazyPersistentSingleton<AssetCache>
	{
		/// <summary>
		/// Limits how many LoadImageRoutine coroutines run at once; any extra requests stay in
		/// _waitingRequests.
		/// </summary>
		const double MAX_REQUEST_AT_ONCE = 20;
		/// <summary>
		/// Disk copies younger than 300 hours (12.5 days) are read from file instead of the
		/// network.
		/// </summary>
		const double MAX_CACHE_AGE_HOURS = 300;

		class ImageRequest {
			public Action<Texture2D> onSuccess;
			public Action<string> onError;
		}

		Dictionary<string, Texture2D> _loadedTextures = new Dictionary<string, Texture2D>();
		Dictionary<string, ImageRequest> _pendingRequests = new Dictionary<string, ImageRequest>();
		Dictionary<string, ImageRequest> _waitingRequests = new Dictionary<string, ImageRequest>();

		static string CACHE_BASE_PATH => Application.persistentDataPath + "/SOLMEVIO/Cache";

		public static void LoadImage (string url, Action<Texture2D> onSuccess, Action<string> onError)
		{
			if (string.IsNullOrEmpty(url)) {
				throw new ArgumentException("url was empty or null");
			}

			if (Instance._loadedTextures.ContainsKey(url)) {
				Texture2D tex = Instance._loadedTextures[url];
				onSuccess(tex);
				return;
			}
			// A second request for a URL that is still waiting adds its callbacks to the existing
			// entry rather than queueing again.
			if(Instance._waitingRequests.ContainsKey(url)){
				ImageRequest request = Instance._waitingRequests[url];
				request.onSuccess += onSuccess;
				request.onError += onError;
				CheckWaitingRequests();
				return;
			}
			Instance._waitingRequests.Add(url, new ImageRequest() { onSuccess = onSuccess, onError = onError});

			CheckWaitingRequests();
		}

		/// <summary>
		/// Each call promotes at most the first waiting URL, and only while fewer than 20 are
		/// pending. When the URL is already pending, its callbacks are merged into that entry.
		/// </summary>
		static void CheckWaitingRequests(){
			if(Instance._waitingRequests.Count > 0){			
				var url = Instance._waitingRequests.ElementAt(0).Key.ToString();

				if (Instance._pendingRequests.Count < MAX_REQUEST_AT_ONCE) {
					if (Instance._pendingRequests.ContainsKey(url)) {
						ImageRequest request = Instance._pendingRequests[url];
						request.onSuccess += Instance._waitingRequests[url].onSuccess;
						request.onError += Instance._waitingRequests[url].onError;
					}
					else {
						Instance._pendingRequests.Add(url, new ImageRequest(){ onSuccess = Instance._waitingRequests[url].onSuccess, onError = Instance._waitingRequests[url].onError });
					}

					Instance.StartCoroutine(Instance.LoadImageRoutine(url));
					Instance._waitingRequests.Remove(url);
				}
			}
		}

		public static void CacheImage (string url)
		{
			LoadImage(url, (Texture2D texture) => {}, (string error) => {});
		}

		public static Texture2D LoadCachedImage (string url)
		{
			if (Instance._loadedTextures.ContainsKey(url)) {
				return Instance._loadedTextures[url];
			}
			return null;
		}

		public static void ClearAll ()
		{
			Instance._loadedTextures.Clear();
			Directory.Delete(CACHE_BASE_PATH, true);
		}

		static string UrlHash (string url)
		{
			using (var md5 = MD5.Create()) {
				// Produces the MD5 digest as 32 hex characters with the dashes removed, used as a
				// folder name.
				return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(url))).Replace("-", "");
			}
		}

		IEnumerator LoadImageRoutine (string url)
		{
			var uri = new Uri(url);
			// The cache file mirrors the URL path under a folder named by a hash of the whole URL,
			// so URLs that differ only in host or query get separate files.
			var cachePath = CACHE_BASE_PATH + "/" + UrlHash(url) + uri.AbsolutePath;
			var folderPath = Path.GetDirectoryName(cachePath);
			Directory.CreateDirectory(folderPath);

			// For a missing file, .NET returns a timestamp in 1601, so the age is far over the
			// limit and the network is used.
			var written = File.GetLastWriteTimeUtc(cachePath);
			var now = DateTime.UtcNow;
			var totalHours = now.Subtract(written).TotalHours;

			bool useCached = totalHours < MAX_CACHE_AGE_HOURS;

			WWW request;
			if (useCached) {
				request = new WWW(("file://" + cachePath));
			}
			else {
				request = new WWW(url);
			}

			yield return request;
			
			// If another routine for the same URL has already taken the pending entry, this one
			// stops without calling anyone.
			if (!Instance._pendingRequests.ContainsKey(url)) {
				yield break;
			}
			ImageRequest requestInfo = Instance._pendingRequests.RemoveElement(url);
			// The slot is freed and the next waiting URL is started before the callbacks run.
			CheckWaitingRequests();
			if (request.error != null) {
				requestInfo.onError(request.error);
			}
			else {
				if (!useCached) {
					// Only a fresh network result is written, so a cached file keeps its original
					// write time and ages out 300 hours after download.
					File.WriteAllBytes(cachePath, request.bytes);
				}

				var tex = request.texture;

				if (Instance._loadedTextures.ContainsKey(url) == false) {
					_loadedTextures.Add(url, tex);
				}

				requestInfo.onSuccess(tex);
			}
		}
	}
}
