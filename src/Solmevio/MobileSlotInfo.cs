/*
 * Defines the data shapes that Json.NET fills from the server's games list. CasinoGamesResponse
 * holds one MobileSlotInfo per game, and each game lists the SlotAssetInfo files it downloads,
 * each with a three-number AssetVersion. The JsonProperty names map the server's snake_case keys
 * onto these fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solmevio
{
	/// <summary>
	/// One game as the server's games list gives it.
	/// </summary>
	public class MobileSlotInfo
	{
		[JsonProperty(PropertyName = "short_name")]
		public string shortName;

		[JsonProperty(PropertyName = "nice_name")]
		public string niceName;

		[JsonProperty(PropertyName = "category")]
		public GameCategory gameCategory;

		[JsonProperty(PropertyName = "level_unlocked")]
		public int levelUnlocked;

		[JsonProperty(PropertyName = "premium")]
		public bool isPremium;

		[JsonProperty(PropertyName = "promo")]
		public bool isPromo;

		/// <summary>
		/// Because the list is initialized here, a game whose JSON has no assets key still gets an
		/// empty list rather than null.
		/// </summary>
		[JsonProperty(PropertyName = "assets")]
		public List<SlotAssetInfo> assets = new List<SlotAssetInfo>();
	}

	/// <summary>
	/// One file a game downloads before it starts.
	/// </summary>
	public class SlotAssetInfo
	{
		[JsonProperty(PropertyName = "name")]
		public string name;

		[JsonProperty(PropertyName = "version")]
		public AssetVersion version = new AssetVersion();

		[JsonProperty(PropertyName = "type")]
		public AssetDownloadType type;
	}

	public class AssetVersion
	{
		[JsonProperty(PropertyName = "major")]
		public int major;

		[JsonProperty(PropertyName = "minor")]
		public int minor;

		[JsonProperty(PropertyName = "build")]
		public int build;
	}

	public class CasinoGamesResponse : BaseResponse
	{
		[JsonProperty(PropertyName = "games")]
		public List<MobileSlotInfo> games = new List<MobileSlotInfo>();
	}
}
