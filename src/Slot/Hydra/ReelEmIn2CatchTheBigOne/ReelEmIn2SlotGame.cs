/*
 * Runs a three-reel mechanical fishing slot on top of HydraReelSlotGame. It builds one reel set of
 * twelve symbols and sets up four bonus records with IDs 0 to 3: transition-in, free spins,
 * transition-out and the fishing feature. After each paid spin, AddPostPayBonusRoundsToQueue
 * decides which records to queue. The base class then drives them through InitBonus and
 * UpdateBonus, which switch on GetCurrentBonusID. While the reels land, HandleReelLandedEvent
 * flashes shadow overlays behind anticipation symbols. The render overrides keep that flash going,
 * and ResetSpinBasedVariables, DoSkillStop and the fishing setup clear it through the shared
 * per-reel flags.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
	public class ReelEmIn2SlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Mechanical-slot asset map; supplies the background music samples and the celebration
		/// bang-up and stinger sounds.
		/// </summary>
		private ThreeReelMechTORVOVANAssetMap assetMap_Mech;
		/// <summary>
		/// Game-specific asset map; supplies the animations, textures, coordinates, math loader,
		/// payline config and bonus sounds used throughout.
		/// </summary>
		private ReelEmIn2AssetMap pAssetMap_ReelEmIn2;

		private HydraPaylineRendererMechanical _paylineRenderer;
		/// <summary>
		/// One shadow sprite per reel, indexed by reel ID, used for the anticipation flash behind
		/// bonus symbols.
		/// </summary>
		private PhantomSprite[] _pSprites_SymbolOverlay;
		
		/// <summary>
		/// Filled in InitSymbolLists by symbol ID 0 to 11 and handed to every reel of the reel set.
		/// </summary>
		private HydraSymbol[] pSymbols_Main = new HydraSymbol[12];

		private PhantomSprite pSprite_ReelFrame = new PhantomSprite();
		private PhantomSprite pSprite_InfoText = new PhantomSprite();
		private PhantomSprite pSprite_FSInfoText = new PhantomSprite();

		/// <summary>
		/// Index of the current background track; stays -1 until the first StartStoryboardMusic
		/// call outside free spins.
		/// </summary>
		private int iNorvaTixSampleTracker = -1;
		/// <summary>
		/// Per-reel flag set when that reel's overlay starts flashing; while it is true,
		/// RenderSymbolOverlayLayer re-queues the flash each time the previous cycle finishes.
		/// </summary>
		private bool[] bFlashingSymbolOverlay = new bool[3];
		/// <summary>
		/// Counts reels whose landing extended an unbroken run of anticipation symbols from the
		/// first reel; it is compared against iReelsLanded.
		/// </summary>
		private int iAnticipationSymbolsLanded;
		/// <summary>
		/// Incremented at the end of every HandleReelLandedEvent and reset per spin.
		/// </summary>
		private int iReelsLanded;
		
		private PhantomSample pSample_CurrentNorvaTix;
		
		// Transition In to FS //
		private ReelEmIn2TransitionIn rei2_TransitionIn;
		private BonusInformation pBonusInfo_TransitionInBonus;
		
		// Transition Out of FS //
		private ReelEmIn2TransitionOut rei2_TransitionOut;
		private BonusInformation pBonusInfo_TransitionOutBonus;

		// FreeSpins //
		private BonusInformation pBonusInfo_FreeSpinBonus;
		private PhantomSprite pSprite_FreeSpinMusicTimer = new PhantomSprite();
		/// <summary>
		/// 1 after the fishing feature is ready to count up, 2 after the music timer finishes once,
		/// then back to 0 when it finishes again; stepped in RenderGameOverlay.
		/// </summary>
		private int iFreeSpinMusicState;
		/// <summary>
		/// Index into the bonus music samples; reset to 0 when transition-out starts and advanced
		/// on qualifying retriggers.
		/// </summary>
		private int iNextSong;
		/// <summary>
		/// Picks background track indices in the range 0 to the NorvaTix sample count.
		/// </summary>
		private HydraRandomWithoutRepeat rwor_NorvaTixMusic;

		// FS Fishing Game //
		private ReelEmIn2FishingFeature rei2_FishingFeature;
		private BonusInformation pBonusInfo_FishingFeature;
		/// <summary>
		/// Indexed by the value AnimateBonus returns; cleared when transition-in starts and passed
		/// to the transition-out tally.
		/// </summary>
		private bool[] bFishWasCaught = new bool[9];
		/// <summary>
		/// Set when this spin queued the fishing feature from a trigger; it blocks the
		/// end-of-free-spins branch and tells the fishing animation not to hook after its fade.
		/// </summary>
		private bool bRetriggered = false;
		/// <summary>
		/// Set once transition-out is queued; while it is set, a respin request from the fishing
		/// feature does not fire a repeat bet.
		/// </summary>
		private bool bTransoutQueued = false;


		public ReelEmIn2SlotGame() : base()
		{
		}
		
		//////////////////////////
		public override string GetSlotName()
		{
			return "Reel Em In 2: Catch the Big One";
		}

		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_ReelEmIn2.pSample_Intro;
		}
		//////////////////////////

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			// Overrides the base-class field with 600 before assets load.
			fFirstNorvaTixDuration = 600f;

			for( int i=0; i<3; i++)
				bFlashingSymbolOverlay[i] = false;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Runs after assets load because it reads the sample array length; a repeat-free
			// picker over every background track.
			rwor_NorvaTixMusic = new HydraRandomWithoutRepeat(0, assetMap_Mech.pSamples_NorvaTix.Length);

			// InitBonuses reads pListReelSets[0], pSlotCelebrationManager and mathModel, so those
			// must exist by the time this runs.
			InitBonuses ();
		}

		/// <summary>
		/// Builds the three feature objects on reel set 0 and the four BonusInformation records.
		/// Their iUniqueID values 0 to 3 are what GetCurrentBonusID returns in InitBonus and
		/// UpdateBonus.
		/// </summary>
		private void InitBonuses()
		{
			// TRANSITION IN //
			rei2_TransitionIn = new ReelEmIn2TransitionIn(pAssetMap_ReelEmIn2, pListReelSets[0], bInstaSpinsEnabled);

			// TRANSITION OUT //
			rei2_TransitionOut = new ReelEmIn2TransitionOut(pAssetMap_ReelEmIn2, pListReelSets[0], pSlotCelebrationManager, bInstaSpinsEnabled);
			// Passes in the frame and info-text sprites that this class also draws in its render
			// layers.
			rei2_TransitionOut.ImportSprites(pSprite_ReelFrame, pSprite_FSInfoText, pSprite_InfoText);

			// FISHING BONUS //
			rei2_FishingFeature = new ReelEmIn2FishingFeature(pAssetMap_ReelEmIn2, pListReelSets[0], mathModel as ReelEmIn2MathModel, pSlotCelebrationManager, bInstaSpinsEnabled);
			rei2_FishingFeature.ImportGameSprites(pSprite_ReelFrame, pSprite_FSInfoText);
			
			// BONUS ENTRY //
			pBonusInfo_TransitionInBonus = new BonusInformation();
			pBonusInfo_TransitionInBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_TransitionInBonus.bNeedsToShowPaylineInfo = false;
			pBonusInfo_TransitionInBonus.fTimeToShowTriggered = 10f;
			pBonusInfo_TransitionInBonus.fTimeToTransitionOutOf = 0f;
			pBonusInfo_TransitionInBonus.line.winningLineType = WinningLineTypes.BONUS;
			// ID 0 selects the transition-in branches of InitBonus and UpdateBonus.
			pBonusInfo_TransitionInBonus.iUniqueID = 0;
			
			// FREE SPINS //
			pBonusInfo_FreeSpinBonus = new BonusInformation();
			pBonusInfo_FreeSpinBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpinBonus.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpinBonus.m_bUsePayoutTaskQueue = true;
			pBonusInfo_FreeSpinBonus.fTimeToShowTriggered = 10f;
			pBonusInfo_FreeSpinBonus.fTimeToTransitionOutOf = 0f;
			// Seven spins at entry; UpdateBonus also resets the remaining count to this value on a
			// retrigger.
			pBonusInfo_FreeSpinBonus.iFreeSpinCount = 7;
			pBonusInfo_FreeSpinBonus.line.winningLineType = WinningLineTypes.BONUS;
			pBonusInfo_FreeSpinBonus.iUniqueID = 1;

			// BONUS EXIT //
			pBonusInfo_TransitionOutBonus = new BonusInformation();
			pBonusInfo_TransitionOutBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_TransitionOutBonus.bNeedsToShowPaylineInfo = true;
			pBonusInfo_TransitionOutBonus.fTimeToShowTriggered = 0f;
			pBonusInfo_TransitionOutBonus.fTimeToTransitionOutOf = 10f;
			// ID 2 selects the transition-out branches; it waits 10 on the way out instead of on
			// show.
			pBonusInfo_TransitionOutBonus.iUniqueID = 2;

			// FS Fishing Bonus //
			pBonusInfo_FishingFeature = new BonusInformation();
			pBonusInfo_FishingFeature.eTaskType = BonusRoundTasks.BONUS;
			pBonusInfo_FishingFeature.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FishingFeature.bAddBonusOnlyPayoutEvent = true;
			// Insta spins cut the fishing trigger display from 2500 to 5.
			if( bInstaSpinsEnabled )
				pBonusInfo_FishingFeature.fTimeToShowTriggered = 5f;
			else
				pBonusInfo_FishingFeature.fTimeToShowTriggered = 2500f;
			pBonusInfo_FishingFeature.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FishingFeature.line.winningLineType = WinningLineTypes.BONUS;
			// ID 3 selects the fishing-feature branches.
			pBonusInfo_FishingFeature.iUniqueID = 3;
		}

		protected override void InitializeAssetMaps ()
		{
			base.InitializeAssetMaps ();

			// Both maps are registered with the asset map manager here, before any sprite or
			// symbol setup reads them.
			pAssetMap_ReelEmIn2 = new ReelEmIn2AssetMap (atlas);
			assetMapManager.Add (pAssetMap_ReelEmIn2);

			assetMap_Mech = new ThreeReelMechTORVOVANAssetMap(atlas);
			assetMapManager.Add(assetMap_Mech);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// Uses the base white-box texture as the reel plate drawable.
			reelPlateDrawable = assetMap_HydraBase.pTexture_whiteBox;
		}

		
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			// REEL PLATE // 
			spriteReelPlate.CreateFromAnimatingTileMap(pAssetMap_ReelEmIn2.pAEComp_Background);
			spriteReelPlate.SetMidPositionXY(.5f, .5f);
			
			// FREE SPIN REEL PLATE // 
			spriteFreeSpinReelPlate = new PhantomSprite();
			spriteFreeSpinReelPlate.CreateFromAnimatingTileMap(pAssetMap_ReelEmIn2.pAEComp_FSBackground);
			spriteFreeSpinReelPlate.SetMidPositionXY(.5f, .5f);
			// The free-spin plate starts fully faded so only the base plate shows until the
			// free-spin fade.
			spriteFreeSpinReelPlate.SetFadeLevel(0f);
			// Starts the plate's animation now, so it is already playing when the plate fades in.
			spriteFreeSpinReelPlate.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

			pSprite_ReelFrame.CreateFromAnimatingTileMap(pAssetMap_ReelEmIn2.pAEComp_ReelFrame);
			pSprite_ReelFrame.SetMidPositionXY(.5f, .5f);

			// REEL INFO TEXT // 
			pSprite_InfoText.CreateFromPhantomTexture(pAssetMap_ReelEmIn2.pTexture_InfoText);
			// Both info texts share the REEL_INFO_TEXT rect centre and are swapped by cross-fades.
			pSprite_InfoText.SetMidPosition(pAssetMap_ReelEmIn2.pCoordLoader.GetRect((int)Positions.REEL_INFO_TEXT).Center());

			pSprite_FSInfoText.CreateFromPhantomTexture(pAssetMap_ReelEmIn2.pTexture_FSInfoText);
			pSprite_FSInfoText.SetMidPosition(pAssetMap_ReelEmIn2.pCoordLoader.GetRect((int)Positions.REEL_INFO_TEXT).Center());
			// The free-spin text starts hidden; UpdateBonus fades it in once transition-in
			// completes.
			pSprite_FSInfoText.SetFadeLevel(0f);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();

			// USE THE SAME 'FRAME ID' FOR EACH OF THESE SPRITES, AS THE PAYCHART PAGES SHOULD ALIGN WITH EACH OTHER //
			m_pPaychartObject.SetPayglassDrawRect( new PhantomRect( 0f, 0f, 1f, 1f ) );

			// Four paychart pages, each centred on screen so the pages line up.
			for( int i = 0; i < 4; i++)
			{
				PhantomSprite spriteHelp = new PhantomSprite();
				spriteHelp.CreateFromAnimatingTileMap(pAssetMap_ReelEmIn2.pAEComp_PayCharts[i]);
				spriteHelp.SetMidPosition(new PhantomPoint(.5f, .5f));
				m_pPaychartObject.AddPaychartPageSprite(spriteHelp);
			}
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			
			// Eighteen coin thresholds, passed as the second argument with null for the first.
			float[] fWinMediumCoins = new float[]{
				225.0f, 450.0f, 900.0f, 1200.0f, 1500.0f, 2400.0f, 2800.0f, 3500.0f, 3700.0f, 5400.0f, 6800.0f, 9800.0f, 15500.0f, 22250.0f, 28000.0f, 34000f, 39500f, 48000f
			};

			// Replaces any manager made by base.InitCelebrations with the game-specific
			// celebration class.
			pSlotCelebrationManager = new ReelEmIn2SlotCelebrations(m_bShowAsCash);
			
			pSlotCelebrationManager.InitBaseSamples(
				new PhantomSample[]{ assetMap_Mech.pSample_Bangup_Loop_Slow },
				new PhantomSample[]{ assetMap_Mech.pSample_Stinger }
				);
			
			// Bonus music track 0 is the initial free-spin music; InitBonus and UpdateBonus later
			// swap tracks through SetFreeSpinsMusic.
			pSlotCelebrationManager.InitFreeSpinSamples(
				pAssetMap_ReelEmIn2.pSamples_BonusMusic[0],
				assetMap_Mech.pSample_Bangup_Loop_Slow,
				assetMap_Mech.pSample_Stinger
				);
			
			pSlotCelebrationManager.SetDoesBangupLoop( true );
			
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations( null, fWinMediumCoins);
		}
		
		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new ReelEmIn2MathModel();
			mathModel.SetMathLoader(pAssetMap_ReelEmIn2.pMathLoader);
			mathModel.InitMathVars();

			(mathModel as ReelEmIn2MathModel).AddPaylineConfig(pAssetMap_ReelEmIn2.pcd_ReelEmIn2);

			// Payouts are evaluated by the math model; the reel set repeats this flag in
			// InitReelSet.
			bEvaluatePayoutsInMathModel = true;
		}

		public override void InitPaylineRenderer ()
		{
			base.InitPaylineRenderer ();
			
			pPaylineConfigData = pAssetMap_ReelEmIn2.pcd_ReelEmIn2;
			
			// The line count comes from the config's shape array, and every line is always bet.
			m_iNumberOfPaylines = pPaylineConfigData.GetPaylineShapes().Length;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			
			HydraSymbol pSymbol;
			PhantomSprite lureImg;

			// Every symbol is created with this one width and height.
			PhantomRect pRect = pAssetMap_ReelEmIn2.pCoordLoader.GetRect((int)Positions.SYMBOL_SIZE);	//SIZE OF THE SYMBOLS
			
			int iSymbolID = 0;
			
			// SYMBOLS 0-11 Hardcoded defintions are : 
			// SYMBOL ID : SYMBOL NAME
			// 0: Cherry
			// 1: 10
			// 2: J
			// 3: Q
			// 4: K
			// 5: A
			// 6: Teal Yellow Band Fish
			// 7: Yellow Red Band Fish
			// 8: Teal Fish
			// 9: YELLOW FISH
			// 10: Baby Sun Fish
			// 11: Keen :-)
			iSymbolID = 0;
			// Symbol IDs double as indices into pAnims_Main and pSymbols_Main; each animation is
			// cloned so every symbol has its own copy.
			for (; iSymbolID < 12; iSymbolID++)
			{
				pSymbol = new HydraSymbol(iSymbolID, pAssetMap_ReelEmIn2.pAnims_Main[iSymbolID].Clone(), pRect.w, pRect.h);
				pSymbol.SetToAnimateOnce();

				// The four fish symbols, IDs 6 to 9, get a persistent lure overlay; these are the
				// same IDs that HandleReelLandedEvent treats as bonus symbols during free spins.
				if(iSymbolID >= 6 && iSymbolID <= 9)
				{
					lureImg = new PhantomSprite();
					lureImg.CreateFromPhantomTexture(pAssetMap_ReelEmIn2.pTexture_LureOverlay);
					pSymbol.AddOverlayPersistentAnimationSprite(lureImg);
				}

				// Every symbol except ID 11 gets SetRenderBehavior(true, true).
				if(iSymbolID != 11)
				{
					pSymbol.SetRenderBehavior(true, true);
				}

				pSymbols_Main[iSymbolID] = pSymbol;
			}
		}

		protected override void InitReelSets()
		{
			// Reel strip weights for reel set 0, one array per reel.
			int[][] main = (mathModel as ReelEmIn2MathModel).GetReelProbsForSet(0);

			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), main);
		}
		
		/// <summary>
		/// Builds a reel set of three mechanical reels and adds it to pListReelSets. It also
		/// recreates the overlay sprites and payline renderer held in fields, so those fields
		/// always belong to the last set built.
		/// </summary>
		protected override void InitReelSet( int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][]paylines, PhantomColor[] paylineColors, int[][]reelProbs)
		{
			base.InitReelSet( reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			
			HydraReelSet pReelSet = new HydraReelSet();
			// Routes each reel stop to HandleReelLandedEvent, which drives the stop sequence and
			// the anticipation flash.
			pReelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetNumberOfReels(3);
			pReelSet.SetShouldAnimateAllWinningSymbolsAtOnce(true);
			
			// ADD PAYLINE OVERLAY SPRITE //
			_pSprites_SymbolOverlay = new PhantomSprite[3];

			// All three overlays start at the SYMBOL_SIZE rect centre with fade 0;
			// HandleReelLandedEvent moves each one onto its symbol before flashing it.
			_pSprites_SymbolOverlay[0] = CreatePhantomSprite(pAssetMap_ReelEmIn2.pTexture_PaylineShadow, null, (int)Positions.SYMBOL_SIZE, 0);
			_pSprites_SymbolOverlay[1] = CreatePhantomSprite(pAssetMap_ReelEmIn2.pTexture_PaylineShadow, null, (int)Positions.SYMBOL_SIZE, 0);
			_pSprites_SymbolOverlay[2] = CreatePhantomSprite(pAssetMap_ReelEmIn2.pTexture_PaylineShadow, null, (int)Positions.SYMBOL_SIZE, 0);
			
			_paylineRenderer = new HydraPaylineRendererMechanical(_pSprites_SymbolOverlay, null, null, null, new PhantomRect());

			_paylineRenderer.FadeDuration = 125;
			_paylineRenderer.TimesToHighlightLine = 3;
			// With the values above: 125 × 3 × 3 + 1000 = 2125.
			_paylineRenderer.PaylineCycleInterval = _paylineRenderer.FadeDuration * 3 * _paylineRenderer.TimesToHighlightLine + 1000;
			
			pReelSet.AttachPaylineRenderer(_paylineRenderer);

			InitMechSlotGameAdvancedSettings settings = 
				new InitMechSlotGameAdvancedSettings(symbols[0].GetSymbolHeight(), 
				                                     pAssetMap_ReelEmIn2.pAEComp_MechOverlays,
				                                     pAssetMap_ReelEmIn2.pList_SeamOptions, true);

			PhantomRect pRect;
			float iSymbolHeight = symbols[0].GetSymbolHeight();
			HydraSlotReelMechanical reel;

			//CREATES THE REEL OBJECTS AND UNIQUE OVERLAYS FOR EACH REEL
			for (int i=0; i<3; i++)
			{
				pRect = GetRectForReel(i);
				
				reel = new HydraSlotReelMechanical(i, symbols, reelProbs[i], 5, pRect);
				// Each reel takes its own entry from the altered overlay list, matched by reel
				// index.
				reel.SetReelStripOverlays(settings.ReturnAlteredMechanicalOverlays()[i], 0);

				reel.SetDoesReelWindUpBeforeSpinning(false);
				reel.SetStandardNorvaTixSpeed(.006f);
				// Bounce heights of 10%, 9% and 8% of symbol height; with a symbol height of 0.2,
				// that gives 0.02, 0.018 and 0.016.
				reel.SetBounceHeight(.10f * iSymbolHeight, .09f * iSymbolHeight, .08f * iSymbolHeight);
				reel.SetUseDirectSymbolSizeOption( true);
				pReelSet.Add(reel);
			}

			// Only set 0 is made active, visible and line-broadcasting.
			if (reelSetID == 0)
			{
				pReelSet.SetIsActive(true);
				pReelSet.SetIsVisible(true);
				pReelSet.SetDoBroadcastLineInfo(true);
			}

			pReelSet.SetMathModel(mathModel as HydraPhantomMathModel);
			pReelSet.EvaluatePayoutsInMathModel = true;

			pReelSet.AttachWindowInformation(pAssetMap_ReelEmIn2.pcd_ReelEmIn2);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		/// <summary>
		/// Outside free spins, plays a background track chosen without immediate repeats and fades
		/// out the intro over 500.
		/// </summary>
		public override void StartStoryboardMusic( float fFadeInTime)
		{
			if( !m_bDoingFreeSpins )
			{
				iNorvaTixSampleTracker = rwor_NorvaTixMusic.GetNextIndex();
				pSample_CurrentNorvaTix = assetMap_Mech.pSamples_NorvaTix[iNorvaTixSampleTracker];
				
				pSample_CurrentNorvaTix.Play();
				
				FadeOutIntro( 500);
			}
		}
		
		/// <summary>
		/// Stops the track picked by StartStoryboardMusic if it is still playing.
		/// </summary>
		public override void StopStoryboardMusic( float fFadeOutTime)
		{
			if( pSample_CurrentNorvaTix.IsPlaying())
			{
				pSample_CurrentNorvaTix.Stop();
			}
		}
		
		/// <summary>
		/// Runs as each reel stops. It plays that reel's stop sound and chains the next reel's stop
		/// 500 later, so reels 0, 1 and 2 stop in order. Then it scans rows 2 to 4 for anticipation
		/// symbols: the baby sun fish always, and fish IDs 6 to 9 during free spins.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int iReelID)
		{
			int iReelAmountMinusAnticipations = 2;
			int iReelStop = iReelID + 1;
			int symbolID;
			float fBonusStartQueueTime = PhantomUtil.PhantomGetTimeMS();

			pAssetMap_ReelEmIn2.pSamples_ReelStops[iReelID].Play();

			// Reels 0 and 1 each stop the next reel; reel 2 is the last and stops nothing.
			if (iReelID < iReelAmountMinusAnticipations)
			{
				pListReelSets[reelSetID].StopReel(iReelStop, 500);
			}

			for(int i=2; i<5; i++)
			{
				symbolID = pListReelSets[reelSetID].GetSymbolImageIndex(iReelID, i);

				if (symbolID == (int)SymbolIDs.BABY_SUN_FISH || (m_bDoingFreeSpins && symbolID >= (int)SymbolIDs.TEAL_YELLOW_BAND_FISH && symbolID <= (int)SymbolIDs.YELLOW_FISH))
				{
					// A symbol only counts when every earlier reel also counted, and only once per
					// reel. Example: reel 0 has one (count 1, then landed 1), reel 1 has none
					// (count 1, landed 2), and a fish on reel 2 then fails 1 == 2 and does not
					// flash.
					if (iAnticipationSymbolsLanded == iReelsLanded)
					{
						
						if(!m_bDoingFreeSpins)
						{
							pAssetMap_ReelEmIn2.pSamples_BonusTrigger[iReelID].Play();
						}
						
						if(m_bDoingFreeSpins)
						{
							pAssetMap_ReelEmIn2.pSamples_BonusLanding[iReelID].Play();
						}
						
						// A skill stop still counts the symbol and plays its sound but starts no
						// flash.
						if (!m_bDoingSkillStop)
						{
							fBonusStartQueueTime = PhantomUtil.PhantomGetTimeMS();
							
							if(!bInstaSpinsEnabled)
							{
								// Moves this reel's overlay onto the matched symbol and queues a
								// fade-in, a fade-out 250 later and a trailing dummy action.
								// RenderSymbolOverlayLayer repeats this cycle once the queue
								// empties.
								_pSprites_SymbolOverlay[iReelID].SetMidPosition(pListReelSets[reelSetID].GetSymbolMidPosition(iReelID, i));
								_pSprites_SymbolOverlay[iReelID].QueueFade(fBonusStartQueueTime, 0f, 1f, 1f); 
								fBonusStartQueueTime += 250;
								
								_pSprites_SymbolOverlay[iReelID].QueueFade(fBonusStartQueueTime, 1f, 0f, 1f); 
								fBonusStartQueueTime += 250;
								
								_pSprites_SymbolOverlay[iReelID].QueueDummyAction(fBonusStartQueueTime, 1f);
							}
							bFlashingSymbolOverlay[iReelID] = true;
						}
						iAnticipationSymbolsLanded++;
					}
				}
			}

			// When the last reel lands without flashing, every overlay is cleared, so a tease that
			// started on reels 0 or 1 ends.
			if (iReelID == 2)
			{
				if(!bFlashingSymbolOverlay[iReelID])
				{
					for (int j=0; j<_pSprites_SymbolOverlay.Length; j++)
					{
						_pSprites_SymbolOverlay[j].ClearActionsQueue();
						_pSprites_SymbolOverlay[j].SetFadeLevel(0f);
						bFlashingSymbolOverlay[j] = false;
					}
				}
			}
			
			iReelsLanded++;
		}

		/// <summary>
		/// Maps reel IDs to positions in reverse: reel 0 uses REEL_3_POSITION and reel 2 uses
		/// REEL_1_POSITION. Any other ID passes -1 to GetRect.
		/// </summary>
		private PhantomRect GetRectForReel(int iReelID)
		{
			int iPosition = -1;
			
			switch (iReelID)
			{
			case 0:
				iPosition = (int)Positions.REEL_3_POSITION;
				break;
			
			case 1:
				iPosition = (int)Positions.REEL_2_POSITION;
				break;
			
			case 2:
				iPosition = (int)Positions.REEL_1_POSITION;
				break;
			}

			return pAssetMap_ReelEmIn2.pCoordLoader.GetRect(iPosition);
		}
		
		/// <summary>
		/// Builds a sprite from the texture, or from the tile map when the texture is null, then
		/// centres it on the given coordinate rect at the given fade.
		/// </summary>
		private PhantomSprite CreatePhantomSprite(PhantomTexture pTexture, AnimatingTileMap pAnimTileMap, int pCoord, float pFade)
		{
			PhantomSprite pSprite;
			pSprite = new PhantomSprite();
			
			if( pTexture == null)
			{
				pSprite.CreateFromAnimatingTileMap( pAnimTileMap);
			}
			else
			{
				pSprite.CreateFromPhantomTexture( pTexture);
			}
			
			pSprite.SetMidPosition(pAssetMap_ReelEmIn2.pCoordLoader.GetRect(pCoord).Center());
			pSprite.SetFadeLevel(pFade);
			
			return pSprite;
		}
		
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			
			// The fishing background is drawn above the reel plate and below both info texts.
			rei2_FishingFeature.DrawBackground();

			pSprite_InfoText.Update();
			pSprite_InfoText.Draw();

			pSprite_FSInfoText.Update();
			pSprite_FSInfoText.Draw();
		}
		
		/// <summary>
		/// For each reel still flagged, queues a new fade-in and fade-out cycle as soon as the
		/// previous one completes. The flash keeps looping until a reset, skill stop, last-reel
		/// clear or fishing setup clears the flag. Insta spins never re-queue it.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			float fQueueTime = PhantomUtil.PhantomGetTimeMS();

			// RESET OVERLAY FOR TEASE SYMBOL LAYERS //
			for (int i=0; i<bFlashingSymbolOverlay.Length; i++)
			{
				if(bFlashingSymbolOverlay[i])
				{
					if( (_pSprites_SymbolOverlay[i].ActionsComplete()) && (!bInstaSpinsEnabled))
					{
						fQueueTime = PhantomUtil.PhantomGetTimeMS();
						_pSprites_SymbolOverlay[i].QueueFade(fQueueTime, 0f, 1f, 1f); 
						fQueueTime += 250;
						
						_pSprites_SymbolOverlay[i].QueueFade(fQueueTime, 1f, 0f, 1f); 
						fQueueTime += 250;
						
						_pSprites_SymbolOverlay[i].QueueDummyAction(fQueueTime, 1f);
					}
				}
			}
		}

		public override void RenderPaylineLayer()
		{
			base.RenderPaylineLayer();
			pSprite_ReelFrame.Update();
			pSprite_ReelFrame.Draw();
		}

		/// <summary>
		/// Updates both transitions and the fishing feature every frame, passing the fishing
		/// completion state into transition-out. It then steps the music timer state and handles
		/// fishing respin requests before drawing the three overlays.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			float fQueueTime = PhantomUtil.PhantomGetTimeMS();

			rei2_TransitionIn.Update ();
			rei2_FishingFeature.Update ();
			rei2_TransitionOut.Update (rei2_FishingFeature.BonusCompleted ());

			pSprite_FreeSpinMusicTimer.Update ();
			// Entering state 1 queues one 500 wait (skipped on insta spins) and moves to 2. The
			// next time the timer is idle, the state returns to 0.
			if (pSprite_FreeSpinMusicTimer.ActionsComplete ()) 
			{
				if(iFreeSpinMusicState == 1)
				{
					if(!bInstaSpinsEnabled)
					{
						pSprite_FreeSpinMusicTimer.QueueDummyAction(fQueueTime, 500f);
					}
					iFreeSpinMusicState = 2;
				}
				else if(iFreeSpinMusicState == 2)
				{
					iFreeSpinMusicState = 0;
				}
			}

			if (rei2_FishingFeature.bNeedToRespin) 
			{
				// The request is consumed before firing, so a single request fires at most one
				// repeat bet.
				rei2_FishingFeature.bNeedToRespin = false;

				if( !bTransoutQueued)
				{
					FireAction (SlotActions.PLAY_REPEAT_BET);
				}
			}

			rei2_TransitionIn.Draw ();
			rei2_TransitionOut.Draw ();
			rei2_FishingFeature.Draw ();
		}

		public override void DoSkillStop()
		{
			base.DoSkillStop();

			// A skill stop cancels every overlay flash and clears the flags, so
			// RenderSymbolOverlayLayer stops re-queuing.
			for (int i=0; i<pListReelSets[0].GetNumberOfReels(); i++)
			{
				_pSprites_SymbolOverlay[i].ClearActionsQueue();
				_pSprites_SymbolOverlay[i].SetFadeLevel(0f);
				bFlashingSymbolOverlay[i] = false;
			}
		}
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			// Per-spin counters and flags start fresh before the reels land, and the overlays are
			// hidden again.
			iAnticipationSymbolsLanded = 0;
			iReelsLanded = 0;
			bRetriggered = false;
			bTransoutQueued = false;

			for(int i=0; i<_pSprites_SymbolOverlay.Length; i++)
			{
				_pSprites_SymbolOverlay[i].ClearActionsQueue();
				_pSprites_SymbolOverlay[i].SetFadeLevel(0f);
				bFlashingSymbolOverlay[i] = false;
			}
		}
		
		/// <summary>
		/// Chooses at most one of three bonus paths after line pays. In the base game, a
		/// transition-in trigger queues entry into free spins. During free spins, a fishing trigger
		/// queues the fishing feature. When free spins run out with no retrigger, transition-out is
		/// queued.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			
			if (!m_bDoingFreeSpins && rei2_TransitionIn.ShouldFreespinsTrigger()) 
			{
				if(!bInstaSpinsEnabled)
				{
					// Blanks every overlay and holds it with a 250 dummy action so no tease flash
					// carries into the transition.
					for (int i=0; i<_pSprites_SymbolOverlay.Length; i++)
					{
						_pSprites_SymbolOverlay[i].ClearActionsQueue();
						_pSprites_SymbolOverlay[i].SetFadeLevel(0f);
						_pSprites_SymbolOverlay[i].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250f);
					}
				}
				
				AddSymbolsToBonus(pBonusInfo_TransitionInBonus);
				// Transition-in goes into the free-spin bonus's own task queue, not the main
				// queue; then free spins and a payout step are added to the main queue.
				AddBonusToQueue(pBonusInfo_TransitionInBonus, pBonusInfo_FreeSpinBonus.m_TaskQueue);
				
				AddSymbolsToBonus(pBonusInfo_FreeSpinBonus);
				AddBonusToQueue( pBonusInfo_FreeSpinBonus, theQueue );
				AddPostPayFreeSpinPayoutEventToQueue( theQueue );
			} 
			else if (m_bDoingFreeSpins && rei2_FishingFeature.ShouldFeatureTrigger()) 
			{	
				AddSymbolsToBonus(pBonusInfo_FishingFeature);
				AddBonusToQueue(pBonusInfo_FishingFeature, theQueue);

				// Catching seven fish ends free spins: transition-out follows the fishing feature
				// and the remaining spin count drops to 0.
				if(rei2_FishingFeature.iFishCaught == 7)
				{
					AddBonusToQueue (pBonusInfo_TransitionOutBonus, theQueue);
					bTransoutQueued = true;

					m_iNumberOfFreeSpins = 0;
				}

				bRetriggered = true;
			} 
			else if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered) 
			{
				// If free spins end with no fish caught, the fishing feature is queued once more
				// ahead of transition-out.
				if(rei2_FishingFeature.iFishCaught == 0)
				{
					AddSymbolsToBonus (pBonusInfo_FishingFeature);
					AddBonusToQueue (pBonusInfo_FishingFeature, theQueue);
				}
				
				AddBonusToQueue (pBonusInfo_TransitionOutBonus, theQueue);
				bTransoutQueued = true;
			}
		}
		
		/// <summary>
		/// Builds a PAYOUT task with all three payout-event flags off.
		/// </summary>
		protected void AddPostPayFreeSpinPayoutEventToQueue( PhantomArrayList<BonusInformation> theQueue)
		{	
			// Add a PAYOUT work/task queue item to the queue that would be added After the Reel Symbol Payouts
			// so that the player has the opportunity to collect a payout before entering the FreeSpins //
			BonusInformation pPostPayFreeSpinPayoutEventWorkItem = new BonusInformation();
			
			pPostPayFreeSpinPayoutEventWorkItem.eTaskType = BonusRoundTasks.PAYOUT;
			
			pPostPayFreeSpinPayoutEventWorkItem.bAddPaylinePayoutsEvent = false;
			pPostPayFreeSpinPayoutEventWorkItem.bAddScatterPayoutsEvent = false;
			pPostPayFreeSpinPayoutEventWorkItem.bAddBonusOnlyPayoutEvent = false;
			
			AddBonusToQueue( pPostPayFreeSpinPayoutEventWorkItem, theQueue );
		}

		/// <summary>
		/// Scans every visible row of every reel (rows 1 to the visible count) for bonus symbols.
		/// It collects them into a new winning line and stores that line on the bonus record. The
		/// line joins the reel set's winning lines only when the record shows payline info. Each
		/// match overwrites the line's winning symbol, so the last one found is kept; with no
		/// matches, the count is 0.
		/// </summary>
		private void AddSymbolsToBonus(BonusInformation bonusInfo)
		{
			PhantomArrayList<HydraSymbol> symbolsInWinningLine = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pSymbol = null;

			int reelSet = GetAppropriateReelSet();

			WinningLineInfo bonusLine = new WinningLineInfo();
			bonusLine.winningLineType = bonusInfo.line.winningLineType;

			for( int reelID = 0; reelID < pListReelSets[reelSet].GetNumberOfReels(); reelID++ )
			{
				for( int rowID = 1; rowID < pListReelSets[reelSet].GetNumberOfVisibleRowsForReel(reelID)+1; rowID++ )
				{
					pSymbol = pListReelSets[reelSet].GetHydraSymbolImage(reelID, rowID);

					if( pSymbol.IsBonusSymbol())
					{
						bonusLine.AddSymbolOfInterest( reelID, rowID);
						bonusLine.SetWinningHydraSymbol( pSymbol );
						
						symbolsInWinningLine.Add(pSymbol);
					}
				}
			}

			bonusLine.payboxColor = GetBonusPayboxColor();
			bonusLine.winningSymbolCount = symbolsInWinningLine.Size ();
			bonusLine.SetSymbolsInPayline(symbolsInWinningLine);

			if (bonusInfo.bNeedsToShowPaylineInfo) 
			{
				pListReelSets[reelSet].AddWinningLine(bonusLine);
			}

			bonusInfo.line = bonusLine;
		}
		
		/// <summary>
		/// Besides the base plate fade, fades out the base info text and fades in the fishing
		/// background over the same start time; both are skipped on insta spins.
		/// </summary>
		public override void FadeToFreeSpinReelPlate(float fDuration)
		{
			base.FadeToFreeSpinReelPlate(fDuration);

			float fQueueTime = PhantomUtil.PhantomGetTimeMS();

			if (!bInstaSpinsEnabled) 
			{
				pSprite_InfoText.QueueFade(fQueueTime, 1f, 0f, 1f);
				rei2_FishingFeature.FadeInBackground(fQueueTime, 1f);
			}
		}
		
		// Overloading the Bonus Methods, and then using their return values to decide what to do. //
		public override void InitBonus()
		{
			// For ID 0 it picks music track 0, clears the caught-fish flags and resets both fish
			// ponds. For ID 2 it resets the song index and fills the transition-out tally. For ID
			// 3 it shows the fishing line, hides the frame and reels, and starts the fishing
			// animation. ID 1 has no extra setup here.
			base.InitBonus();

			float fQueueTime = PhantomUtil.PhantomGetTimeMS();

			if (GetCurrentBonusID () == 0) 
			{
				(pSlotCelebrationManager as ReelEmIn2SlotCelebrations).SetFreeSpinsMusic(pAssetMap_ReelEmIn2.pSamples_BonusMusic[0]);
				
				// Reset the Fish Caught Array //
				for( int i=0; i<9; i++)
					bFishWasCaught[i] = false;

				rei2_TransitionIn.PlayAnimation();
				(mathModel as ReelEmIn2MathModel).ResetFishPond();
				rei2_FishingFeature.ResetFishPond(m_iBetPerLine);
			} 
			else if (GetCurrentBonusID () == 2) 
			{
				iNextSong = 0;
				rei2_TransitionOut.SetNewspaperTally(m_i64FreeSpinWinAmount, m_iBetPerLine, bFishWasCaught);
				rei2_TransitionOut.InitBonus();
				_paylineRenderer.Reset ();
			} 
			else if (GetCurrentBonusID () == 3) 
			{
				// Replaces whatever lines are showing with only the fishing trigger line stored by
				// AddSymbolsToBonus.
				pListReelSets[GetAppropriateReelSet()].ClearWinningLines();
				pListReelSets[GetAppropriateReelSet()].AddWinningLine(pBonusInfo_FishingFeature.line);

				if(!bInstaSpinsEnabled)
				{
					pSprite_FSInfoText.QueueFade(fQueueTime, 1f, 0f, 1f);
					pSprite_ReelFrame.QueueFade (fQueueTime, 1f, 0f, 1f);
					// The hook sound plays 1250 after the fades start, and the fishing animation
					// is queued to start at 2000.
					pSprite_FSInfoText.QueuePlaySound(fQueueTime + 1250, pAssetMap_ReelEmIn2.pSample_FISHREEL_HOOK);
					
					fQueueTime += 2000;
					
					for(int i=0; i<_pSprites_SymbolOverlay.Length; i++)
					{
						_pSprites_SymbolOverlay[i].ClearActionsQueue();
						_pSprites_SymbolOverlay[i].SetFadeLevel(0f);
						bFlashingSymbolOverlay[i] = false;
					}
				}

				_paylineRenderer.Reset();
				pListReelSets[GetAppropriateReelSet()].SetIsVisible(false);
				
				// The hook comes after the fade only for the fishing round queued at the end of
				// free spins, not for one triggered by a retrigger.
				bool bHookAfterFade = false;
				if(!bRetriggered)
					bHookAfterFade = true;
				
				int iFishCaught = rei2_FishingFeature.AnimateBonus(fQueueTime, bHookAfterFade);
				
				// The returned index must lie in 0 to 8 to fit the nine-entry flag array.
				bFishWasCaught[iFishCaught] = true;
			}
		}
		
		/// <summary>
		/// Bonus rounds draw through the normal game layers, so the render overrides above also run
		/// during bonuses.
		/// </summary>
		public override void RenderBonusRound()
		{
			RenderGameLayers();
		}

		/// <summary>
		/// Checks the current bonus for completion. When transition-in ends, the free-spin text
		/// fades in and free-spin music starts. When transition-out ends, the lines clear and the
		/// fishing background fades out. When the fishing feature is ready to count up, the music
		/// is switched, the bonus win is taken, and on a retrigger the spin count is reset.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			float fQueueTime = PhantomUtil.PhantomGetTimeMS();

			if (GetCurrentBonusID () == 0 && rei2_TransitionIn.BonusCompleted ()) 
			{
				pSprite_FSInfoText.QueueFade(fQueueTime, 0f, 1f, 1f);

				pSlotCelebrationManager.StartFreeSpinMusic();
				pSlotCelebrationManager.FadeInFreeSpinMusic(10f);
				
				CheckPayoutStatus();
			} 
			else if (GetCurrentBonusID () == 2 && rei2_TransitionOut.BonusCompleted ()) 
			{
				pListReelSets[GetAppropriateReelSet()].ClearWinningLines();
				
				if (!bInstaSpinsEnabled) 
				{
					rei2_FishingFeature.FadeOutBackground(fQueueTime, 1f);
				}
				
				CheckPayoutStatus();
			} 
			else if (GetCurrentBonusID () == 3 && rei2_FishingFeature.ReadyToCountUp ()) 
			{
				// Fish Caught get's Dirty when incremented in TransitionOut Time
				// Just using it cleanly for a quick addition here //
				int iFishCaught = rei2_FishingFeature.iFishCaught;
				
				if (!bInstaSpinsEnabled) 
				{	
					fQueueTime += 50;
					
					if(bRetriggered)
					{
						pSprite_FSInfoText.QueuePlaySound(fQueueTime, pAssetMap_ReelEmIn2.pSample_RETRIGGER);
					}
					
					// The song advances only on a retrigger with at most two fish caught. Example:
					// retriggers with 1 fish and then 2 fish move the index 0→1→2, and a later
					// retrigger with 3 fish keeps it at 2.
					if(iFishCaught <= 2 && bRetriggered)
					{
						iNextSong ++;
					}
					
					pSprite_FreeSpinMusicTimer.QueueDummyAction(fQueueTime, 250);
				}
				
				// Arms the music state machine that RenderGameOverlay steps once the 250 timer
				// finishes.
				iFreeSpinMusicState = 1;

				if(!bInstaSpinsEnabled)
				{
					(pSlotCelebrationManager as ReelEmIn2SlotCelebrations).SetFreeSpinsMusic(pAssetMap_ReelEmIn2.pSamples_BonusMusic[iNextSong]);
					pSlotCelebrationManager.StartFreeSpinMusic();
				}
				
				// The fishing feature's win becomes the bonus win before the payout check.
				m_i64BonusWinAmount = rei2_FishingFeature.GetBonusWinAmount ();
				
				CheckPayoutStatus();
				
				// Re-reads the live fish count; a retrigger with fewer than 8 caught gives back
				// the full seven spins.
				if(bRetriggered && rei2_FishingFeature.iFishCaught < 8)
				{
					m_iNumberOfFreeSpins = pBonusInfo_FreeSpinBonus.iFreeSpinCount;
				}
			}
		}
		
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow ();
			
			int r, c;
			// Builds a cheat result of one set × three reels × one value each.
			int[][][] res = new int[1][][];
			for (r = 0; r < 1; r++)
			{
				res[r] = new int[3][];
				for (c = 0; c < 3; c++)
				{
					res[r][c] = new int[1];
				}
			}

			res [0] [0] [0] = 21;
			res [0] [1] [0] = 1;
			res [0] [2] [0] = 15;

			// Activate Free Spins //
			pCheatWindow.ActivateFreeSpinCheat (res);
		}

		public override long GetTotalBetAmount( bool includeFeatureBet)
		{
			// Fixed multiplier of 35 per line; a bet of 2 per line gives a total bet of 70.
			return m_iBetPerLine * 35;
		}

		public override long GetMaxTotalBetAmount( bool includeFeatureBet)
		{
			return GetMaxBetPerLine() * 35;
		}

		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			base.AddFreeSpinWinInfoToRelevantPaylineList(line);
			// Free-spin wins are also added to the main reel set's winning lines so they are drawn
			// there.
			GetReelSet(GetAppropriateReelSet()).AddWinningLine( line );
		}

		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 10f;
		}

		protected override bool IsCountupAndSpinCompleted()
		{
			return base.IsCountupAndSpinCompleted() && rei2_FishingFeature.BonusCompleted();
		}

		protected int GetAppropriateReelSet()
		{
			return (int)ReelSetID.MAIN;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration ()
		{
			// Both branches return 10.
			return (bInstaSpinsEnabled ? 10f : 10f);
		}

		/// <summary>
		/// Copies each reel's position from one reel set to the reel with the same index in
		/// another; the destination needs at least as many reels as the source.
		/// </summary>
		private void SetReelsToMatch(int iSourceID, int iDestinationID)
		{
			for (int i=0; i<pListReelSets[iSourceID].GetNumberOfReels(); i++)
			{
				int iPosition = pListReelSets[iSourceID].GetReel(i).GetReelPosition();
				pListReelSets[iDestinationID].GetReel(i).SetReelPosition(iPosition);
			}
		}

		public override void HandleShowPaycharts(SlotEvent e)
		{
			assetMap_HydraBase.pSample_help.Play();
		}
		
		public override void HandleNextPaychart(SlotEvent e)
		{
			// Plays entry 1 of the base help-next sample array; the previous and return handlers
			// below use entry 1 of their arrays too.
			assetMap_HydraBase.pSample_helpNext[1].Play();
		}
		
		public override void HandlePreviousPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpPrevious[1].Play();
		}
		
		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
		}
	}
}
