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

		// Places in the game's coord file (DancingInRioHDcoords), made for this build (the reel frame, reels and
		// jackpots are the jackpot base's); the win stack's places are the ones the asset map reads.
		private const int COORD_SYMBOL = 8;
		private const int COORD_BONUS_TRIGGERED = 9;
		private const int COORD_FREE_SPINS = 10;
		private const int COORD_FREE_SPINS_COUNT = 11;
		private const int COORD_TOUCH_TO_START = 12;
		private const int COORD_LOGO = 66;

		protected DancingInRioHDAssetMap assetMap_DR;

		private NewWinstack pNewWinstack;
		private PhantomSprite pSprite_ReelPlateFS;
		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_Transition;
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
			CoordLoader c = assetMap_DR.coordLoader;

			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DR.pAEComp_PLT_BG, _CENTER);
			pSprite_ReelPlateFS = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DR.pAEComp_PLT_FS, _CENTER, 0f);
			pSprite_Logo = PhantomSpriteFactory.CreateTextureSprite(assetMap_DR.pTexture_Logo, c.GetMidPoint(COORD_LOGO), 1f);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateFontSprite(assetMap_DR.pFont_InfoYellowText, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f, "BONUS TRIGGERED", c.GetRect(COORD_BONUS_TRIGGERED).w);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateFontSprite(assetMap_DR.pFont_InfoYellowText, c.GetMidPoint(COORD_FREE_SPINS), 0f, "FREE SPINS", c.GetRect(COORD_FREE_SPINS).w);
			pSprite_FreeSpinsCount = PhantomSpriteFactory.CreateFontSprite(assetMap_DR.pFont_FS_TallyFont, c.GetMidPoint(COORD_FREE_SPINS_COUNT), 0f, "10", c.GetRect(COORD_FREE_SPINS_COUNT).w);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateFontSprite(assetMap_DR.pFont_InfoYellowText, c.GetMidPoint(COORD_TOUCH_TO_START), 0f, "TOUCH TO START", c.GetRect(COORD_TOUCH_TO_START).w);
			pSprite_Transition = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DR.pAEComp_TransitionFS, _CENTER, 0f);
			pSprite_TransitionParticles = PhantomSpriteFactory.CreateParticleSprite(assetMap_DR.pParticle_TransitionFS, _CENTER, 0f);
			InitJackpotReels(assetMap_DR.pFont_InfoYellowText, assetMap_DR.pAEComp_WIN_JP_MeterGlow, assetMap_DR.pAEComp_CEL_JP_CenterWin, assetMap_DR.pAnims_JackPotSymbols, assetMap_DR.pAnims_JackPotSymbolsFS, assetMap_DR.pSample_JackpotReelLanded, assetMap_DR.pSample_JackpotWon, assetMap_DR.pSample_Rio_Major, assetMap_DR.pSample_Rio_Mini_Minor);
		}

		protected override void InitSymbolLists()
		{
			PhantomRect symbolRect = assetMap_DR.coordLoader.GetRect(COORD_SYMBOL);
			pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[SYMBOL_COUNT];

			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_DR.pAnims_MainSymbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Free[i] = new HydraSymbol(i, assetMap_DR.pAnims_FreeSymbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}

			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[SYMBOL_WILD].SetWildBehavior(true, false);
				syms[SYMBOL_BONUS].SetWildBehavior(false, false);
				syms[SYMBOL_BONUS].SetIsBonusSymbol(true);
				syms[SYMBOL_BONUS].SetIsScatterSymbol(true);
				syms[SYMBOL_BONUS].SetScattersMustBeAdjacentBehavior(false);
				syms[SYMBOL_BONUS].SetRenderBehavior(true, true);
				syms[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_DR.pAEComp_SYM_BonusHit);
			}
			pSymbols_Main[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_DR.pAEComp_SYM_Wild);
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		/// <summary>The win stack the asset map lays out; the bonus symbol's mini symbol is its composition.</summary>
		protected override void InitWinstack()
		{
			pNewWinstack = new NewWinstack(assetMap_DR);
			pNewWinstack.AddSymbolUsesAECompForMiniSymbol(SYMBOL_BONUS);
			pNewWinstack.AddScaleOverrideForSymbolIndex(SYMBOL_BONUS, 0.3f);
			pNewWinstack.BonusPaylineSymbolSearch = new SymbolsInPaylineSearch();
			pNewWinstack.Reset(true);
		}

		public override void InitCelebrations()
		{
			DancingInRioHDCelebrations cels = new DancingInRioHDCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.SetFreeSpinsMusic(assetMap_DR.pSample_BonusLoop);
			pSlotCelebrationManager = cels;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			if (pNewWinstack != null)
			{
				pNewWinstack.Destroy();
			}
		}

		public override void RenderReelPlateLayer()
		{
			PhantomSprite[] plates = new PhantomSprite[] { pSprite_ReelPlate, pSprite_ReelPlateFS, pSprite_Logo };
			foreach (PhantomSprite sprite in plates)
			{
				sprite.Update();
				sprite.Draw();
			}
			pNewWinstack.Update();
			pNewWinstack.Draw();
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			PhantomSprite[] banners = new PhantomSprite[] { pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart };
			foreach (PhantomSprite sprite in banners)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			PhantomSprite[] overlay = new PhantomSprite[] { pSprite_Transition, pSprite_TransitionParticles };
			foreach (PhantomSprite sprite in overlay)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		//////////////////////////////////////////////////////////////////
		//// Free spins                                                 ////
		//////////////////////////////////////////////////////////////////

		/// <summary>The free spins' plate over the base one.</summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			pSprite_ReelPlateFS.SetFadeLevel(1f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pSprite_ReelPlateFS.SetFadeLevel(0f);
		}

		/// <summary>The trigger: the bonus triggered banner and the transition with its particles, then the award until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			SetBonusGuaranteeOffset(0);
			bTransInShowingAward = false;
			pSprite_BonusTriggered.QueueFade(fStartTime, 0f, 1f, 250f);
			if (!bInstaSpinsEnabled)
			{
				AnimatingAEComposition pFlash = assetMap_DR.pAEComp_TransitionFS;
				pSprite_Transition.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Transition.QueueStartAnimation(fStartTime);
				pSprite_Transition.QueueFade(fStartTime + pFlash.GetAnimationDuration(), 1f, 0f, 250f);
				pSprite_TransitionParticles.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_TransitionParticles.QueueStartAnimation(fStartTime);
				pSprite_TransitionParticles.QueueFade(fStartTime + 1000f, 1f, 0f, 250f);
				pSprite_Timer.QueueDummyAction(fStartTime, System.Math.Max(pFlash.GetAnimationDuration(), 1000f));
			}
		}

		protected override void ShowFreeSpinsAward(float fStartTime)
		{
			pSprite_FreeSpinsCount.SetText(GetNumberOfFreeSpinsAwarded().ToString());
			base.ShowFreeSpinsAward(fStartTime);
		}

		protected override PhantomSprite[] GetAwardSprites()
		{
			return new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart };
		}

		/// <summary>The end of the free spins: the guarantee checked, the ending sound, the base reels back.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			bUseBonusGuarantee = m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < GetBonusGuarantee();
			pSlotCelebrationManager.StopFreeSpinMusic(0);
			if (!bInstaSpinsEnabled)
			{
				assetMap_DR.pSample_BonusEnd.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, 1500f);
			}
		}

		protected override void UpdateFSTransOut()
		{
			if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
	}
}
