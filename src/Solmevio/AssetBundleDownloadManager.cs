/*
 * Downloads a game's assets from the data server, one after another, in a coroutine on the
 * singleton. Asset bundles go through Unity's version cache and are registered with
 * PhantomAssetBundle; .ogv videos are written as files into the persistent data path. The caller
 * gets a handle that can cancel the download, plus success, error and progress callbacks. Init
 * must run first: it points PhantomAssetBundle at the destination folder and removes leftover
 * .unity3d files.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using RENNOTIA;
using RENNOTIA.Foundation;
using UnityEngine;

namespace Solmevio
{
    public class AssetBundleDownloadManager : SGMonoBehaviourSingleton<AssetBundleDownloadManager>
    {
        /// <summary>
        /// The trailing separator lets file names be appended directly.
        /// </summary>
        public static readonly string DestinationPath = Application.persistentDataPath + Path.DirectorySeparatorChar;

        public static void Init()
        {
            PhantomAssetBundle.PersistentDataRelativePath = DestinationPath;

            // Only .unity3d files are deleted, so .ogv files saved by DownloadRoutine stay.
            string[] files = Directory.GetFiles(DestinationPath, "*.unity3d");
            foreach (string f in files) {
                File.Delete(f);
            }
        }

        /// <summary>
        /// Set canceled to stop DownloadRoutine at its next check; neither onSuccess nor onError is
        /// called after a cancel.
        /// </summary>
        public class DownloadHandle
        {
            public bool canceled;
        }

        private struct DownloadInfo
        {
            public string url;
            public AssetVersion version;
            public string bundleName;
            public AssetDownloadType type;
        }

        /// <summary>
        /// Maps each asset to a DownloadInfo, then starts DownloadRoutine. The callbacks run later
        /// from the coroutine, so the handle is returned before any download finishes.
        /// </summary>
        public static DownloadHandle LoadGameAssets(
            SlotInfo game,
            Action onSuccess,
            Action<string> onError,
            Action<float> onProgress = null
        )
        {
            if (onProgress == null) {
                // A no-op default lets the routine call onProgress unconditionally.
                onProgress = (float progress) => { };
            }

            var assets = game.Assets;

            // The data server's port is kept apart from its host name and joined back here.
            string basePath = CasinoInfo.GetDataServerHostName(true) + ":" + CasinoInfo.GetDataServerPort() + CasinoInfo.GetDataServerAssetPath();

            var downloads =
                assets.Select(asset => {
                    if (asset.type == AssetDownloadType.Ogv) {
                        return new DownloadInfo() {
                            url = basePath + asset.name + ".ogv",
                            version = asset.version,
                            bundleName = asset.name,
                            type = AssetDownloadType.Ogv
                        };
                    }

                    // Bundle URLs carry the major and minor version: basePath +
                    // "reels.2.3.unity3d" for asset "reels", version 2.3. Video URLs above are
                    // built without this escaping.
                    string tempUrl =
                        string.Format(
                            "{0}{1}.{2}.{3}.unity3d",
                            basePath,
                            asset.name,
                            asset.version.major,
                            asset.version.minor
                        );
                    string url = Uri.EscapeUriString(tempUrl);
                    UnityEngine.Debug.Log("url: " + url);

                    return new DownloadInfo() {
                        url = url,
                        version = asset.version,
                        bundleName = asset.name,
                        type = AssetDownloadType.AssetBundle
                    };
                }).ToArray();

            var handle = new DownloadHandle();

            AssetBundleDownloadManager.Instance.StartCoroutine(
                AssetBundleDownloadManager.Instance.DownloadRoutine(
                    handle, downloads, onSuccess, onError, onProgress
                )
            );

            return handle;
        }

        /// <summary>
        /// Files are fetched strictly one at a time. Any error or cancel ends the whole batch, and
        /// onSuccess runs only after every file is stored.
        /// </summary>
        private IEnumerator DownloadRoutine(DownloadHandle handle, DownloadInfo[] downloads, Action onSuccess, Action<string> onError, Action<float> onProgress)
        {
            DateTime totalDownloadStartTime = DateTime.Now;
            float progressCounter = 0;	// Because we can't rely on www.progress if not loaded directly from disk.

            foreach (DownloadInfo download in downloads) {
                PerformanceTracking.TrackEvent("Downloading from url: " + download.url);

                DateTime bundleDownloadStartTime = DateTime.Now;

                WWW www;
                switch (download.type) {
                    case AssetDownloadType.AssetBundle:	{
                            // Unity's cache is keyed on URL and build number, so a new build
                            // number downloads again while a known one is loaded from cache.
                            www = WWW.LoadFromCacheOrDownload(
                                download.url,
                                download.version.build
                            );
                        }	break;
                    case AssetDownloadType.Ogv: {
                            www = new WWW(download.url);
                        }	break;
                    default: {
                            onError(download.bundleName + " - Unexpected download type: " + download.type);
                            yield break;
                        }
                }

                // Each file covers an equal share of the bar. With 4 files and 2 done, a file that
                // is half loaded reports 0.5 + 0.5 / 4 = 0.625.
                while (!www.isDone) {
                    onProgress(progressCounter + www.progress / downloads.Length);

                    yield return null;

                    // Cancel is checked only after a frame's yield while a file is still loading.
                    // It is recorded as an unsuccessful download with the canceled flag set.
                    if (handle.canceled) {
                        TelemetryManager.TrackAssetBundleDownloaded(download.bundleName, bundleDownloadStartTime, totalDownloadStartTime, false, handle.canceled);
                        yield break;
                    }
                }

                if (!string.IsNullOrEmpty(www.error)) {
                    TelemetryManager.TrackAssetBundleDownloaded(download.bundleName, bundleDownloadStartTime, totalDownloadStartTime, false, handle.canceled);
                    // Bundles registered earlier in this batch are cleared, so a failed batch
                    // leaves nothing half-loaded.
                    PhantomAssetBundle.ClearPreloadedAssetBundles();
                    onError(download.bundleName + " - " + www.error);
                    yield break;
                }

                // Done downloading a single file.
                progressCounter += 1f / downloads.Length;

                switch (download.type) {
                    case AssetDownloadType.AssetBundle: {
                            PhantomAssetBundle.AddPreloadedAssetBundle(download.bundleName + ".unity3d", www.assetBundle);
                            break;
                        }
                    case AssetDownloadType.Ogv: {
                            // Saved under the name the games open it by (PhantomMovieTexture:
                            // the name and .ogv), which keeps the file outside Init's .unity3d cleanup.
                            System.IO.File.WriteAllBytes(DestinationPath + download.bundleName + ".ogv", www.bytes);

                            break;
                        }
                }

                TelemetryManager.TrackAssetBundleDownloaded(download.bundleName, bundleDownloadStartTime, totalDownloadStartTime, true, handle.canceled);
            }

            // With no downloads the routine would otherwise reach onSuccess before StartCoroutine
            // returns, that is, before the caller has the handle; yielding one frame delays it.
            if (downloads.Length == 0) {
                yield return null;
            }

            onSuccess();
        }
    }
}
