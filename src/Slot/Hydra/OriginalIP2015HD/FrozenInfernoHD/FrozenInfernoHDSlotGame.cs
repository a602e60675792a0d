namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.FrozenInfernoHD
{
	/// <summary>
	/// Five reels of four rows on the 40 Original IP lines. The base game plays rounds, frozen and
	/// inferno in turn: a round starts with the math's one wild, and at the start of each spin the
	/// math moves the inferno wilds and may add one more (its new place lands on the overlay
	/// reels); the wilds stand on the reels for the spin's pays, frozen ones where they landed.
	/// A round ends when an inferno wild leaves the reels, or with the bonus symbol the overlay
	/// lands once four wilds stand, which starts the free spins: the math's five spins, each
	/// turning one more reel from the round's mode to the other and adding a wild of the mode of
	/// a reel. The order of the rounds and the free spin count read this way are made for this
	/// build.
	/// </summary>
	public class FrozenInfernoHDSlotGame : OriginalIPSlotGame2015HD
	{
		// The reel sets in the math's order.
		private const int SET_BASE_FROZEN = 0;
		private const int SET_BASE_INFERNO = 1;
		private const int SET_FS = 2;
		private const int SET_OVERLAY = 4;
		private const int SET_COUNT = 5;

		private const int REEL_COUNT = 5;
		private const int ROW_COUNT = 4;

		// The symbols in FrozenInfernoHDAssetMap.SYMBOL_FRAMES order.
		private const int SYM_FROZEN_WILD = 0;
		private const int SYM_INFERNO_WILD = 1;
		private const int SYM_LANDING_WILD = 14;
		private const int SYM_BONUS = 15;
		private const int SYM_BLANK = 16;

		// The coord file's rects (made for this build): 1 to 5 the reels, 6 a symbol.
		private const int COORD_REEL_1 = 1;
		private const int COORD_SYMBOL = 6;

		private FrozenInfernoHDAssetMap assetMap_FI;
		private HydraSymbol[] pSymbols_Main;
		private PhantomSprite pSprite_ReelFrame;
		private BonusInformation pBonusInfo_FreeSpins;

		// The round's mode; the first round (started by the first spin) is a frozen one.
		private bool bInfernoRound = true;
		private bool bStartNewRound = true;

		public FrozenInfernoHDSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Frozen Inferno";
		}

		private FrozenInfernoHDMathModel FIMath
		{
			get { return (FrozenInfernoHDMathModel)mathModel; }
		}

		#region Initialization
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_FI = new FrozenInfernoHDAssetMap(atlas);
			assetMapManager.Add(assetMap_FI);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// All 40 lines are always bet.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = new FrozenInfernoHDMathModel();
			mathModel.SetMathLoader(assetMap_FI.mathLoader_FI);
			mathModel.InitMathVars();
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_HydraBase.pTexture_whiteBox;
			freeSpinReelPlateDrawable = assetMap_HydraBase.pTexture_whiteBox;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			spriteReelPlate = new PhantomSprite();
			spriteReelPlate.CreateFromAnimatingTileMap(assetMap_FI.pAEComp_ReelPlate);
			spriteReelPlate.SetMidPositionXY(0.5f, 0.5f);

			spriteFreeSpinReelPlate = new PhantomSprite();
			spriteFreeSpinReelPlate.CreateFromAnimatingTileMap(assetMap_FI.pAEComp_ReelPlate);
			spriteFreeSpinReelPlate.SetMidPositionXY(0.5f, 0.5f);
			spriteFreeSpinReelPlate.SetFadeLevel(0.0f);

			pSprite_ReelFrame = new PhantomSprite();
			pSprite_ReelFrame.CreateFromAnimatingTileMap(assetMap_FI.pAEComp_ReelFrame);
			pSprite_ReelFrame.SetMidPositionXY(0.5f, 0.5f);
		}

		protected override void InitSymbolLists()
		{
			PhantomRect symbolRect = assetMap_FI.coordLoader_FI.GetNewRect(COORD_SYMBOL);
			pSymbols_Main = new HydraSymbol[FrozenInfernoHDAssetMap.SYMBOL_FRAMES.Length];
			for (int i = 0; i < pSymbols_Main.Length; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_FI.pAnims_Symbols[i], symbolRect.w, symbolRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Main[i].SetSymbolRank(iSymbolRank[i]);
			}
			pSymbols_Main[SYM_FROZEN_WILD].SetWildBehavior(true, true);
			pSymbols_Main[SYM_FROZEN_WILD].SetAECompAsSymbolAnimation(assetMap_FI.pAEComp_FrozenWild);
			pSymbols_Main[SYM_FROZEN_WILD].SetRenderBehavior(true, true);
			pSymbols_Main[SYM_INFERNO_WILD].SetWildBehavior(true, true);
			pSymbols_Main[SYM_INFERNO_WILD].SetAECompAsSymbolAnimation(assetMap_FI.pAEComp_InfernoWild);
			pSymbols_Main[SYM_INFERNO_WILD].SetRenderBehavior(true, true);
			pSymbols_Main[SYM_BONUS].SetIsBonusSymbol(true);
			pSymbols_Main[SYM_BONUS].SetAECompAsSymbolAnimation(assetMap_FI.pAEComp_BonusSymbol);
			pSymbols_Main[SYM_BONUS].SetRenderBehavior(true, true);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			PaylineConfigData paylineconfig = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("PaylineConfiguration_40_Lines_OriginalIP"));
			for (int i = 0; i < SET_COUNT; i++)
			{
				InitReelSet(i, m_iBetPerLine, pSymbols_Main, paylineconfig.GetPaylineShapes(), paylineconfig.GetPaylineColors(), FIMath.GetReelProbsForSet(i));
			}
			ActivateReelSets(SET_BASE_FROZEN);
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
			pReelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			for (int i = 0; i < REEL_COUNT; i++)
			{
				pReelSet.Add(new HydraSlotReel(i, symbols, reelProbs[i], ROW_COUNT, assetMap_FI.coordLoader_FI.GetNewRect(COORD_REEL_1 + i), true));
			}

			HydraPaylineRendererHD pPayLineRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			pPayLineRenderer.SetPaylineThickness(9);
			pPayLineRenderer.SetHighlighterThickness(9);
			pReelSet.AttachPaylineRenderer(pPayLineRenderer);

			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(new PhantomRect(0, 0, 1f, 1f));
			for (int i = 0; i < assetMap_FI.pAEComp_Paycharts.Length; i++)
			{
				PhantomSprite page = new PhantomSprite();
				page.CreateFromAnimatingTileMap(assetMap_FI.pAEComp_Paycharts[i]);
				page.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
				m_pPaychartObject.AddPaychartPageSprite(page);
			}
		}

		public override void InitCelebrations()
		{
			pSlotCelebrationManager = new FrozenInfernoHDCelebrations(m_bShowAsCash, HydraReelSlotGame.CONFIG_GraphicsMode);
			FrozenInfernoHDCelebrations celeb = (FrozenInfernoHDCelebrations)pSlotCelebrationManager;
			celeb.SetThresholds(GetCelebrationThresholds());
			celeb.AddAssetMap(assetMap_OIPBase);
			celeb.AddEffects(HydraReelSlotGame.CONFIG_GraphicsMode);
			celeb.AddCelebrationVoiceSamples(assetMap_OIPBase.pSample_CelebrationVoice[5]);
			celeb.AddCelebrationWinSamples(assetMap_OIPBase.pSample_CelebrationWins);
			celeb.SetSinScaleModifier(750, 1.0f, 1.10f);

			OriginalIPSlotCelebrationsSample sample_micro = new OriginalIPSlotCelebrationsSample(new PhantomSample[] { assetMap_FI.pSample_MicroPay }, null, false);
			OriginalIPSlotCelebrationsSample sample_small = new OriginalIPSlotCelebrationsSample(new PhantomSample[] { assetMap_FI.pSample_SmallPay }, null, false);
			OriginalIPSlotCelebrationsSample sample_counter = new OriginalIPSlotCelebrationsSample(new PhantomSample[] { assetMap_FI.pSample_CounterLoop }, new PhantomSample[] { assetMap_FI.pSample_Stinger }, true);
			OriginalIPSlotCelebrationsSample sample_jackpot = new OriginalIPSlotCelebrationsSample(new PhantomSample[] { assetMap_FI.pSample_JackpotLoop }, new PhantomSample[] { assetMap_FI.pSample_JackpotStinger }, true);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.MICROPAY, sample_micro);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.SMALLPAY, sample_small);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.ONE, sample_counter);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.TWO, sample_counter);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.THREE, sample_counter);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.FOUR, sample_jackpot);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.FIVE, sample_jackpot);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.SIX, sample_jackpot);
			celeb.AddCelebrationSample((int)OriginalIPSlot2015CelebrationThresholds.SEVEN, sample_jackpot);
			celeb.InitFreeSpinSamples(assetMap_FI.pSample_FreeSpinMusic, assetMap_FI.pSample_FreeSpinCounter, assetMap_FI.pSample_FreeSpinStinger);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = false;
			pBonusInfo_FreeSpins.m_bUsePayoutTaskQueue = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 0.0f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0.0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_FI.pSample_Intro;
		}

		public override PhantomSample GetStoryboardMusicSample()
		{
			return assetMap_FI.pSample_StoryBoard;
		}

		public override PhantomSample GetAmbientStoryboardMusicSample()
		{
			return assetMap_FI.pSample_StoryBoardAmbience;
		}
		#endregion

		#region Rounds and wilds
		/// <summary>The reel set that pays this spin; the overlay spins with it.</summary>
		private int GetPayingReelSet()
		{
			if (m_bDoingFreeSpins)
			{
				return SET_FS;
			}
			return bInfernoRound ? SET_BASE_INFERNO : SET_BASE_FROZEN;
		}

		private void ActivateReelSets(int iPayingSet)
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				bool bActive = (i == iPayingSet || i == SET_OVERLAY);
				pListReelSets.At(i).SetIsActive(bActive);
				pListReelSets.At(i).SetIsVisible(bActive);
				pListReelSets.At(i).SetDoBroadcastLineInfo(i == iPayingSet);
			}
		}

		/// <summary>The reels take the strips the math rebuilt for this spin.</summary>
		private void RefreshReelStrips(int iSetID)
		{
			for (int i = 0; i < REEL_COUNT; i++)
			{
				int[] strip = FIMath.GetUpdatedReelProbs(iSetID, i);
				pListReelSets.At(iSetID).GetReel(i).InitReelStrip(strip, strip.Length);
			}
		}

		private bool InfernoWildLeftTheReels()
		{
			foreach (SlotSymbolPosition pos in FIMath.GetListOfCurrentInfernoWildLocations())
			{
				if (pos.reel < 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Before the reels spin: a new round if one is due, a free spin turns its next reel, and
		/// the math moves and adds its wilds and rebuilds the strips.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			if (m_bDoingFreeSpins)
			{
				FIMath.AdvanceFSReelState();
			}
			else if (bStartNewRound || InfernoWildLeftTheReels())
			{
				bStartNewRound = false;
				bInfernoRound = !bInfernoRound;
				FIMath.InitNewBaseGameWildLists(bInfernoRound);
				ActivateReelSets(GetPayingReelSet());
			}
			mathModel.ResetReelProbs(m_bDoingFreeSpins);
			RefreshReelStrips(GetPayingReelSet());
			RefreshReelStrips(SET_OVERLAY);
			base.SetAllReelsToSpin();
		}

		/// <summary>
		/// Once the reels stand, the math's wilds are set on the paying reels (the landing wild on
		/// the overlay gives way to them) before the pays are counted.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			if (!AreAnyReelsSpinning())
			{
				PlaceWilds();
			}
			base.UpdateSpinningReelsState();
		}

		private void PlaceWilds()
		{
			int iSetID = GetPayingReelSet();
			foreach (SlotSymbolPosition pos in FIMath.GetListOfFrozenWildLocations())
			{
				if (pos.reel >= 0)
				{
					SetSymbolType(iSetID, pos.reel, pos.row, SYM_FROZEN_WILD);
				}
			}
			foreach (SlotSymbolPosition pos in FIMath.GetListOfCurrentInfernoWildLocations())
			{
				if (pos.reel >= 0)
				{
					SetSymbolType(iSetID, pos.reel, pos.row, SYM_INFERNO_WILD);
				}
			}
			for (int iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
				{
					if (GetSymbolImageIndex(SET_OVERLAY, iReel, iRow) == SYM_LANDING_WILD)
					{
						SetSymbolType(SET_OVERLAY, iReel, iRow, SYM_BLANK);
					}
				}
			}
		}

		/// <summary>
		/// Each paying reel that lands stops the next and the overlay's reel over it; the overlay's
		/// landings are heard.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (iSetID != SET_OVERLAY)
			{
				if (iReelID < REEL_COUNT - 1)
				{
					pListReelSets.At(iSetID).StopReel(iReelID + 1, bInstaSpinsEnabled ? 0f : 150.0f);
				}
				pListReelSets.At(SET_OVERLAY).StopReel(iReelID, 0f);
			}
			if (iSetID == SET_OVERLAY && !bInstaSpinsEnabled)
			{
				if (GetNumberOfSymbolsOnReel(SET_OVERLAY, iReelID, SYM_BONUS) > 0)
				{
					assetMap_FI.pSample_BonusLand.Play();
				}
				else if (GetNumberOfSymbolsOnReel(SET_OVERLAY, iReelID, SYM_LANDING_WILD) > 0)
				{
					(FIMath.LastWildAddedWasInferno ? assetMap_FI.pSample_InfernoWildLand : assetMap_FI.pSample_FrozenWildLand).Play();
				}
			}
		}
		#endregion

		#region Free spins
		/// <summary>The bonus symbol the overlay lands in the base game starts the free spins.</summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (!m_bDoingFreeSpins && GetNumberOfSymbols(SET_OVERLAY, SYM_BONUS, false) > 0)
			{
				WinningLineInfo line = new WinningLineInfo();
				PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
				HydraReelSet pOverlay = pListReelSets.At(SET_OVERLAY);
				line.winningLineType = WinningLineTypes.BONUS;
				for (int iReel = 0; iReel < REEL_COUNT; iReel++)
				{
					for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
					{
						HydraSymbol pSymbol = pOverlay.GetHydraSymbolImage(iReel, iRow);
						if (pSymbol.IsBonusSymbol())
						{
							line.AddSymbolOfInterest(iReel, iRow);
							line.SetWinningHydraSymbol(pSymbol);
							symbols.Add(pSymbol);
						}
					}
				}
				line.winningSymbolCount = symbols.Size();
				line.SetSymbolsInPayline(symbols);
				pBonusInfo_FreeSpins.line = line;
				pBonusInfo_FreeSpins.iFreeSpinCount = FIMath.GetNumberOfRemainingWinningSpins();
				theQueue.Add(pBonusInfo_FreeSpins);
			}
		}

		/// <summary>The free spins start with no wilds, every reel in the round's mode.</summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			FIMath.InitNewFreeSpinRound(bInfernoRound);
			ActivateReelSets(SET_FS);
			pSlotCelebrationManager.StartFreeSpinMusic();
		}

		/// <summary>After the free spins the next spin starts a new round.</summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pSlotCelebrationManager.StopFreeSpinMusic(250f);
			bStartNewRound = true;
			ActivateReelSets(bInfernoRound ? SET_BASE_INFERNO : SET_BASE_FROZEN);
		}
		#endregion

		#region Drawing
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			pSprite_ReelFrame.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_ReelFrame.Draw();
		}
		#endregion
	}
}
