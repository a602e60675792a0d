namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	/// <summary>
	/// Base of the Star Trek games. It publishes the running game through Instance, so the win
	/// warps can reach its reels, builds the seven win warps and the family's asset maps (the main
	/// screen map and the win warp map, which loads each warp's sounds), and draws the active warp
	/// under the symbols and over the game. The warp layers end with the game.
	/// </summary>
	public abstract class HydraStarTrekSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Set by the constructor and cleared by OnDestroy, so it is null while no Star Trek game
		/// runs.
		/// </summary>
		private static HydraStarTrekSlotGame _sInstance = null;

		protected HydraStarTrekAssetMap assetMap_StarTrek;
		protected HydraStarTrekWinWarpAssetMap assetMap_WinWarps;

		public static HydraStarTrekSlotGame Instance
		{
			get
			{
				return _sInstance;
			}
		}

		protected HydraStarTrekSlotGame() : base()
		{
			_sInstance = this;
		}

		/// <summary>
		/// The symbol index of Kirk on this game's reels; the Kirk warp turns every Kirk in view
		/// wild.
		/// </summary>
		public abstract int GetKirkSymbol();

		/// <summary>
		/// The reel set in play: the free spin set during free spins, else the main set.
		/// </summary>
		public HydraReelSet GetReelSet()
		{
			return pListReelSets.At(m_bDoingFreeSpins ? HydraStarTrekSlotEnums.REELSET_FREE : HydraStarTrekSlotEnums.REELSET_MAIN);
		}

		/// <summary>
		/// The warps are built first, in WINWARP_ id order so a warp's index in WinWarpList is its
		/// id, because the win warp map queues the sounds of the warps already in the list.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			HydraStarTrekWinWarp.OnDestroy();
			for (int iWarpID = 0; iWarpID < HydraStarTrekWinWarpEnums.WINWARP_COUNT; iWarpID++)
			{
				HydraStarTrekWinWarp.Factory(iWarpID);
			}

			assetMap_StarTrek = new HydraStarTrekAssetMap(atlas);
			assetMap_WinWarps = new HydraStarTrekWinWarpAssetMap(atlas);

			assetMapManager.Add(assetMap_StarTrek);
			assetMapManager.Add(assetMap_WinWarps);
		}

		public override void RenderSymbolsLayer()
		{
			HydraStarTrekWinWarp.RenderPreSymbolLayer();
			base.RenderSymbolsLayer();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			HydraStarTrekWinWarp.RenderGameOverlay();
		}

		/// <summary>
		/// A warp still running is reset, which undoes the wilds it set, before the list is
		/// cleared.
		/// </summary>
		public override void OnDestroy()
		{
			HydraStarTrekWinWarp.ResetWinWarp();
			HydraStarTrekWinWarp.OnDestroy();
			if (_sInstance == this)
			{
				_sInstance = null;
			}
			base.OnDestroy();
		}
	}
}
