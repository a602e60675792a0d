using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// Base of the Blade HD games: the Blade game (global reel frame scaling, free spin bonus
	/// rounds, bonus guarantee) on the HD Blade assets, whose celebrations are the HD ones (particle
	/// hall of glory and win meter burst, coins sounds for the big wins) on the in-game win meter.
	/// </summary>
	public abstract class HydraBladeSlotGameHD : HydraBladeSlotGame
	{
		protected new HydraBladeAssetMapHD pAssetMap_Blade;

		protected HydraBladeSlotGameHD() : base()
		{
		}

		protected override void InitializeBladeAssetMap()
		{
			pAssetMap_Blade = new HydraBladeAssetMapHD(atlas);
			assetMapManager.Add(pAssetMap_Blade);
		}

		/// <summary>The HD assets hold no default Blade coordinates; the games set theirs.</summary>
		protected override void InitBladeAssetMapCoords()
		{
		}

		public override void InitCelebrations()
		{
			HydraBladeSlotCelebrationsHD cels = new HydraBladeSlotCelebrationsHD(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			pSlotCelebrationManager = cels;
		}

		/// <summary>Gives the game's HD celebrations the shared Blade HD sounds and art.</summary>
		protected virtual void InitBladeCelebrationsHD(HydraBladeSlotCelebrationsHD cels)
		{
			cels.SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
			cels.SetStingers(pAssetMap_Blade.pSamples_BladeStingers);
			cels.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, 3);
			cels.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, 4);
			cels.SetUsingWinMeter(true);
			cels.InitBigWinBeams(pAssetMap_Blade.pParticle_BladeHoG);
			cels.InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);
			cels.SetBigWinFont(pAssetMap_Blade.pFont_BigWinFont, pList_HydraBladeCoords[HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_TEXT_BIG_WIN]);
			cels.InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pParticle_BladeWinMeter);
			cels.AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_Blade.pTexture_BigWinMeter,
				pList_HydraBladeCoords[HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_BACKGROUND_BIG_WIN],
				pList_HydraBladeCoords[HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_TEXT_BIG_WIN]);
			PhantomSample[] pSamples_Coins = pAssetMap_Blade.pSample_Coins;
			cels.SetBigWinSounds(pSamples_Coins[0], pSamples_Coins[1], pSamples_Coins[2]);
		}
	}
}
