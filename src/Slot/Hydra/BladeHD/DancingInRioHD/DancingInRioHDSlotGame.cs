using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DancingInRioHD
{
	/// <summary>
	/// Dancing in Rio HD: five reels of four rows on the Blade 40 lines. Each spin the math frames
	/// some reels as jackpot reels (the progressive frame over the whole reel); three, four or five
	/// framed reels side by side win the Mini, Minor or Major jackpot, a multiple of the total bet,
	/// each framed reel of the run ringing as it lands. Three or more bonus symbols start the free
	/// spins the math awards, shown until a touch, on the free reels with their own plate and wild;
	/// a free spin round that wins less than the bonus guarantee (times the total bet) is topped up
	/// to it.
	/// </summary>
	public class DancingInRioHDSlotGame : HydraBladeHDJackpotReelsSlotGame
	{
		// The symbols as DancingInRioHDAssetMap lists them.
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_BONUS = 14;
		private const int SYMBOL_COUNT = 15;

		// The places in the game's coord file (DancingInRioHDcoords) are the jackpot base's, made for this
		// build; the win stack's places are the ones the asset map reads.

		protected DancingInRioHDAssetMap assetMap_DR;

		private PhantomSprite pSprite_TransitionParticles;

		public DancingInRioHDSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Dancing in Rio";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_DR.pSample_Intro;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_DR = new DancingInRioHDAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new DancingInRioHDMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_DR.mathLoader;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_DR.coordLoader;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_DR.pTexture_Shadow;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			InitJackpotGameSprites(assetMap_DR.pAEComp_PLT_BG, assetMap_DR.pAEComp_PLT_FS, assetMap_DR.pTexture_Logo, assetMap_DR.pFont_InfoYellowText, assetMap_DR.pFont_FS_TallyFont, assetMap_DR.pAEComp_TransitionFS, assetMap_DR.pSample_BonusEnd);
			pSprite_TransitionParticles = PhantomSpriteFactory.CreateParticleSprite(assetMap_DR.pParticle_TransitionFS, _CENTER, 0f);
			InitJackpotReels(assetMap_DR.pFont_InfoYellowText, assetMap_DR.pAEComp_WIN_JP_MeterGlow, assetMap_DR.pAEComp_CEL_JP_CenterWin, assetMap_DR.pAnims_JackPotSymbols, assetMap_DR.pAnims_JackPotSymbolsFS, assetMap_DR.pSample_JackpotReelLanded, assetMap_DR.pSample_JackpotWon, assetMap_DR.pSample_Rio_Major, assetMap_DR.pSample_Rio_Mini_Minor);
		}

		protected override void InitSymbolLists()
		{
			InitSymbolLists(assetMap_DR.coordLoader.GetRect(COORD_SYMBOL), SYMBOL_COUNT, assetMap_DR.pAnims_MainSymbols, assetMap_DR.pAnims_FreeSymbols, SYMBOL_WILD, SYMBOL_BONUS);
			pSymbols_Main[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_DR.pAEComp_SYM_BonusHit);
			pSymbols_Free[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_DR.pAEComp_SYM_BonusHit);
			pSymbols_Main[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_DR.pAEComp_SYM_Wild);
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		protected override void InitWinstack()
		{
			InitNewWinstack(assetMap_DR, SYMBOL_BONUS);
		}

		public override void InitCelebrations()
		{
			DancingInRioHDCelebrations cels = new DancingInRioHDCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.SetFreeSpinsMusic(assetMap_DR.pSample_BonusLoop);
			pSlotCelebrationManager = cels;
		}

		protected override AnimatingAEComposition[] GetPaychartPages()
		{
			return assetMap_DR.pAEComp_Paycharts;
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_TransitionParticles.Update();
			pSprite_TransitionParticles.Draw();
		}

		//////////////////////////////////////////////////////////////////
		//// Free spins                                                 ////
		//////////////////////////////////////////////////////////////////

		/// <summary>The trigger: the bonus triggered banner and the transition with its particles, then the award until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = ShowBonusTriggered();
			if (!bInstaSpinsEnabled)
			{
				PlayTransition(pSprite_Transition, assetMap_DR.pAEComp_TransitionFS, fStartTime);
				pSprite_TransitionParticles.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_TransitionParticles.QueueStartAnimation(fStartTime);
				pSprite_TransitionParticles.QueueFade(fStartTime + 1000f, 1f, 0f, 250f);
			}
		}
	}
}
