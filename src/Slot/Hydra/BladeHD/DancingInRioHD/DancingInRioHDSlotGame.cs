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
	public class DancingInRioHDSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		// The symbols as DancingInRioHDAssetMap lists them.
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_BONUS = 14;
		private const int SYMBOL_COUNT = 15;

		private const int REEL_COUNT = 5;
		private const int ROW_COUNT = 4;

		// The jackpots (Major, Minor, Mini) and their places: Major on reels 1-5, Minor on 1-4 or
		// 2-5, Mini on 1-3, 2-4 or 3-5, as the asset map's six-entry arrays hold them.
		private const int JACKPOT_NONE = -1;
		private const int JACKPOT_MAJOR = 0;
		private const int JACKPOT_MINOR = 1;
		private const int JACKPOT_MINI = 2;
		private const int JACKPOT_PLACES = 6;
		private const int JACKPOT_MIN_REELS = 3;
		// The pieces of a jackpot reel's frame in the asset map's jackpot symbols.
		private const int FRAME_TOP = 0;
		private const int FRAME_BOTTOM = 5;

		// Places in the game's coord file (DancingInRioHDcoords), made for this build; the win
		// stack's places are the ones the asset map reads.
		private const int COORD_BACKGROUND = 0;
		private const int COORD_REEL_FRAME = 2;
		private const int COORD_REEL_1 = 3;
		private const int COORD_SYMBOL = 8;
		private const int COORD_BONUS_TRIGGERED = 9;
		private const int COORD_FREE_SPINS = 10;
		private const int COORD_FREE_SPINS_COUNT = 11;
		private const int COORD_TOUCH_TO_START = 12;
		private const int COORD_JACKPOT_METER_1 = 13;
		private const int COORD_JACKPOT_WIN = 16;
		private const int COORD_LOGO = 66;

		protected DancingInRioHDAssetMap assetMap_DR;

		private NewWinstack pNewWinstack;
		private PhantomSprite pSprite_ReelPlateFS;
		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_Transition;
		private PhantomSprite pSprite_TransitionParticles;
		private PhantomSprite[] pSprites_JackpotMeters;
		private PhantomSprite[] pSprites_JackpotMeterGlows;
		private PhantomSprite pSprite_JackpotWin;
		private PhantomSprite[][] pSprites_JackpotFrames;

		private bool[] bJackpotReels = new bool[REEL_COUNT];
		private int iJackpotPlace = JACKPOT_NONE;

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

		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_DR = new DancingInRioHDAssetMap(atlas);
			assetMapManager.Add(assetMap_DR);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = new DancingInRioHDMathModel();
			mathModel.SetMathLoader(assetMap_DR.mathLoader);
			mathModel.InitMathVars();
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_DR.coordLoader;
		}

		protected override int GetBackgroundCoord()
		{
			return COORD_BACKGROUND;
		}

		protected override int GetReelFrameCoord()
		{
			return COORD_REEL_FRAME;
		}

		protected override int GetFirstReelCoord(int iSetID)
		{
			return COORD_REEL_1;
		}

		protected override int GetRowCount(int iSetID)
		{
			return ROW_COUNT;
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
			pSprite_JackpotWin = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DR.pAEComp_CEL_JP_CenterWin[0], c.GetMidPoint(COORD_JACKPOT_WIN), 0f);
			pSprite_Transition = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DR.pAEComp_TransitionFS, _CENTER, 0f);
			pSprite_TransitionParticles = PhantomSpriteFactory.CreateParticleSprite(assetMap_DR.pParticle_TransitionFS, _CENTER, 0f);

			pSprites_JackpotMeters = new PhantomSprite[3];
			pSprites_JackpotMeterGlows = new PhantomSprite[JACKPOT_PLACES];
			for (int i = 0; i < pSprites_JackpotMeters.Length; i++)
			{
				pSprites_JackpotMeters[i] = PhantomSpriteFactory.CreateFontSprite(assetMap_DR.pFont_InfoYellowText, c.GetMidPoint(COORD_JACKPOT_METER_1 + i), 1f, "0", c.GetRect(COORD_JACKPOT_METER_1 + i).w);
			}
			for (int i = 0; i < JACKPOT_PLACES; i++)
			{
				pSprites_JackpotMeterGlows[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_DR.pAEComp_WIN_JP_MeterGlow[i], c.GetMidPoint(COORD_JACKPOT_METER_1 + GetJackpotTier(i)), 0f);
			}

			// A jackpot reel's frame: its top edge, a piece a row and its bottom edge.
			pSprites_JackpotFrames = new PhantomSprite[REEL_COUNT][];
			for (int iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				PhantomRect reelRect = c.GetRect(COORD_REEL_1 + iReel);
				float fRowHeight = reelRect.h / ROW_COUNT;
				pSprites_JackpotFrames[iReel] = new PhantomSprite[FRAME_BOTTOM + 1];
				for (int iPiece = FRAME_TOP; iPiece <= FRAME_BOTTOM; iPiece++)
				{
					float fY = reelRect.y + (iPiece == FRAME_TOP ? 0f : iPiece == FRAME_BOTTOM ? reelRect.h : (iPiece - 0.5f) * fRowHeight);
					PhantomSprite piece = new PhantomSprite();
					piece.CreateFromAnimatingTileMap(assetMap_DR.pAnims_JackPotSymbols[iPiece].Clone());
					piece.SetMidPosition(reelRect.x + reelRect.w / 2f, fY);
					piece.SetFadeLevel(0f);
					pSprites_JackpotFrames[iReel][iPiece] = piece;
				}
			}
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
			for (int i = 0; i < pSprites_JackpotMeters.Length; i++)
			{
				pSprites_JackpotMeters[i].SetText(GetJackpotAmount(i).ToString());
				pSprites_JackpotMeters[i].Update();
				pSprites_JackpotMeters[i].Draw();
			}
			foreach (PhantomSprite glow in pSprites_JackpotMeterGlows)
			{
				glow.Update();
				glow.Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			foreach (PhantomSprite[] frame in pSprites_JackpotFrames)
			{
				foreach (PhantomSprite piece in frame)
				{
					piece.Update();
					piece.Draw();
				}
			}
			PhantomSprite[] banners = new PhantomSprite[] { pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart, pSprite_JackpotWin };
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
		//// Jackpot reels                                              ////
		//////////////////////////////////////////////////////////////////

		/// <summary>The tier of a jackpot place: Major 0, Minor 1-2, Mini 3-5.</summary>
		private int GetJackpotTier(int iPlace)
		{
			return iPlace == 0 ? JACKPOT_MAJOR : iPlace < 3 ? JACKPOT_MINOR : JACKPOT_MINI;
		}

		/// <summary>The jackpot's amount at the current bet: the math's multiple of the total bet.</summary>
		private long GetJackpotAmount(int iTier)
		{
			return (mathModel as DancingInRioHDMathModel).GetJackpotMultiplier(iTier) * GetTotalBetAmount(false);
		}

		/// <summary>
		/// The place the longest run of framed reels side by side wins (the first of equal runs),
		/// or none when no run is three reels long.
		/// </summary>
		private int GetJackpotPlace()
		{
			int iBestStart = 0, iBestLength = 0;
			for (int iStart = 0; iStart < REEL_COUNT; iStart++)
			{
				int iLength = 0;
				while (iStart + iLength < REEL_COUNT && bJackpotReels[iStart + iLength])
				{
					iLength++;
				}
				if (iLength > iBestLength)
				{
					iBestStart = iStart;
					iBestLength = iLength;
				}
			}
			if (iBestLength < JACKPOT_MIN_REELS)
			{
				return JACKPOT_NONE;
			}
			return iBestLength == REEL_COUNT ? 0 : iBestLength == REEL_COUNT - 1 ? 1 + iBestStart : 3 + iBestStart;
		}

		/// <summary>The framed reels of the run that ends at a reel, counted back from it.</summary>
		private int GetJackpotRunEndingAt(int iReel)
		{
			int iLength = 0;
			while (iReel - iLength >= 0 && bJackpotReels[iReel - iLength])
			{
				iLength++;
			}
			return iLength;
		}

		/// <summary>Each spin the math frames its jackpot reels; the frames show once their reel lands.</summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bJackpotReels = (mathModel as DancingInRioHDMathModel).GetJackpotReels(REEL_COUNT);
			iJackpotPlace = GetJackpotPlace();
			foreach (PhantomSprite[] frame in pSprites_JackpotFrames)
			{
				foreach (PhantomSprite piece in frame)
				{
					piece.SetFadeLevel(0f);
				}
			}
			foreach (PhantomSprite glow in pSprites_JackpotMeterGlows)
			{
				glow.SetFadeLevel(0f);
			}
		}

		/// <summary>A framed reel shows its frame as it lands, ringing from the third of a run.</summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (!bJackpotReels[iReelID])
			{
				return;
			}
			AnimatingTileMap[] pieces = m_bDoingFreeSpins ? assetMap_DR.pAnims_JackPotSymbolsFS : assetMap_DR.pAnims_JackPotSymbols;
			for (int iPiece = FRAME_TOP; iPiece <= FRAME_BOTTOM; iPiece++)
			{
				PhantomSprite piece = pSprites_JackpotFrames[iReelID][iPiece];
				PhantomPoint mid = piece.GetMidPosition();
				piece.CreateFromAnimatingTileMap(pieces[iPiece].Clone());
				piece.SetMidPosition(mid);
				piece.SetFadeLevel(1f);
			}
			int iRun = GetJackpotRunEndingAt(iReelID);
			if (iRun >= JACKPOT_MIN_REELS && !bInstaSpinsEnabled)
			{
				assetMap_DR.pSample_JackpotReelLanded[REEL_COUNT - iRun].Play();
			}
		}

		/// <summary>A won jackpot pays with the lines: one line over its framed reels, celebrated with its sound.</summary>
		protected override void DoPaylinePayouts()
		{
			base.DoPaylinePayouts();
			if (iJackpotPlace == JACKPOT_NONE)
			{
				return;
			}
			int iTier = GetJackpotTier(iJackpotPlace);
			int iFirstReel = iJackpotPlace == 0 ? 0 : iJackpotPlace < 3 ? iJackpotPlace - 1 : iJackpotPlace - 3;
			int iReels = REEL_COUNT - iTier;
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

			WinningLineInfo line = new WinningLineInfo();
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			for (int iReel = iFirstReel; iReel < iFirstReel + iReels; iReel++)
			{
				for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
				{
					HydraSymbol pSymbol = reelSet.GetHydraSymbolImage(iReel, iRow);
					line.AddSymbolOfInterest(iReel, iRow);
					line.SetWinningHydraSymbol(pSymbol);
					pSymbols.Add(pSymbol);
				}
			}
			line.winningSymbolCount = pSymbols.Size();
			line.SetSymbolsInPayline(pSymbols);
			line.creditsWon = GetJackpotAmount(iTier);
			line.text = new string[] { "MAJOR", "MINOR", "MINI" }[iTier] + " JACKPOT PAYS " + line.creditsWon;
			line.payboxColor = GetColorForBonusPaybox();
			reelSet.AddWinningLine(line);

			if (!bInstaSpinsEnabled)
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_JackpotWin.CreateFromAnimatingTileMap(assetMap_DR.pAEComp_CEL_JP_CenterWin[iTier].Clone());
				pSprite_JackpotWin.SetMidPosition(assetMap_DR.coordLoader.GetMidPoint(COORD_JACKPOT_WIN));
				pSprite_JackpotWin.QueueFade(fStartTime, 0f, 1f, 1f);
				pSprite_JackpotWin.QueueStartAnimation(fStartTime);
				pSprite_JackpotWin.QueueFade(fStartTime + 3000f, 1f, 0f, 250f);
				pSprites_JackpotMeterGlows[iJackpotPlace].SetFadeLevel(1f);
				pSprites_JackpotMeterGlows[iJackpotPlace].StartAnimation();
				assetMap_DR.pSample_JackpotWon[iTier].Play();
				(iTier == JACKPOT_MAJOR ? assetMap_DR.pSample_Rio_Major : assetMap_DR.pSample_Rio_Mini_Minor).Play();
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

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			return (mathModel as DancingInRioHDMathModel).GetBonusGuaranteeMultiplier() * GetTotalBetAmount(false);
		}
	}
}
