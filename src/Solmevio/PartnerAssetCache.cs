using System;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// The casino partner's own art (logos, banners), named by file under the partner assets root
	/// that the casino info gives; loaded and cached on disk through AssetCache.
	/// </summary>
	public static class PartnerAssetCache
	{
		/// <summary>
		/// A file that can't be had is logged; when it is required the log is an error.
		/// </summary>
		public static void GetSprite(string fileName, Action<Texture2D> onLoaded, bool required)
		{
			if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(CasinoInfo.MobilePartnersAssetsRoot))
			{
				return;
			}
			string url = CasinoInfo.MobilePartnersAssetsRoot.TrimEnd('/') + "/" + fileName;
			AssetCache.LoadImage(url, onLoaded, error =>
			{
				string message = "Partner asset " + fileName + " could not be loaded: " + error;
				if (required)
				{
					Debug.LogError(message);
				}
				else
				{
					Debug.LogWarning(message);
				}
			});
		}
	}
}
