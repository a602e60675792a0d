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

		// Places in the game's coord file (PirateQueenHDcoords), made for this build (the reel frame, reels and
		// jackpots are the jackpot base's); the win stack's places are the ones the asset map reads.
		private const int COORD_SYMBOL = 8;
		private const int COORD_BONUS_TRIGGERED = 9;
		private const int COORD_FREE_SPINS = 10;
		private const int COORD_FREE_SPINS_COUNT = 11;
		private const int COORD_TOUCH_TO_START = 12;
		private const int COORD_LOGO = 66;

		protected PirateQueenHDAssetMap assetMap_PQ;

		private NewWinstack pNewWinstack;
		private PhantomSprite pSprite_ReelPlateFS;
		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_Transition;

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
			CoordLoader c = assetMap_PQ.coordLoader;

			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_PQ.pAEComp_PLT_BG, _CENTER);
			pSprite_ReelPlateFS = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_PQ.pAEComp_PLT_FS, _CENTER, 0f);
			pSprite_Logo = PhantomSpriteFactory.CreateTextureSprite(assetMap_PQ.pTexture_Logo, c.GetMidPoint(COORD_LOGO), 1f);
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateFontSprite(assetMap_PQ.pFont_InfoYellowText, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f, "BONUS TRIGGERED", c.GetRect(COORD_BONUS_TRIGGERED).w);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateFontSprite(assetMap_PQ.pFont_InfoYellowText, c.GetMidPoint(COORD_FREE_SPINS), 0f, "FREE SPINS", c.GetRect(COORD_FREE_SPINS).w);
			pSprite_FreeSpinsCount = PhantomSpriteFactory.CreateFontSprite(assetMap_PQ.pFont_FS_TallyFont, c.GetMidPoint(COORD_FREE_SPINS_COUNT), 0f, "10", c.GetRect(COORD_FREE_SPINS_COUNT).w);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateFontSprite(assetMap_PQ.pFont_InfoYellowText, c.GetMidPoint(COORD_TOUCH_TO_START), 0f, "TOUCH TO START", c.GetRect(COORD_TOUCH_TO_START).w);
			pSprite_Transition = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_PQ.pAEComp_TransitionFS, _CENTER, 0f);
			InitJackpotReels(assetMap_PQ.pFont_InfoYellowText, assetMap_PQ.pAEComp_WIN_JP_MeterGlow, assetMap_PQ.pAEComp_CEL_JP_CenterWin, assetMap_PQ.pAnims_JackPotSymbols, assetMap_PQ.pAnims_JackPotSymbolsFS, assetMap_PQ.pSample_JackpotReelLanded, assetMap_PQ.pSample_JackpotWon, assetMap_PQ.pSample_PQ_Major, assetMap_PQ.pSample_PQ_Mini_Minor);
		}

		protected override void InitSymbolLists()
		{
			PhantomRect symbolRect = assetMap_PQ.coordLoader.GetRect(COORD_SYMBOL);
			pSymbols_Main = new HydraSymbol[SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[SYMBOL_COUNT];

			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_PQ.pAnims_MainSymbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Free[i] = new HydraSymbol(i, assetMap_PQ.pAnims_FreeSymbols[i], symbolRect.w, symbolRect.h);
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
				syms[SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_PQ.pAEComp_SYM_BonusHit);
				syms[SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_PQ.pAEComp_SYM_Wild);
			}
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		/// <summary>The win stack the asset map lays out; the bonus symbol's mini symbol is its composition.</summary>
		protected override void InitWinstack()
		{
			pNewWinstack = new NewWinstack(assetMap_PQ);
			pNewWinstack.AddSymbolUsesAECompForMiniSymbol(SYMBOL_BONUS);
			pNewWinstack.AddScaleOverrideForSymbolIndex(SYMBOL_BONUS, 0.3f);
			pNewWinstack.BonusPaylineSymbolSearch = new SymbolsInPaylineSearch();
			pNewWinstack.Reset(true);
		}

		public override void InitCelebrations()
		{
			HydraBladeSlotCelebrationsHD cels = new HydraBladeSlotCelebrationsHD(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.SetFreeSpinsMusic(assetMap_PQ.pSample_BonusLoop);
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
			PhantomSprite[] overlay = new PhantomSprite[] { pSprite_Transition };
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

		/// <summary>The trigger: the bonus triggered banner and the flag transition with its fire, then the award until a touch.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			SetBonusGuaranteeOffset(0);
			bTransInShowingAward = false;
			pSprite_BonusTriggered.QueueFade(fStartTime, 0f, 1f, 250f);
			if (!bInstaSpinsEnabled)
			{
				AnimatingAEComposition pFlash = assetMap_PQ.pAEComp_TransitionFS;
				pSprite_Transition.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_Transition.QueueStartAnimation(fStartTime);
				pSprite_Transition.QueueFade(fStartTime + pFlash.GetAnimationDuration(), 1f, 0f, 250f);
				assetMap_PQ.pSample_Fire.Play();
				assetMap_PQ.pSample_BonusIntro.Play();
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
				assetMap_PQ.pSample_BonusEnd.Play();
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
