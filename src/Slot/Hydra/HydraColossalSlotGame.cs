namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Base of the colossal games: a set of normal reels and a set of colossal (tall) reels side by
	/// side in one HydraColossalReelSet, reel set 0 for the main game and 1 for the free spins. The
	/// reels stop one after another; bonus symbols are counted as they land, the reel after the
	/// second one is anticipated, and three or more trigger the free spins (or retrigger them). A
	/// normal reel full of wilds hands its wild over to the colossal reel beside it (the wild
	/// transfer); where the game nudges, a reel showing part of a wild stack at its edge is first
	/// nudged full. The bonuses it queues use the BONUSID_* ids: transition in (95), touch to start
	/// (99), the free spins (97), retrigger (94), and after the last free spin the tally (98) and
	/// transition out (96). The games set the reel and row counts in InitPreAssetVariables and build
	/// their reel sets with InitColossalReelSet.
	/// </summary>
	public abstract class HydraColossalSlotGame : HydraReelSlotGame
	{
		public const int BONUSID_HEAT_METER_COUNTUP					= 93;
		public const int BONUSID_FREE_SPIN_RETRIGGERED				= 94;
		public const int BONUSID_FREE_SPIN_TRIGGERED				= 95;
		public const int BONUSID_TRANSITION_OUT						= 96;
		public const int BONUSID_FREE_SPINS							= 97;
		public const int BONUSID_FREE_SPIN_TALLY					= 98;
		public const int BONUSID_TOUCH_TO_START						= 99;
		public const int BONUSID_WILD_TRANSFER_WHEEL_ANIMATIONS		= 300;
		public const int BONUSID_WILD_TRANSFER_DO_TRANSFER			= 301;

		/// <summary>
		/// Left at -1 until a game sets them in InitPreAssetVariables; the arrays below are sized
		/// from them in InitPostAssetVariables.
		/// </summary>
		protected int nNumberOfNormalReels							= -1;
		protected int nNumberOfColossalReels						= -1;
		protected int nNumberOfNormalRows							= -1;
		protected int nNumberOfColossalRows							= -1;
		protected int nNumberOfTotalReels							= -1;

		protected HydraColossalGraphicsAssetMap	assetMap_Colossal_Graphics;
		protected HydraColossalSoundAssetMap	assetMap_Colossal_Sounds;

		// knobs the games set
		protected bool bReelsNudge;
		protected bool bTransfersWildSymbols;
		protected bool bCreateSymbolHighlighters;
		protected bool bDoTouchToStart;
		protected bool bSortWinningLinesNumerically;
		protected bool bDrawWithinWidthOnMessageBarFont;
		protected bool bPlayCelebrationsDuringFreeSpins;
		protected bool bUseFSMultiplier;
		protected int iFSMultiplier									= 5;
		protected float fBaseReelStopTime;

		// spin state
		protected bool bHasRetriggered;
		protected int iCurrentWinningLine;
		protected PhantomArrayList<WinningLineInfo> pList_CurrentWinningLines = new PhantomArrayList<WinningLineInfo>();

		// wild transfer: normal reel i hands its symbol to colossal reel i + nNumberOfNormalReels
		protected bool[] bReelHasBeenCheckedForTransfer;
		protected bool[] bReelIsQueuedToTurnToTransferedSymbol;
		protected bool[] bReelIsQueuedToNudge;
		protected HydraSymbol[] pTransfered_Symbols;
		protected int iNumberOfBonusSymbolsBeforeTransfer;
		protected PhantomArrayList<PhantomSprite>[] pList_TransferSprites;
		protected PhantomArrayList<PhantomSprite>[] pList_TransferSpritesBorders;
		protected PhantomArrayList<PhantomSprite>[] pList_NudgingSprites;

		// bonus symbols and their highlighters, per game mode
		protected PhantomArrayList<PhantomSprite> pList_BonusSymbols_Main				= new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pList_BonusSymbols_Free				= new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pList_BonusHighlighterSprites_Main	= new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pList_BonusHighlighterSprites_Free	= new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomPoint> pList_BonusSymbolPositions_Main		= new PhantomArrayList<PhantomPoint>();
		protected PhantomArrayList<PhantomPoint> pList_BonusSymbolPositions_Free		= new PhantomArrayList<PhantomPoint>();

		/// <summary>
		/// Timer of the bonus presentations: a bonus queues a dummy action on it and its Update waits
		/// for ActionsComplete.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer					= new PhantomSprite();
		protected PhantomSprite pSprite_NormalReel_Anticipation	= new PhantomSprite();
		protected PhantomSprite pSprite_ColossalReel_Anticipation	= new PhantomSprite();
		protected PhantomSprite pSprite_NormalReelFrame;
		protected PhantomSprite pSprite_ColossalReelFrame;
		protected PhantomSprite pSprite_RetriggerScreen			= new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerFont				= new PhantomSprite();
		protected PhantomSprite pSprite_TouchToStart				= new PhantomSprite();
		/// <summary>
		/// Scaling of the reel frames: the games queue scales on it and UpdateControlSprite hands
		/// them to the frames each frame.
		/// </summary>
		protected PhantomSprite pControlSprite_ReelScaling			= new PhantomSprite();

		// heat meter: fills, line by line, as the winning lines are counted up
		protected PhantomSprite pSprite_HeatMeter					= new PhantomSprite();
		protected PhantomSprite pSprite_HeatMeterFrame				= new PhantomSprite();
		protected PhantomSprite pSprite_HeatMeterTimer				= new PhantomSprite();
		protected PhantomRect pRect_HeatMeterClipRect				= new PhantomRect(0, 0, 0, 0);
		protected PhantomRect pRect_HeatMeterClipRect_Full			= new PhantomRect(0, 0, 0, 0);
		protected PhantomRect pRect_HeatMeter_Position				= new PhantomRect(0, 0, 0, 0);
		protected bool bDoingHeatMeterCountup;
		protected int iPreviousWinningLine;

		protected HydraColossalSlotGame() : base()
		{
		}

		#region Init
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			bReelsNudge							= false;
			bTransfersWildSymbols				= true;
			bCreateSymbolHighlighters			= true;
			bDoTouchToStart						= true;
			bSortWinningLinesNumerically		= true;
			bDrawWithinWidthOnMessageBarFont	= false;
			bPlayCelebrationsDuringFreeSpins	= true;
			bUseFSMultiplier					= false;
			bHasRetriggered						= false;
			iNumberOfBonusSymbolsBeforeTransfer	= 0;

			fBaseReelStopTime = SetBaseReelStopTime();
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_Colossal_Graphics	= new HydraColossalGraphicsAssetMap(atlas);
			assetMap_Colossal_Sounds	= new HydraColossalSoundAssetMap(atlas);

			assetMapManager.Add(assetMap_Colossal_Graphics);
			assetMapManager.Add(assetMap_Colossal_Sounds);
		}

		/// <summary>
		/// Sizes the per-reel arrays from the counts the game set in InitPreAssetVariables.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			bReelHasBeenCheckedForTransfer			= new bool[nNumberOfNormalReels];
			bReelIsQueuedToNudge					= new bool[nNumberOfNormalReels];
			bReelIsQueuedToTurnToTransferedSymbol	= new bool[nNumberOfTotalReels];
			pTransfered_Symbols						= new HydraSymbol[nNumberOfColossalReels];
			pList_TransferSprites					= new PhantomArrayList<PhantomSprite>[nNumberOfColossalReels];
			pList_TransferSpritesBorders			= new PhantomArrayList<PhantomSprite>[nNumberOfColossalReels];
			pList_NudgingSprites					= new PhantomArrayList<PhantomSprite>[nNumberOfNormalReels];

			for (int i = 0; i < nNumberOfColossalReels; i++)
			{
				pList_TransferSprites[i]		= new PhantomArrayList<PhantomSprite>();
				pList_TransferSpritesBorders[i]	= new PhantomArrayList<PhantomSprite>();
			}
			for (int i = 0; i < nNumberOfNormalReels; i++)
			{
				pList_NudgingSprites[i]			= new PhantomArrayList<PhantomSprite>();
			}
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_NormalReelFrame = new PhantomSprite();
			pSprite_NormalReelFrame.CreateFromPhantomTexture(GetNormalReelFrameTexture());
			pSprite_NormalReelFrame.SetMidPosition(GetNormalReelFrameMidPosition());

			pSprite_ColossalReelFrame = new PhantomSprite();
			pSprite_ColossalReelFrame.CreateFromPhantomTexture(GetColossalReelFrameTexture());
			pSprite_ColossalReelFrame.SetMidPosition(GetColossalReelFrameMidPosition());

			pSprite_NormalReel_Anticipation = new PhantomSprite();
			pSprite_NormalReel_Anticipation.CreateFromAnimatingTileMap(GetNormalReelAnticipationAnimation());
			pSprite_NormalReel_Anticipation.SetFadeLevel(0);

			pSprite_ColossalReel_Anticipation = new PhantomSprite();
			pSprite_ColossalReel_Anticipation.CreateFromAnimatingTileMap(GetColossalReelAnticipationAnimation());
			pSprite_ColossalReel_Anticipation.SetFadeLevel(0);

			pSprite_RetriggerScreen = new PhantomSprite();
			pSprite_RetriggerScreen.CreateFromPhantomTexture(GetRetriggerGraphic());
			pSprite_RetriggerScreen.SetMidPosition(GetRetriggerGraphicLocation());
			pSprite_RetriggerScreen.SetFadeLevel(0);

			pSprite_RetriggerFont = new PhantomSprite();
			pSprite_RetriggerFont.CreateFromText(string.Empty, GetRetriggerFont());
			pSprite_RetriggerFont.SetMidPosition(GetRetriggerTextLocation());
			pSprite_RetriggerFont.SetFadeLevel(0);

			pSprite_TouchToStart = new PhantomSprite();
			pSprite_TouchToStart.CreateFromPhantomTexture(assetMap_Colossal_Graphics.pTexture_TouchToStart);
			pSprite_TouchToStart.SetMidPosition(assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint("StartBonus"));
			pSprite_TouchToStart.SetFadeLevel(0);

			InitHeatMeter();
		}

		/// <summary>
		/// The heat meter bar is clipped to pRect_HeatMeterClipRect, which starts empty and grows as
		/// the winning lines are counted up.
		/// </summary>
		protected virtual void InitHeatMeter()
		{
			pSprite_HeatMeterTimer = new PhantomSprite();

			PhantomRect rectHeatMeter = GetHeatMeterSeperatedLocation();
			pSprite_HeatMeter = new PhantomSprite();
			pSprite_HeatMeter.CreateFromPhantomTexture(GetHeatMeterTexture());
			pSprite_HeatMeter.SetMidPosition(rectHeatMeter.Center());
			pRect_HeatMeter_Position		= rectHeatMeter;
			pRect_HeatMeterClipRect			= new PhantomRect(rectHeatMeter.x, rectHeatMeter.y, 0, rectHeatMeter.h);
			pRect_HeatMeterClipRect_Full	= new PhantomRect(rectHeatMeter.x, rectHeatMeter.y, rectHeatMeter.w, rectHeatMeter.h);

			pSprite_HeatMeterFrame = new PhantomSprite();
			pSprite_HeatMeterFrame.CreateFromPhantomTexture(GetHeatMeterFrameTexture());
			pSprite_HeatMeterFrame.SetMidPosition(GetHeatMeterFrameSeperatedLocation().Center());
		}

		/// <summary>
		/// The family's 100 lines over the normal reels, unless the game has given its own.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			if (pPaylineConfiguration == null)
			{
				pPaylineConfiguration = new PaylineConfiguration_100_Colossal();
			}
		}

		/// <summary>
		/// The celebrations InitCelebrations sets up: the family's own.
		/// </summary>
		protected virtual HydraColossalSlotCelebrations CreateCelebrations()
		{
			return new HydraColossalSlotCelebrations(m_bShowAsCash, false);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			HydraColossalSlotCelebrations pCelebrations = CreateCelebrations();
			pCelebrations.SetBangups(assetMap_Colossal_Sounds.pSamples_Bangup);
			pCelebrations.SetStingers(assetMap_Colossal_Sounds.pSamples_Stinger);
			pSlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// Builds reel set iSetID: the normal reels (0 to nNumberOfNormalReels - 1) from symbols and
		/// the colossal reels after them from colossalSymbols, whose symbol height the colossal
		/// reels step by. Set 0 (main game) starts active and visible; set 1 (free spins) starts
		/// hidden until CalibrateFreeSpins swaps the sets.
		/// </summary>
		protected virtual void InitColossalReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, HydraSymbol[] colossalSymbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraColossalReelSet pSet = new HydraColossalReelSet();

			pSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pSet.AttachGetColossalReelMultiplierForPayoutDelegate(GetColossalReelMultiplier);

			pSet.SetReelSetID(iSetID);
			pSet.AttachPaylineShapes(paylines);
			pSet.AttachPaylineColors(paylineColors);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pSet.SetSortLinesNumerically(bSortWinningLinesNumerically);

			for (int i = 0; i < nNumberOfTotalReels; i++)
			{
				HydraSlotReel pReel;
				if (i < nNumberOfNormalReels)
				{
					pReel = new HydraSlotReel(i, symbols, reelProbs[i], nNumberOfNormalRows, GetRectForReel(iSetID, i), true);
				}
				else
				{
					pReel = new HydraSlotReel(i, colossalSymbols, reelProbs[i], nNumberOfColossalRows, GetRectForReel(iSetID, i), true);

					float fSymbolHeight = colossalSymbols[GetColossalSymbolHeightIndex()].GetSymbolHeight();
					pReel.fSlotSymbolHeight = fSymbolHeight;
					pReel.SetBounceHeight(0.92f * fSymbolHeight, 0.38f * fSymbolHeight, 0.15f * fSymbolHeight);
				}
				pSet.Add(pReel);
			}

			HydraPaylineRenderer pRenderer = GetPaylineRenderer();
			if (pRenderer != null)
			{
				pSet.AttachPaylineRenderer(pRenderer);
			}

			bool bMainSet = (iSetID == 0);
			pSet.SetIsActive(bMainSet);
			pSet.SetIsVisible(bMainSet);
			pSet.SetDoBroadcastLineInfo(bMainSet);

			pSet.Init();

			pListReelSets.Add(pSet);
		}

		/// <summary>The renderer of the winning lines of each reel set; the games may give their own.</summary>
		protected virtual HydraPaylineRenderer GetPaylineRenderer()
		{
			return new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.paylineDrawable);
		}

		protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			return (iReelID < nNumberOfNormalReels) ? GetReelRectForNormalSet(iReelID) : GetReelRectForColossalSet(iReelID);
		}

		protected virtual PhantomRect GetReelRectForNormalSet(int iReelID)
		{
			return assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("MainReel" + (iReelID + 1));
		}

		/// <summary>iReelID counts from the first normal reel, so the first colossal reel is ColossalReel1.</summary>
		protected virtual PhantomRect GetReelRectForColossalSet(int iReelID)
		{
			return assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("ColossalReel" + (iReelID - nNumberOfNormalReels + 1));
		}

		/// <summary>Index, in the colossal symbol list, of the symbol whose height the colossal reels use.</summary>
		protected virtual int GetColossalSymbolHeightIndex()
		{
			return GetFirstColossalSymbolImageIndex();
		}

		/// <summary>
		/// Where the colossal symbols start in a game's symbol list; 0 where the colossal symbols are
		/// a list of their own.
		/// </summary>
		protected virtual int GetFirstColossalSymbolImageIndex()
		{
			return 0;
		}

		/// <summary>How many normal symbols come before their colossal twins in the symbol list.</summary>
		protected virtual int GetNumberOfNormalSymbols()
		{
			return 0;
		}

		/// <summary>Bounds of all the normal reels together.</summary>
		protected virtual PhantomRect GetRectForNormalSet()
		{
			return GetRectSpanningReels(0, nNumberOfNormalReels - 1);
		}

		/// <summary>Bounds of all the colossal reels together.</summary>
		protected virtual PhantomRect GetRectForColossalSet()
		{
			return GetRectSpanningReels(nNumberOfNormalReels, nNumberOfTotalReels - 1);
		}

		private PhantomRect GetRectSpanningReels(int iFirstReel, int iLastReel)
		{
			PhantomRect rFirst = GetRectForReel(GetAppropriateReelSet(), iFirstReel);
			PhantomRect rLast = GetRectForReel(GetAppropriateReelSet(), iLastReel);
			return new PhantomRect(rFirst.x, rFirst.y, rLast.x + rLast.w - rFirst.x, rLast.y + rLast.h - rFirst.y);
		}

		/// <summary>
		/// Marks pSymbol (at iSymbolsSpot) as one piece of the tall symbol made of the symbols
		/// iStartingSymbol to iLastSymbol; a symbol within such a range is no longer adjustable.
		/// </summary>
		protected virtual void SetupTallSymbol(HydraSymbol pSymbol, int iSymbolsSpot, int iStartingSymbol, int iLastSymbol)
		{
			for (int j = iStartingSymbol; j <= iLastSymbol; j++)
			{
				if (j != iSymbolsSpot)
				{
					pSymbol.AddTallSymbolPiece(j);
				}
				if (j != iLastSymbol)
				{
					pSymbol.SetIsAdjustable(false);
				}
			}
		}

		protected virtual float SetBaseReelStopTime()
		{
			return 125f;
		}
		#endregion

		#region Art the games give
		protected virtual PhantomTexture GetNormalReelFrameTexture()
		{
			return assetMap_HydraBase.pTexture_whiteBox;
		}

		protected virtual PhantomTexture GetColossalReelFrameTexture()
		{
			return assetMap_HydraBase.pTexture_whiteBox;
		}

		protected virtual PhantomPoint GetNormalReelFrameMidPosition()
		{
			return assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint("MainReelFrame");
		}

		protected virtual PhantomPoint GetColossalReelFrameMidPosition()
		{
			return assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint("ColossalReelFrame");
		}

		protected virtual AnimatingTileMap GetNormalReelAnticipationAnimation()
		{
			return assetMap_Colossal_Graphics.pAnimTileMap_NormalAnticipation;
		}

		protected virtual AnimatingTileMap GetColossalReelAnticipationAnimation()
		{
			return assetMap_Colossal_Graphics.pAnimTileMap_ColossalAnticipation;
		}

		protected virtual AnimatingTileMap GetTransferBorderAnimatingTileMap()
		{
			return null;
		}

		protected virtual PhantomTexture GetRetriggerGraphic()
		{
			return assetMap_Colossal_Graphics.pTexture_Retrigger;
		}

		protected virtual PhantomPoint GetRetriggerGraphicLocation()
		{
			return assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint("Retrigger");
		}

		protected virtual PhantomFont GetRetriggerFont()
		{
			return assetMap_Colossal_Graphics.pFont_RetriggerFont;
		}

		protected virtual PhantomPoint GetRetriggerTextLocation()
		{
			return assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint("RetriggerFontRect");
		}

		protected virtual PhantomTexture GetHeatMeterTexture()
		{
			return assetMap_Colossal_Graphics.pTexture_HeatMeter;
		}

		protected virtual PhantomTexture GetHeatMeterFrameTexture()
		{
			return assetMap_Colossal_Graphics.pTexture_HeatMeterFrame;
		}

		/// <summary>Where the heat meter bar sits.</summary>
		protected virtual PhantomRect GetHeatMeterSeperatedLocation()
		{
			return assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect("HeatMeter");
		}

		/// <summary>Where the heat meter frame sits; around the bar by default.</summary>
		protected virtual PhantomRect GetHeatMeterFrameSeperatedLocation()
		{
			return GetHeatMeterSeperatedLocation();
		}

		/// <summary>Where the heat meter's dash (the line between bar and frame) sits.</summary>
		protected virtual PhantomRect GetHeatMeterDashLocation()
		{
			return GetHeatMeterSeperatedLocation();
		}

		protected virtual PhantomSample GetTriggeredBellSample()
		{
			return assetMap_Colossal_Sounds.pSamples_BonusTrigger[0];
		}
		#endregion

		#region Reels landing
		/// <summary>The reel set in play: 1 during the free spins, else 0.</summary>
		protected virtual int GetAppropriateReelSet()
		{
			return m_bDoingFreeSpins ? 1 : 0;
		}

		/// <summary>The free-spin set (1) takes over from the main set (0), from a random stop.</summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SetReelSetInPlay(pListReelSets[0], false);
			pListReelSets[1].RandomizeReels();
			SetReelSetInPlay(pListReelSets[1], true);
		}

		/// <summary>The main set (0) is back in play once the free spins end.</summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pListReelSets[1].EndPaylineCycle(true);
			SetReelSetInPlay(pListReelSets[1], false);
			SetReelSetInPlay(pListReelSets[0], true);
		}

		private void SetReelSetInPlay(HydraReelSet pSet, bool bInPlay)
		{
			pSet.SetIsActive(bInPlay);
			pSet.SetIsVisible(bInPlay);
			pSet.SetDoBroadcastLineInfo(bInPlay);
		}

		/// <summary>Whether a visible row of the reel (rows count from 1) holds a bonus symbol.</summary>
		protected virtual bool ReelHasBonusSymbol(int iReelID)
		{
			int iRows = (iReelID < nNumberOfNormalReels) ? nNumberOfNormalRows : nNumberOfColossalRows;
			for (int iRow = 1; iRow <= iRows; iRow++)
			{
				if (pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, iRow).IsBonusSymbol())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>How many of the reels 0 to iReelID hold a bonus symbol.</summary>
		protected virtual int GetNumberOfBonusSymbolsSoFar(int iReelID)
		{
			int iBonusesFound = 0;
			for (int iReel = 0; iReel <= iReelID; iReel++)
			{
				if (ReelHasBonusSymbol(iReel))
				{
					iBonusesFound++;
				}
			}
			return iBonusesFound;
		}

		/// <summary>Whether all the normal rows of the reel are wild.</summary>
		protected virtual bool ReelIsFullWilds(int iReelID)
		{
			for (int iRow = 1; iRow <= nNumberOfNormalRows; iRow++)
			{
				if (!pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, iRow).SymbolIsWild())
				{
					return false;
				}
			}
			return true;
		}

		protected virtual int GetNumberOfFullReelWildsSoFar(int iReelID)
		{
			int iFullReels = 0;
			for (int iReel = 0; iReel <= iReelID; iReel++)
			{
				if (ReelIsFullWilds(iReel))
				{
					iFullReels++;
				}
			}
			return iFullReels;
		}

		/// <summary>
		/// Whether the landing of a bonus symbol on this reel is played: never with skill stop or
		/// insta spins; past the first colossal reel only once two bonus symbols have landed; on the
		/// last reel only when it makes the trigger.
		/// </summary>
		public virtual bool CanPlayReelLanding(int iReelID)
		{
			if (ReelHasBonusSymbol(iReelID))
			{
				if ((iReelID > nNumberOfNormalReels) && (GetNumberOfBonusSymbolsSoFar(iReelID) < 2))
				{
					return false;
				}
				if (!m_bDoingSkillStop && !bInstaSpinsEnabled)
				{
					// the last reel plays only when it makes the trigger
					if (((iReelID == (nNumberOfTotalReels - 1)) && GetNumberOfBonusSymbolsSoFar(iReelID) > 2)
						|| (iReelID < (nNumberOfTotalReels - 1)))
					{
						return true;
					}
				}
			}
			return false;
		}

		protected virtual bool ShouldGameAnticipateFullReelWilds()
		{
			return false;
		}

		protected virtual bool ShouldReelsDelayBeforeStoppingColossal()
		{
			return false;
		}

		protected virtual float GetDelayBeforeColossalReelsStop()
		{
			return 0f;
		}

		protected virtual float GetAnticipationStopDelay()
		{
			return 2000f;
		}

		/// <summary>
		/// Each landing stops the next reel, so the reels stop in order. Once two bonus symbols
		/// have landed (or two normal reels are full of wilds, where the game anticipates those),
		/// the next reel is anticipated and stopped later; a landing ends the anticipation.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (m_bDoingAnticipation)
			{
				m_bDoingAnticipation = false;
				if (!bInstaSpinsEnabled)
				{
					StopAnticipationSample(iReelID);
					FadeOutAnticipations(fTime);
				}
			}

			if (CanPlayReelLanding(iReelID))
			{
				PlayBonusLanding(iReelID, fTime);
			}

			bool bHasNextReel = iReelID < (nNumberOfTotalReels - 1);
			if (bHasNextReel && !m_bDoingSkillStop && GetNumberOfBonusSymbolsSoFar(iReelID) >= 2)
			{
				PlayAnticipationSample(iReelID);
				m_bDoingAnticipation = true;
				if (!bInstaSpinsEnabled)
				{
					if (iReelID + 1 < nNumberOfNormalReels)
					{
						DoNormalReelAnticipationOnReel(iReelID + 1);
					}
					else
					{
						DoColossalReelAnticipationOnReel(iReelID + 1);
					}
				}
			}
			else if (ShouldGameAnticipateFullReelWilds() && !m_bDoingSkillStop && GetNumberOfFullReelWildsSoFar(iReelID) >= 2 && iReelID < (nNumberOfNormalReels - 1))
			{
				m_bDoingAnticipation = true;
				if (!bInstaSpinsEnabled)
				{
					PlayAnticipationSample(iReelID + 1);
					DoNormalReelAnticipationOnReel(iReelID + 1);
				}
			}

			if (!m_bDoingAnticipation && bHasNextReel)
			{
				float fStopTime = fBaseReelStopTime;
				if (iReelID == (nNumberOfNormalReels - 1) && ShouldReelsDelayBeforeStoppingColossal())
				{
					fStopTime += GetDelayBeforeColossalReelsStop();
				}
				pListReelSets[iSetID].StopReel(iReelID + 1, fStopTime);
			}

			if (!bInstaSpinsEnabled)
			{
				if (iReelID < nNumberOfNormalReels)
				{
					PlayNormalReelLandingSample();
				}
				else
				{
					PlayColossalReelLandingSample();
				}
			}
		}

		/// <summary>Plays the bonus landing sound for the number of bonus symbols landed so far.</summary>
		protected virtual void PlayBonusLanding(int iReelID, float fTime)
		{
			PhantomSample[] pSamples = assetMap_Colossal_Sounds.pSamples_BonusTrigger;
			int iBonusSymbolsSoFar = GetNumberOfBonusSymbolsSoFar(iReelID);
			if (iBonusSymbolsSoFar > 0 && pSamples.Length > 0)
			{
				int iSample = System.Math.Min(iBonusSymbolsSoFar, pSamples.Length) - 1;
				if (pSamples[iSample] != null)
				{
					pSprite_DummyTimer.QueuePlaySound(fTime, pSamples[iSample]);
				}
			}
		}

		protected virtual void PlayNormalReelLandingSample()
		{
			assetMap_HydraBase.pSample_reelstop.Play();
		}

		protected virtual void PlayColossalReelLandingSample()
		{
			if (assetMap_Colossal_Sounds.pSample_GroupReelStop != null)
			{
				assetMap_Colossal_Sounds.pSample_GroupReelStop.Play();
			}
		}

		protected virtual void PlayAnticipationSample(int iReelID)
		{
			if (assetMap_Colossal_Sounds.pSample_Anticipation != null)
			{
				assetMap_Colossal_Sounds.pSample_Anticipation.Play();
			}
		}

		protected virtual void StopAnticipationSample(int iReelID)
		{
			if (assetMap_Colossal_Sounds.pSample_Anticipation != null)
			{
				assetMap_Colossal_Sounds.pSample_Anticipation.Stop();
			}
		}

		protected virtual void FadeOutAnticipations(float fTime)
		{
			float fOutTime = m_bDoingSkillStop ? 0 : 150;

			pSprite_NormalReel_Anticipation.ClearActionsQueue();
			pSprite_ColossalReel_Anticipation.ClearActionsQueue();

			if (pSprite_NormalReel_Anticipation.GetFadeLevel() > 0)
			{
				pSprite_NormalReel_Anticipation.QueueFade(fTime, pSprite_NormalReel_Anticipation.GetFadeLevel(), 0, fOutTime);
			}
			if (pSprite_ColossalReel_Anticipation.GetFadeLevel() > 0)
			{
				pSprite_ColossalReel_Anticipation.QueueFade(fTime, pSprite_ColossalReel_Anticipation.GetFadeLevel(), 0, fOutTime);
			}
		}

		/// <summary>Shows the anticipation over the normal reel and stops it after the anticipation delay.</summary>
		protected virtual void DoNormalReelAnticipationOnReel(int iReelIDToAnticipate)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iSetID = GetAppropriateReelSet();

			pSprite_NormalReel_Anticipation.ClearActionsQueue();
			pSprite_NormalReel_Anticipation.SetMidPosition(GetRectForReel(iSetID, iReelIDToAnticipate).Center());
			pSprite_NormalReel_Anticipation.QueueFade(fTime, 0f, 1f, 100f);
			pSprite_NormalReel_Anticipation.QueueStartAnimation(fTime);
			pListReelSets[iSetID].StopReel(iReelIDToAnticipate, GetAnticipationStopDelay());
		}

		/// <summary>Shows the anticipation over the colossal reel and stops it after the anticipation delay.</summary>
		protected virtual void DoColossalReelAnticipationOnReel(int iReelIDToAnticipate)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iSetID = GetAppropriateReelSet();

			pSprite_ColossalReel_Anticipation.ClearActionsQueue();
			pSprite_ColossalReel_Anticipation.SetMidPosition(GetRectForReel(iSetID, iReelIDToAnticipate).Center());
			pSprite_ColossalReel_Anticipation.QueueFade(fTime, 0f, 1f, 100f);
			pSprite_ColossalReel_Anticipation.QueueStartAnimation(fTime);
			pListReelSets[iSetID].StopReel(iReelIDToAnticipate, GetAnticipationStopDelay());
		}

		/// <summary>Middle of the first bonus symbol showing on the reel, else of the reel.</summary>
		protected virtual PhantomPoint GetMidPositionForBonusSymbol(int iReelID)
		{
			int iSetID = GetAppropriateReelSet();
			int iRows = (iReelID < nNumberOfNormalReels) ? nNumberOfNormalRows : nNumberOfColossalRows;
			for (int iRow = 1; iRow <= iRows; iRow++)
			{
				if (pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRow).IsBonusSymbol())
				{
					return GetSymbolMidPosition(iSetID, iReelID, iRow);
				}
			}
			return GetRectForReel(iSetID, iReelID).Center();
		}

		/// <summary>Multiplier of a colossal line's pay: the free spin multiplier where the game uses one.</summary>
		public virtual int GetColossalReelMultiplier(int iPaylineID)
		{
			return (bUseFSMultiplier && m_bDoingFreeSpins) ? iFSMultiplier : 1;
		}
		#endregion

		#region Wild transfer
		protected virtual bool IsSymbolTransferable(HydraSymbol pSymbol)
		{
			return pSymbol.SymbolIsWild();
		}

		/// <summary>A normal reel transfers when every normal row of it is transferable (wild).</summary>
		protected virtual bool DoesReelMeetTransferRequirements(int iReelID)
		{
			HydraReelSet pSet = pListReelSets[GetAppropriateReelSet()];
			for (int iRow = 1; iRow <= nNumberOfNormalRows; iRow++)
			{
				if (!IsSymbolTransferable(pSet.GetHydraSymbolImage(iReelID, iRow)))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The symbol the colossal reel beside normal reel iReelID turns into: the colossal twin
		/// (GetNumberOfNormalSymbols further on) of the first transferable symbol of the reel.
		/// </summary>
		protected virtual void DetermineTransferedSymbolForReel(int iReelID)
		{
			HydraSymbol[] pSymbols = pListReelSets[GetAppropriateReelSet()].GetReel(iReelID).pListSymbols;
			int iTransferedSymbolIndex = 0;
			for (int i = 0; i < pSymbols.Length; i++)
			{
				if (IsSymbolTransferable(pSymbols[i]))
				{
					iTransferedSymbolIndex = i;
					break;
				}
			}
			pTransfered_Symbols[iReelID] = pSymbols[iTransferedSymbolIndex + GetNumberOfNormalSymbols()];
		}

		/// <summary>
		/// One sprite of the transferred symbol per colossal row, starting on the normal reel's rows
		/// (each normal row feeds nNumberOfColossalRows / nNumberOfNormalRows of them).
		/// </summary>
		protected virtual void CreateTransferSprites(int iReelID)
		{
			int iSetID = GetAppropriateReelSet();
			int iRowsPerNormalRow = System.Math.Max(1, nNumberOfColossalRows / nNumberOfNormalRows);
			HydraSymbol[] pSymbols = pListReelSets[iSetID].GetReel(iReelID).pListSymbols;
			AnimatingTileMap pAnim = pSymbols[pTransfered_Symbols[iReelID].GetIndex() - GetNumberOfNormalSymbols()].GetAnimatingTileMap();
			AnimatingTileMap pBorderAnim = GetTransferBorderAnimatingTileMap();

			for (int i = 0; i < nNumberOfColossalRows; i++)
			{
				int iBaseRow = System.Math.Min(1 + i / iRowsPerNormalRow, nNumberOfNormalRows);

				PhantomSprite pSprite = new PhantomSprite();
				pSprite.CreateFromAnimatingTileMap(pAnim.Clone());
				pSprite.SetFadeLevel(0);
				pSprite.SetMidPosition(GetSymbolMidPosition(iSetID, iReelID, iBaseRow));
				pList_TransferSprites[iReelID].Add(pSprite);

				if (pBorderAnim != null)
				{
					PhantomSprite pBorder = new PhantomSprite();
					pBorder.CreateFromAnimatingTileMap(pBorderAnim.Clone());
					pBorder.SetFadeLevel(0);
					pBorder.SetMidPosition(GetSymbolMidPosition(iSetID, iReelID + nNumberOfNormalReels, i + 1));
					pList_TransferSpritesBorders[iReelID].Add(pBorder);
				}
			}
		}

		/// <summary>Flies the transfer sprites onto the colossal reel's rows; returns when they start.</summary>
		protected virtual float PerformTransferOnSprites(float fTime, int iReelID)
		{
			if (!bInstaSpinsEnabled && assetMap_Colossal_Sounds.pSample_BonusTransfer != null)
			{
				pSprite_DummyTimer.QueuePlaySound(fTime, assetMap_Colossal_Sounds.pSample_BonusTransfer);
			}

			int iSetID = GetAppropriateReelSet();
			for (int i = 0; i < pList_TransferSprites[iReelID].Size(); i++)
			{
				PhantomSprite pSprite = pList_TransferSprites[iReelID].At(i);
				PhantomPoint ptFinish = GetSymbolMidPosition(iSetID, iReelID + nNumberOfNormalReels, i + 1);
				if (!bInstaSpinsEnabled)
				{
					pSprite.QueueFade(fTime, 0f, 1f, 0f);
					pSprite.QueueMove(fTime, pSprite.GetMidPosition(), ptFinish, 375f);
					pSprite.QueueScale(fTime, pSprite.GetScale(), 0.68f, 375f);
				}
			}
			for (int i = 0; i < pList_TransferSpritesBorders[iReelID].Size(); i++)
			{
				if (!bInstaSpinsEnabled)
				{
					pList_TransferSpritesBorders[iReelID].At(i).QueueFade(fTime + 375f, 0f, 1f, 0f);
					pList_TransferSpritesBorders[iReelID].At(i).QueueStartAnimation(fTime + 375f);
				}
			}
			return fTime;
		}

		public virtual bool AreNormalReelsDoneSpinning()
		{
			for (int iReel = 0; iReel < nNumberOfNormalReels; iReel++)
			{
				if (!pListReelSets[GetAppropriateReelSet()].IsReelDoneSpinning(iReel))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Once every normal reel has stopped, each is checked once a spin: a reel full of wilds
		/// queues the colossal reel beside it to turn into its wild, and (unless skill stopped)
		/// its wilds fly over.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			if (bTransfersWildSymbols && AreNormalReelsDoneSpinning())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				float fNudgeTime = fTime;
				for (int iReel = 0; iReel < nNumberOfNormalReels; iReel++)
				{
					if (bReelHasBeenCheckedForTransfer[iReel])
					{
						continue;
					}
					bReelHasBeenCheckedForTransfer[iReel] = true;
					if (bReelsNudge && !m_bDoingSkillStop && GetNudgeDirection(iReel) >= 0)
					{
						bReelIsQueuedToNudge[iReel] = true;
						CreateNudgingSprites(iReel);
						fNudgeTime = PerformReelNudge(fNudgeTime, iReel);
						NudgeReelToWilds(iReel);
					}
					if (DoesReelMeetTransferRequirements(iReel))
					{
						bReelIsQueuedToTurnToTransferedSymbol[iReel + nNumberOfNormalReels] = true;
						DetermineTransferedSymbolForReel(iReel);
						if (!m_bDoingSkillStop)
						{
							CreateTransferSprites(iReel);
							PerformTransferOnSprites(fTime, iReel);
						}
					}
				}
			}
			base.UpdateSpinningReelsState();
		}

		#region Nudging
		/// <summary>
		/// Which way a normal reel showing part of a wild stack nudges to fill with wilds: 0 down
		/// (the stack shows from the top row), 1 up (it shows from the bottom row), -1 not at all
		/// (no wild at an edge, a gap in the stack, or the reel already full).
		/// </summary>
		protected virtual int GetNudgeDirection(int iReelID)
		{
			HydraReelSet pSet = pListReelSets[GetAppropriateReelSet()];
			int iWilds = 0;
			for (int iRow = 1; iRow <= nNumberOfNormalRows; iRow++)
			{
				if (pSet.GetHydraSymbolImage(iReelID, iRow).SymbolIsWild())
				{
					iWilds++;
				}
			}
			if (iWilds == 0 || iWilds == nNumberOfNormalRows)
			{
				return -1;
			}
			bool bFromTop = true;
			bool bFromBottom = true;
			for (int i = 1; i <= iWilds; i++)
			{
				bFromTop &= pSet.GetHydraSymbolImage(iReelID, i).SymbolIsWild();
				bFromBottom &= pSet.GetHydraSymbolImage(iReelID, nNumberOfNormalRows + 1 - i).SymbolIsWild();
			}
			return bFromTop ? 0 : (bFromBottom ? 1 : -1);
		}

		/// <summary>How many rows the reel moves: the rows not yet wild.</summary>
		protected int GetNudgeDistance(int iReelID)
		{
			int iDistance = 0;
			for (int iRow = 1; iRow <= nNumberOfNormalRows; iRow++)
			{
				if (!pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(iReelID, iRow).SymbolIsWild())
				{
					iDistance++;
				}
			}
			return iDistance;
		}

		/// <summary>One sprite per visible row of the reel, showing what lands there, to slide with the nudge.</summary>
		protected virtual void CreateNudgingSprites(int iReelID)
		{
			int iSetID = GetAppropriateReelSet();
			pList_NudgingSprites[iReelID].Clear();
			for (int iRow = 1; iRow <= nNumberOfNormalRows; iRow++)
			{
				HydraSymbol pSymbol = pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRow);
				PhantomSprite pSprite = new PhantomSprite();
				pSprite.CreateFromAnimatingTileMap(pSymbol.GetAnimatingTileMap().Clone());
				pSprite.SetMidPosition(GetSymbolMidPosition(iSetID, iReelID, iRow));
				pSprite.SetFadeLevel(0);
				pList_NudgingSprites[iReelID].Add(pSprite);
			}
		}

		/// <summary>Where nudging sprite iSpriteIndex (row iSpriteIndex + 1) ends: moved the nudge distance down (0) or up.</summary>
		protected virtual PhantomPoint GetNudgingSpritesEndPosition(int iReelID, int iSpriteIndex, int iDirection)
		{
			int iSetID = GetAppropriateReelSet();
			PhantomPoint ptFirst = GetSymbolMidPosition(iSetID, iReelID, 1);
			PhantomPoint ptSecond = GetSymbolMidPosition(iSetID, iReelID, 2);
			float fRowStep = ptSecond.y - ptFirst.y;
			int iShift = GetNudgeDistance(iReelID) * (iDirection == 0 ? 1 : -1);
			PhantomPoint ptStart = GetSymbolMidPosition(iSetID, iReelID, iSpriteIndex + 1);
			return new PhantomPoint(ptStart.x, ptStart.y + iShift * fRowStep);
		}

		protected virtual float GetNudgingDuration()
		{
			return 500f;
		}

		protected virtual float GetTimeBetweenReelNudges()
		{
			return 250f;
		}

		/// <summary>
		/// Slides the reel's sprites by the nudge distance; returns when the next reel's nudge
		/// starts. With insta spins they are put at their end at once.
		/// </summary>
		protected virtual float PerformReelNudge(float fTime, int iReelID)
		{
			int iDirection = GetNudgeDirection(iReelID);
			PhantomArrayList<PhantomSprite> pSprites = pList_NudgingSprites[iReelID];
			for (int i = 0; i < pSprites.Size(); i++)
			{
				PhantomPoint ptEnd = GetNudgingSpritesEndPosition(iReelID, i, iDirection);
				if (!bInstaSpinsEnabled)
				{
					pSprites.At(i).QueueFade(fTime, 0f, 1f, 0f);
					pSprites.At(i).QueueMove(fTime, pSprites.At(i).GetMidPosition(), ptEnd, GetNudgingDuration());
					pSprites.At(i).QueueFade(fTime + GetNudgingDuration(), 1f, 0f, 0f);
				}
				else
				{
					pSprites.At(i).SetMidPosition(ptEnd);
				}
			}
			return fTime + GetTimeBetweenReelNudges();
		}

		/// <summary>The nudged reel shows its wild on every row.</summary>
		protected virtual void NudgeReelToWilds(int iReelID)
		{
			int iSetID = GetAppropriateReelSet();
			int iWildIndex = -1;
			for (int iRow = 1; iWildIndex < 0 && iRow <= nNumberOfNormalRows; iRow++)
			{
				HydraSymbol pSymbol = pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRow);
				if (pSymbol.SymbolIsWild())
				{
					iWildIndex = pSymbol.GetIndex();
				}
			}
			for (int iRow = 1; iRow <= nNumberOfNormalRows; iRow++)
			{
				SetSymbolType(iSetID, iReelID, iRow, iWildIndex);
			}
		}
		#endregion

		/// <summary>The transferred wilds take their place on the colossal reels before the pays.</summary>
		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();
			ChangeTransferredSymbols();
		}

		/// <summary>
		/// Turns each colossal reel queued for a transfer into the transferred symbol. Bonus symbols
		/// that the transfer covers are counted first (once per reel), so they still trigger.
		/// </summary>
		protected virtual void ChangeTransferredSymbols()
		{
			int iSetID = GetAppropriateReelSet();
			for (int iReel = nNumberOfNormalReels; iReel < nNumberOfTotalReels; iReel++)
			{
				if (!bReelIsQueuedToTurnToTransferedSymbol[iReel])
				{
					continue;
				}
				bool bCounted = false;
				for (int iRow = 1; iRow <= nNumberOfColossalRows; iRow++)
				{
					if (!bCounted && pListReelSets[iSetID].GetHydraSymbolImage(iReel, iRow).IsBonusSymbol())
					{
						bCounted = true;
						iNumberOfBonusSymbolsBeforeTransfer++;
					}
					if (bTransfersWildSymbols)
					{
						SetSymbolType(iSetID, iReel, iRow, pTransfered_Symbols[iReel - nNumberOfNormalReels].GetIndex());
					}
				}
				pList_TransferSprites[iReel - nNumberOfNormalReels].Clear();
				pList_TransferSpritesBorders[iReel - nNumberOfNormalReels].Clear();
			}
			(pListReelSets[iSetID] as HydraColossalReelSet).SetNumberHiddenScatterSymbols(iNumberOfBonusSymbolsBeforeTransfer);
		}
		#endregion

		#region Bonus symbol highlighters
		/// <summary>
		/// One highlighter per bonus symbol showing on the reels in play (normal or colossal size);
		/// each game finishes them in FinalizeCreateBonusSymbolHighlighters, which may add the
		/// spin's bonus symbols and their positions to the mode's lists, emptied here first.
		/// </summary>
		protected virtual PhantomArrayList<PhantomSprite> CreateBonusSymbolHighlighters()
		{
			PhantomArrayList<PhantomSprite> pList = new PhantomArrayList<PhantomSprite>();
			(m_bDoingFreeSpins ? pList_BonusSymbols_Free : pList_BonusSymbols_Main).Clear();
			(m_bDoingFreeSpins ? pList_BonusSymbolPositions_Free : pList_BonusSymbolPositions_Main).Clear();
			int iSetID = GetAppropriateReelSet();
			for (int iReel = 0; iReel < nNumberOfTotalReels; iReel++)
			{
				bool bColossal = iReel >= nNumberOfNormalReels;
				int iRows = bColossal ? nNumberOfColossalRows : nNumberOfNormalRows;
				HydraSymbol[] pCurrent = new HydraSymbol[iRows + 1];
				for (int iRow = 1; iRow <= iRows; iRow++)
				{
					pCurrent[iRow] = pListReelSets[iSetID].GetHydraSymbolImage(iReel, iRow);
				}
				for (int iRow = 1; iRow <= iRows; iRow++)
				{
					if (pCurrent[iRow].IsBonusSymbol())
					{
						FinalizeCreateBonusSymbolHighlighters(iReel, iRow, pCurrent, pList, bColossal ? nNumberOfColossalRows : nNumberOfNormalRows);
					}
				}
			}
			return pList;
		}

		/// <summary>Adds the highlighter of the bonus symbol at reel, row to the list.</summary>
		protected virtual void FinalizeCreateBonusSymbolHighlighters(int reel, int row, HydraSymbol[] currentSlotSymbols, PhantomArrayList<PhantomSprite> pList_HighlighterBonusSprites, int symbolSize)
		{
			AnimatingTileMap pAnim = (reel < nNumberOfNormalReels) ? assetMap_Colossal_Graphics.pAnimTileMap_BonusHighlighter_Normal_Full : assetMap_Colossal_Graphics.pAnimTileMap_BonusHighlighter_Colossal_Full;
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap(pAnim.Clone());
			pSprite.SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), reel, row));
			pSprite.SetFadeLevel(0);
			pList_HighlighterBonusSprites.Add(pSprite);
		}

		protected virtual void RenderBonusSpritesAndHighlighters()
		{
			PhantomArrayList<PhantomSprite> pHighlighters = m_bDoingFreeSpins ? pList_BonusHighlighterSprites_Free : pList_BonusHighlighterSprites_Main;
			PhantomArrayList<PhantomSprite> pSymbols = m_bDoingFreeSpins ? pList_BonusSymbols_Free : pList_BonusSymbols_Main;
			for (int i = 0; i < pHighlighters.Size(); i++)
			{
				pHighlighters.At(i).Update();
				pHighlighters.At(i).Draw();
			}
			for (int i = 0; i < pSymbols.Size(); i++)
			{
				pSymbols.At(i).Update();
				pSymbols.At(i).Draw();
			}
		}
		#endregion

		#region Spin
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			iNumberOfBonusSymbolsBeforeTransfer = 0;
			bDoingHeatMeterCountup = false;
			iPreviousWinningLine = 0;
			pRect_HeatMeterClipRect.w = 0;

			if (m_bDoingFreeSpins)
			{
				bHasRetriggered = false;
			}
			for (int i = 0; i < bReelHasBeenCheckedForTransfer.Length; i++)
			{
				bReelHasBeenCheckedForTransfer[i] = false;
				bReelIsQueuedToNudge[i] = false;
				pList_NudgingSprites[i].Clear();
			}
			for (int i = 0; i < bReelIsQueuedToTurnToTransferedSymbol.Length; i++)
			{
				bReelIsQueuedToTurnToTransferedSymbol[i] = false;
			}

			HydraColossalReelSet pSet = pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet;
			if (pSet != null)
			{
				pSet.SetSortLinesNumerically(bSortWinningLinesNumerically);
				if (!m_bDoingFreeSpins)
				{
					pSet.IgnoreScatterPayoutAfterFreeSpins(false);
				}
			}
		}

		protected override void PostSpinCleanup()
		{
			base.PostSpinCleanup();
			m_bDoingAnticipation = false;
		}
		#endregion

		#region Bonus queue
		protected virtual int GetNumberOfFreeSpinsAwarded()
		{
			return 8;
		}

		protected virtual int GetNumberOfRetriggerSpinsAwarded()
		{
			return GetNumberOfFreeSpinsAwarded();
		}

		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			if (bInstaSpinsEnabled)
			{
				return 5f;
			}
			return (iBonusID == BONUSID_FREE_SPIN_TRIGGERED) ? 2000f : 5f;
		}

		/// <summary>
		/// Three or more bonus symbols (those hidden by a transfer included) trigger the free spins
		/// from the main game (transition in, touch to start, the free spins) or retrigger them;
		/// then the winning lines are counted up on the heat meter.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer >= 3)
			{
				if (!m_bDoingFreeSpins)
				{
					AddTransInBonusToQueue(theQueue);
					if (bDoTouchToStart)
					{
						AddBonusToQueue(CreateBonusInfo(BONUSID_TOUCH_TO_START, false, false), theQueue);
					}
					AddFreeSpinsBonusToQueue(theQueue);
				}
				else
				{
					AddRetriggerBonusToQueue(theQueue);
					bHasRetriggered = true;
				}
			}

			AddPaylineAndHeatMeterCountupBonusToQueue(theQueue);
		}

		/// <summary>After the last free spin, unless it retriggered: the tally, then the transition out.</summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (m_bDoingFreeSpins && !bHasRetriggered && m_iNumberOfFreeSpins == 0)
			{
				AddBonusToQueue(CreateBonusInfo(BONUSID_FREE_SPIN_TALLY, false, false), theQueue);
				AddBonusToQueue(CreateBonusInfo(BONUSID_TRANSITION_OUT, false, false), theQueue);
			}
		}

		protected BonusInformation CreateBonusInfo(int iBonusID, bool bShowPaylineInfo, bool bShowTriggeredText)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.bHideHUDItems = false;
			pBonus.bNeedsToShowPaylineInfo = bShowPaylineInfo;
			pBonus.bNeedToShowTriggeredText = bShowTriggeredText;
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iBonusID;
			pBonus.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(iBonusID);
			pBonus.fTimeToTransitionOutOf = 5f;
			pBonus.m_bUsePayoutTaskQueue = false;
			pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			return pBonus;
		}

		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInfo(BONUSID_FREE_SPIN_TRIGGERED, false, true), theQueue);
		}

		/// <summary>The free spins themselves, with the scatter pay and the bonus symbols shown as their line.</summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			pListReelSets.At(GetAppropriateReelSet()).SetScatterPayout(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);

			BonusInformation pBonus = CreateBonusInfo(BONUSID_FREE_SPINS, true, true);
			pBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonus.m_bUsePayoutTaskQueue = true;
			pBonus.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
			pBonus.line.iReelSet = 0;
			SetWinningLinesForBonus(pBonus, GetAppropriateReelSet());
			AddBonusToQueue(pBonus, theQueue);
		}

		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInfo(BONUSID_FREE_SPIN_RETRIGGERED, false, true), theQueue);
		}

		/// <summary>The heat meter count-up of the winning lines; left out with insta spins.</summary>
		protected virtual void AddPaylineAndHeatMeterCountupBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (!bInstaSpinsEnabled)
			{
				AddBonusToQueue(CreateBonusInfo(BONUSID_HEAT_METER_COUNTUP, false, false), theQueue);
			}
		}

		/// <summary>The bonus symbols showing on the set become the bonus's winning line.</summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			PhantomArrayList<HydraSymbol> pListSymbols = new PhantomArrayList<HydraSymbol>();
			HydraReelSet pSet = pListReelSets.At(iSetIDToQuery);

			WinningLineInfo pLine = new WinningLineInfo();
			pLine.winningLineType = WinningLineTypes.BONUS;
			for (int iReel = 0; iReel < pSet.GetNumberOfReels(); iReel++)
			{
				for (int iRow = 1; iRow < pSet.GetNumberOfVisibleRowsForReel(iReel) + 1; iRow++)
				{
					HydraSymbol pSymbol = pSet.GetHydraSymbolImage(iReel, iRow);
					if (pSymbol.IsBonusSymbol())
					{
						pLine.AddSymbolOfInterest(iReel, iRow);
						pLine.SetWinningHydraSymbol(pSymbol);
						pListSymbols.Add(pSymbol);
					}
				}
			}
			pLine.winningSymbolCount = pListSymbols.Size();
			pLine.SetSymbolsInPayline(pListSymbols);

			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pSet.AddWinningLine(pLine);
			}
			pBonusInfo.line = pLine;
		}
		#endregion

		#region Bonus
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			int iBonusID = GetCurrentBonusID();
			if (iBonusID == BONUSID_FREE_SPIN_TRIGGERED || iBonusID == BONUSID_FREE_SPIN_RETRIGGERED)
			{
				if (iBonusID == BONUSID_FREE_SPIN_RETRIGGERED)
				{
					SetNumberOfFreeSpins(m_iNumberOfFreeSpins + GetNumberOfRetriggerSpinsAwarded());
				}
				else
				{
					pSlotCelebrationManager.SetShowCelebrations(bPlayCelebrationsDuringFreeSpins);
				}
				PhantomSample pBell = GetTriggeredBellSample();
				if (pBell != null && !bInstaSpinsEnabled)
				{
					pBell.Play();
				}
			}
			else if (iBonusID == BONUSID_TRANSITION_OUT)
			{
				pSlotCelebrationManager.SetShowCelebrations(true);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			switch (GetCurrentBonusID())
			{
				case BONUSID_FREE_SPIN_RETRIGGERED:
					if (!bInstaSpinsEnabled)
					{
						pSprite_DummyTimer.QueueDummyAction(InitRetriggerBonusAndReturnDuration(PhantomUtil.PhantomGetTimeMS()), 1f);
					}
					break;
				case BONUSID_HEAT_METER_COUNTUP:
					InitHeatMeterCountupBonus();
					break;
				case BONUSID_TOUCH_TO_START:
					InitTouchToStartBonus();
					break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			switch (GetCurrentBonusID())
			{
				case BONUSID_FREE_SPIN_RETRIGGERED:
					UpdateRetriggerBonus(PhantomUtil.PhantomGetTimeMS());
					break;
				case BONUSID_HEAT_METER_COUNTUP:
					UpdateHeatMeterCountupBonus();
					break;
				case BONUSID_TOUCH_TO_START:
					UpdateTouchToStartBonus();
					break;
				case BONUSID_TRANSITION_OUT:
					UpdateBonusTransOut();
					break;
			}
		}

		/// <summary>Shows the retrigger graphic with the spins won; returns when it may go.</summary>
		protected virtual float InitRetriggerBonusAndReturnDuration(float fTime)
		{
			pSprite_RetriggerScreen.QueueFade(fTime, 0f, 1f, 250f);
			pSprite_RetriggerFont.QueueFade(fTime, 0f, 1f, 250f);
			pSprite_RetriggerFont.QueueChangeText(fTime, GetNumberOfRetriggerSpinsAwarded().ToString());
			return fTime + 2000f;
		}

		protected virtual void UpdateRetriggerBonus(float fTime)
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_RetriggerScreen.QueueFade(fTime, 1f, 0f, 250f);
					pSprite_RetriggerFont.QueueFade(fTime, 1f, 0f, 250f);
				}
				CheckPayoutStatus();
			}
		}

		/// <summary>Back to the main game once the transition out's timer has run.</summary>
		protected virtual void UpdateBonusTransOut()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CalibrateNormalSpins();
				CheckPayoutStatus();
			}
		}

		protected virtual void InitTouchToStartBonus()
		{
			if (!bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_TouchToStart.QueueFade(fTime, 0f, 1f, 500f);
				pSprite_TouchToStart.QueueFade(fTime + 500f, 1f, 0f, 500f);
			}
		}

		/// <summary>Pulses the touch to start graphic until the player touches (at once with insta spins).</summary>
		protected virtual void UpdateTouchToStartBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (pSprite_TouchToStart.ActionsComplete() && !bInstaSpinsEnabled)
			{
				pSprite_TouchToStart.QueueFade(fTime, 0f, 1f, 500f);
				pSprite_TouchToStart.QueueFade(fTime + 500f, 1f, 0f, 500f);
			}
			if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				pSprite_TouchToStart.ClearActionsQueue();
				pSprite_TouchToStart.SetFadeLevel(0f);
				pSlotCelebrationManager.StartFreeSpinMusic();
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Starts the heat meter count-up over the spin's winning lines: the more lines win, the
		/// longer it runs (up to 8250 ms for all the paylines). With no winning line it ends at once.
		/// </summary>
		protected virtual void InitHeatMeterCountupBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pList_CurrentWinningLines = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
			iCurrentWinningLine = 0;
			iPreviousWinningLine = 0;

			if (pList_CurrentWinningLines.Size() > 0)
			{
				bDoingHeatMeterCountup = true;
				pSprite_HeatMeterTimer.ClearActionsQueue();
				pSprite_HeatMeterTimer.SetFadeLevel(0);
				float fShare = (float)(pList_CurrentWinningLines.Size() - 1) / System.Math.Max(1, m_iNumberOfPaylines);
				pSprite_HeatMeterTimer.QueueFade(fTime, 0f, 1f, fShare * 3000f * 2.75f);
				PlayHeatMeterSample();
			}
		}

		/// <summary>
		/// Draws the winning lines one after another as the timer runs, filling the meter a step
		/// per line; a touch shows them all at once. Ends with the meter full to the lines won.
		/// </summary>
		protected virtual void UpdateHeatMeterCountupBonus()
		{
			if (!bDoingHeatMeterCountup)
			{
				CheckPayoutStatus();
				return;
			}

			pSprite_HeatMeterTimer.Update();
			float fStep = pRect_HeatMeterClipRect_Full.w / System.Math.Max(1, m_iNumberOfPaylines);
			int iLastLine = pList_CurrentWinningLines.Size() - 1;

			if (PhantomUtil.IsMouseButtonUp() || iCurrentWinningLine >= iLastLine)
			{
				for (int i = 0; i < pList_CurrentWinningLines.Size(); i++)
				{
					if (pList_CurrentWinningLines.At(i).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
					{
						pListReelSets[GetAppropriateReelSet()].CreatePayline(pList_CurrentWinningLines.At(i));
					}
				}
				pRect_HeatMeterClipRect.w = System.Math.Min(pRect_HeatMeterClipRect_Full.w, fStep * pList_CurrentWinningLines.Size());
				bDoingHeatMeterCountup = false;
				PlayHeatMeterEndSample();
				(pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet).SetSortLinesNumerically(bSortWinningLinesNumerically);
				CheckPayoutStatus();
			}
			else
			{
				iPreviousWinningLine = iCurrentWinningLine;
				iCurrentWinningLine = (int)(pSprite_HeatMeterTimer.GetFadeLevel() * iLastLine);
				if (iCurrentWinningLine != iPreviousWinningLine)
				{
					pRect_HeatMeterClipRect.w = System.Math.Min(pRect_HeatMeterClipRect_Full.w, fStep * (iCurrentWinningLine + 1));
					pListReelSets[GetAppropriateReelSet()].CreatePayline(pList_CurrentWinningLines[iCurrentWinningLine]);
				}
			}
		}

		protected virtual void PlayHeatMeterSample()
		{
			if (assetMap_Colossal_Sounds.pSample_Heatshield != null)
			{
				assetMap_Colossal_Sounds.pSample_Heatshield.Play();
			}
		}

		protected virtual void PlayHeatMeterEndSample()
		{
			if (assetMap_Colossal_Sounds.pSample_Heatshield != null)
			{
				assetMap_Colossal_Sounds.pSample_Heatshield.Stop();
			}
			if (assetMap_Colossal_Sounds.pSample_Heatshield_End != null)
			{
				assetMap_Colossal_Sounds.pSample_Heatshield_End.Play();
			}
		}

		protected virtual void PlayBonusTallySound()
		{
			if (assetMap_Colossal_Sounds.pSample_BonusTallyScreen != null)
			{
				assetMap_Colossal_Sounds.pSample_BonusTallyScreen.Play();
			}
		}
		#endregion

		public override void UpdateGame()
		{
			base.UpdateGame();

			UpdateControlSprite();
		}

		/// <summary>Hands the scaling sprite's scales to the reel frames each frame.</summary>
		public virtual void UpdateControlSprite()
		{
			pControlSprite_ReelScaling.Update();
			float fXScale = pControlSprite_ReelScaling.GetXScale() * pControlSprite_ReelScaling.GetScale();
			float fYScale = pControlSprite_ReelScaling.GetYScale() * pControlSprite_ReelScaling.GetScale();
			if (pSprite_NormalReelFrame != null)
			{
				pSprite_NormalReelFrame.SetXScale(fXScale);
				pSprite_NormalReelFrame.SetYScale(fYScale);
			}
			if (pSprite_ColossalReelFrame != null)
			{
				pSprite_ColossalReelFrame.SetXScale(fXScale);
				pSprite_ColossalReelFrame.SetYScale(fYScale);
			}
		}

		#region Render
		/// <summary>
		/// The layers of the colossal games, bottom to top: the base game layers, the movie layer
		/// (transitions) over the game overlay, the celebrations, then touch to start.
		/// </summary>
		protected override void RenderGameLayers()
		{
			RenderReelPlateLayer();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderDashboard();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
			RenderMovieLayer();
			RenderCelebrations();
			RenderCelebrationsOverlayLayer();
			RenderTouchToStartLayer();
			RenderChangeBetWarningInterface();
			RenderBorderLayer();
		}

		/// <summary>The bonuses play over the game itself.</summary>
		public override void RenderBonusRound()
		{
			RenderGameLayers();
		}

		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();

			pSprite_NormalReelFrame.Update();
			pSprite_NormalReelFrame.Draw();
			pSprite_ColossalReelFrame.Update();
			pSprite_ColossalReelFrame.Draw();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();

			pSprite_HeatMeterFrame.Update();
			pSprite_HeatMeterFrame.Draw();

			DrawUtils.SetClipRect(pRect_HeatMeterClipRect);
			pSprite_HeatMeter.Update();
			pSprite_HeatMeter.Draw();
			DrawUtils.UnSetClipRect();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			RenderBonusSpritesAndHighlighters();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			pSprite_DummyTimer.Update();

			pSprite_NormalReel_Anticipation.Update();
			pSprite_NormalReel_Anticipation.Draw();
			pSprite_ColossalReel_Anticipation.Update();
			pSprite_ColossalReel_Anticipation.Draw();

			DrawRetriggerGraphics();

			for (int i = 0; i < pList_NudgingSprites.Length; i++)
			{
				for (int j = 0; j < pList_NudgingSprites[i].Size(); j++)
				{
					pList_NudgingSprites[i].At(j).Update();
					pList_NudgingSprites[i].At(j).Draw();
				}
			}
			for (int i = 0; i < pList_TransferSprites.Length; i++)
			{
				for (int j = 0; j < pList_TransferSpritesBorders[i].Size(); j++)
				{
					pList_TransferSpritesBorders[i].At(j).Update();
					pList_TransferSpritesBorders[i].At(j).Draw();
				}
				for (int j = 0; j < pList_TransferSprites[i].Size(); j++)
				{
					pList_TransferSprites[i].At(j).Update();
					pList_TransferSprites[i].At(j).Draw();
				}
			}
		}

		protected virtual void DrawRetriggerGraphics()
		{
			pSprite_RetriggerScreen.Update();
			pSprite_RetriggerScreen.Draw();
			pSprite_RetriggerFont.Update();
			pSprite_RetriggerFont.Draw();
		}

		/// <summary>Transitions drawn over the game, under the celebrations.</summary>
		public virtual void RenderMovieLayer()
		{
		}

		/// <summary>The touch to start graphic, over everything but the change bet warning.</summary>
		public virtual void RenderTouchToStartLayer()
		{
			pSprite_TouchToStart.Update();
			pSprite_TouchToStart.Draw();
		}
		#endregion
	}
}
