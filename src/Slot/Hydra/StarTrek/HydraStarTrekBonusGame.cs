/*
 * Base class for the bonus games. Each subclass supplies an id, a name and its own sample table.
 * The base class queues those samples for loading in InitAssetConfigs and, once they are loaded,
 * resolves them through the asset map in InitializeAssets. The static BonusGames array holds one
 * slot for each bonus game id.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	public abstract class HydraStarTrekBonusGame
	{
		/// <summary>
		/// Indexed by BONUSGAME_ ids, with a length of BONUSGAME_COUNT (2).
		/// </summary>
		public static HydraStarTrekBonusGame[] BonusGames = new HydraStarTrekBonusGame[HydraStarTrekSlotEnums.BONUSGAME_COUNT];
		public static bool BonusGamesConfigured = false;

		public PhantomTexture PickScreen {get; protected set;}
		public AnimatingTileMap PickTitle {get; protected set;}

		protected AssetMap assetMap;
		/// <summary>
		/// Nothing here assigns this, so a subclass must set it before InitAssetConfigs or
		/// InitializeAssets runs.
		/// </summary>
		protected SampleLoader sl_Samples;

		public abstract int GetId();
		public abstract string GetName();

		public HydraStarTrekBonusGame(AssetMap _assetMap)
		{
			this.assetMap = _assetMap;
		}

		public virtual void InitAssetConfigs(AssetConfig config)
		{
			foreach(KeyValuePair<int, string> kvp in sl_Samples.Map)
			{
				config.AddFileToLoad(new AssetData(kvp.Value, AssetType.Audio));
			}
		}

		/// <summary>
		/// Must run after the files queued in InitAssetConfigs have loaded, because each sample is
		/// looked up by the same name.
		/// </summary>
		public virtual void InitializeAssets()
		{
			foreach(KeyValuePair<int, string> kvp in sl_Samples.Map)
			{
				sl_Samples.SetSample(kvp.Key, assetMap.GetPhantomSample(kvp.Value, true));
			}
		}

		public virtual void Activate()
		{
			UnityEngine.Debug.Log("Bonus Game Activated - " + GetName());
		}
	}
}
