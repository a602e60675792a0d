using System.Collections.Generic;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// A playable game: the server's entry joined with the client's own data for it.
	/// </summary>
	public class SlotInfo
	{
		private readonly ClientSlotInfo client;
		private readonly MobileSlotInfo mobile;

		public SlotInfo(ClientSlotInfo client, MobileSlotInfo mobile)
		{
			this.client = client;
			this.mobile = mobile;
		}

		public ClientSlotInfo Client { get { return client; } }

		/// <summary>
		/// The name the server and the telemetry know the game by.
		/// </summary>
		public string AdminName { get { return mobile.shortName; } }

		public string DisplayName { get { return mobile.niceName; } }

		public GameCategory Category { get { return mobile.gameCategory; } }

		public int LevelUnlocked { get { return mobile.levelUnlocked; } }

		public bool IsPremiumGame { get { return mobile.isPremium; } }

		public bool IsPromo { get { return mobile.isPromo; } }

		public List<SlotAssetInfo> Assets { get { return mobile.assets ?? new List<SlotAssetInfo>(); } }

		public string SceneName { get { return client != null ? client.sceneName : null; } }

		public Sprite StandardTile { get { return client != null ? client.standardTile : null; } }
	}
}
