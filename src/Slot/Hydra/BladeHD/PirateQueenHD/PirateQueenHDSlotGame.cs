using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.PirateQueenHD
{
	/// <summary>
	/// Pirate Queen HD: five reels of four rows on the Blade 40 lines. Each spin the math frames
	/// some reels as jackpot reels (the progressive frame over the whole reel); three, four or five
	/// framed reels side by side win the Mini, Minor or Major jackpot, a multiple of the total bet,
	/// each framed reel of the run ringing as it lands. Three or more bonus symbols start the free
	/// spins the math awards, shown until a touch, on the free reels with their own plate and jackpot frames, the ship
	/// bonus symbol with its own shadow;
	/// a free spin round that wins less than the bonus guarantee (times the total bet) is topped up
	/// to it.
	/// </summary>
	public class PirateQueenHDSlotGame : HydraBladeHDJackpotReelsSlotGame
	{
		// The symbols as PirateQueenHDAssetMap lists them.
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_BONUS = 14;
		private const int SYMBOL_COUNT = 15;

		// The places in the game's coord file (PirateQueenHDcoords) are the jackpot base's, made for this
		// build; the win stack's places are the ones the asset map reads.

		protected PirateQueenHDAssetMap assetMap_PQ;

		public PirateQueenHDSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Pirate Queen";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_PQ.pSample_Intro;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_PQ = new PirateQueenHDAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new PirateQueenHDMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_PQ.mathLoader;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_PQ.coordLoader;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_PQ.pTexture_Shadow;
		}

		/// <summary>The ship bonus symbol has a shadow of its own.</summary>
		protected override HydraSymbolScalingPaylineRenderer CreatePaylineRenderer(int iSetID)
		{
			HydraSymbolScalingPaylineRenderer pr = base.CreatePaylineRenderer(iSetID);
			HydraSymbol[] symbols = iSetID == HydraBladeSlotGameEnums.REEL_SET_FREE ? pSymbols_Free : pSymbols_Main;
			pr.SetCustomShadowTextureForSymbol(symbols[SYMBOL_BONUS], assetMap_PQ.pTexture_ShadowShip);
			return pr;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			InitJackpotGameSprites(assetMap_PQ.pAEComp_PLT_BG, assetMap_PQ.pAEComp_PLT_FS, assetMap_PQ.pTexture_Logo, assetMap_PQ.pFont_InfoYellowText, assetMap_PQ.pFont_FS_TallyFont, assetMap_PQ.pAEComp_TransitionFS, assetMap_PQ.pSample_BonusEnd);
			InitJackpotReels(assetMap_PQ.pFont_InfoYellowText, assetMap_PQ.pAEComp_WIN_JP_MeterGlow, assetMap_PQ.pAEComp_CEL_JP_CenterWin, assetMap_PQ.pAnims_JackPotSymbols, assetMap_PQ.pAnims_JackPotSymbolsFS, assetMap_PQ.pSample_JackpotReelLanded, assetMap_PQ.pSample_JackpotWon, assetMap_PQ.pSample_PQ_Major, assetMap_PQ.pSample_PQ_Mini_Minor);
		}

		protected override void InitSymbolLists()
		{
			InitSymbolLists(assetMap_PQ.coordLoader.GetRect(COORD_SYMBOL), SYMBOL_COUNT, assetMap_PQ.pAnims_MainSymbols, assetMap_PQ.pAnims_FreeSymbols, SYMBOL_WILD, SYMBOL_BONUS);
			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_PQ.pAEComp_SYM_BonusHit);
				syms[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_PQ.pAEComp_SYM_Wild);
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		protected override void InitWinstack()
		{
			InitNewWinstack(assetMap_PQ, SYMBOL_BONUS);
		}

		public override void InitCelebrations()
		{
			HydraBladeSlotCelebrationsHD cels = new HydraBladeSlotCelebrationsHD(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.SetFreeSpinsMusic(assetMap_PQ.pSample_BonusLoop);
			pSlotCelebrationManager = cels;
		}

		protected override AnimatingAEComposition[] GetPaychartPages()
		{
			return assetMap_PQ.pAEComp_Paycharts;
		}

		//////////////////////////////////////////////////////////////////
		//// Free spins                                                 ////
		//////////////////////////////////////////////////////////////////

		/// <summary>The trigger: the bonus triggered banner and the flag transition with its fire, then the award until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = ShowBonusTriggered();
			if (!bInstaSpinsEnabled)
			{
				PlayTransition(pSprite_Transition, assetMap_PQ.pAEComp_TransitionFS, fStartTime);
				assetMap_PQ.pSample_Fire.Play();
				assetMap_PQ.pSample_BonusIntro.Play();
			}
		}
	}
}
