using System;
using UnityEngine;

namespace Solmevio
{
    /// <summary>
    /// The partner casino's own images (logos, banners), kept on the casino's CDN under its
    /// partner assets root. Loading, disk caching and merging of requests for one file are
    /// AssetCache's.
    /// </summary>
    public static class PartnerAssetCache
    {
        /// <summary>
        /// The partner assets root is taken relative to the CDN, e.g. CDN "https://cdn.example" and
        /// root "partners/casino1" give "https://cdn.example/partners/casino1/logo.png" for
        /// "logo.png"; a root that is a whole address is used as it is.
        /// </summary>
        public static string GetUrl(string fileName)
        {
            Uri cdn = new Uri(CasinoInfo.MobileCdnUrl.TrimEnd('/') + "/");
            return new Uri(cdn, CasinoInfo.MobilePartnersAssetsRoot.TrimEnd('/') + "/" + fileName).ToString();
        }

        /// <summary>
        /// Hands the texture of the named partner asset to onLoaded. With cachedOnly, only an image
        /// already loaded this session is given and nothing is fetched. A failed load is only
        /// logged, so onLoaded is never called for it.
        /// </summary>
        public static void GetSprite(string fileName, Action<Texture2D> onLoaded, bool cachedOnly)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            string url = GetUrl(fileName);

            if (cachedOnly)
            {
                Texture2D cached = AssetCache.LoadCachedImage(url);
                if (cached != null)
                {
                    onLoaded(cached);
                }
                return;
            }

            AssetCache.LoadImage(url, onLoaded, error =>
            {
                Debug.LogWarning("PartnerAssetCache: failed to load " + url + ": " + error);
            });
        }
    }
}
