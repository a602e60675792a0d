/*
 * Sets up a 40-line, five-reel game on the Hydra GPlus five-by-three framework: it loads its asset
 * map and math model, builds base and free-spin symbol sets and reel sets, and drives its own reel
 * plate, overlay sprites, infotexts and sounds. After a spin result, a clump map is filled by
 * walking payline positions over symbol 1. Outside free spins, five or more marked positions queue
 * bonus 0, which plays one clump animation per position. Each bonus and free-spin state queues its
 * sprites plus a wait on the shared dummy timer in its Init method, and its Update method calls
 * CheckPayoutStatus once that timer's actions finish. Per-spin state (wild sound flag, clump map,
 * effect sprite lists) is cleared in ResetSpinBasedVariables.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD
{
	public class ZeusIHDSlotGame : HydraGPlusFiveByThreeSlotGameHD
	{
		public ZeusIHDAssetMap assetMap_ZeusI;												// Asset map
		
		/// <summary>
		/// Timings in milliseconds. The stop duration feeds fBaseReelStopTime and the
		/// triggered-show time for bonus IDs 92 and 97. The bounce duration delays bonus-hit
		/// effects until the reel has settled.
		/// </summary>
		protected const float fReelStopDuration					= 300.0f;					// General Settings
		protected const float fReelBounceDuration				= 400.0f;
		/// <summary>
		/// Also subtracted from the bonus tally sample length to set how long the tally screen
		/// holds.
		/// </summary>
		protected const float fBasePaylineCycleDuration			= 2000.0f;
		/// <summary>
		/// Wait used by InitFSTransOut before UpdateFSTransOut hides the lightning and advances.
		/// </summary>
		protected const float fHoldPeriodOutOfFreeSpins	= 1200.0f;
		
		protected int[][] paylines;													// Paylines
		protected PhantomColor[] paylineColors;
		
		protected PhantomSprite pSprite_BGReelPlate;								// Reelplate, border, reelmask
		protected PhantomSprite pSprite_FSReelPlate;
		protected PhantomSprite pSprite_ReelFrame;
		protected PhantomSprite pSprite_ReelMask;
		protected PhantomSprite[] pSprite_Paycharts;										// Paycharts and Paycarts AE's

		protected PhantomSprite pSprite_BonusTally;									// Other AE's
		/// <summary>
		/// Created here rather than in InitFSTransIn, because the overlay layer updates and draws
		/// this sprite every frame, including before any free-spin transition has replaced it.
		/// </summary>
		protected PhantomSprite pSprite_FSTransition =						new PhantomSprite();
		protected PhantomSprite pSprite_BonusCredits;
		protected PhantomSprite pSprite_LightingTransOut;

		/// <summary>
		/// Indexed by symbol ID. InitSymbolLists makes 0 the wild and 10 the bonus symbol, and
		/// gives 1 its extra Zeus animations.
		/// </summary>
		public HydraSymbol[] pSymbols_Main =								new HydraSymbol[11];		// Symbols
		public HydraSymbol[] pSymbols_Free =								new HydraSymbol[11];

		/// <summary>
		/// Transient effect sprites created during a spin. They are updated and drawn in the symbol
		/// overlay layer and emptied by ResetSpinBasedVariables.
		/// </summary>
		private PhantomArrayList<PhantomSprite> pList_BonusHitSprites =		new PhantomArrayList<PhantomSprite>();		// Bonus FS AE's
		private PhantomArrayList<PhantomSprite> pList_ClumpSprites =		new PhantomArrayList<PhantomSprite>();

		private PhantomArrayList<PhantomSprite> pSprites_Infotexts	=		new PhantomArrayList<PhantomSprite>();		// Infotexts
		private HydraInfotext pInfotext_Base;
		
		/// <summary>
		/// Timer sprite used only to schedule sound plays and fade-outs. It is advanced in
		/// UpdateGameOverlayLayer.
		/// </summary>
		private PhantomSprite pSprite_SoundTimer =							new PhantomSprite();									// Needed to start sounds during specific bonus rounds
		
		/// <summary>
		/// Holds which reel and row positions took part in a Zeus clump on the current spin. It is
		/// rebuilt by UpdateClumpMap and read by the bonus check and by StartClumpAnimations.
		/// </summary>
		private ZeusIHDClumpMap pClumpMap;											// Clump helpers
		
		/// <summary>
		/// Ensures the wild animation sound plays at most once per spin while winning lines cycle.
		/// </summary>
		private bool bWildSoundPlayed;												// Misc
		
		
		
		
		
		
		
		
		
		
		
		
		// ============================================= GAME AND FRAMEWORK CODE ====================================================
		
		public ZeusIHDSlotGame()
			: base()
		{ }
		
		public override string GetSlotName()
		{
			return "Zeus I";
		}
		
		public override PhantomSample GetIntroMusic()
		{
			return assetMap_ZeusI.pSample_Intro;
		}
		
		public override float GetYCoordForTheTopOfDashboard()
		{
			// Returns the bottom edge of coordinate rect 0 (y plus height). For example, y 0.8 and
			// h 0.2 give 1.0.
			float fCoord = assetMap_ZeusI.pCoords.GetRect(0).y;
			fCoord += assetMap_ZeusI.pCoords.GetRect(0).h;
			
			return fCoord;
		}
		
		
		
		
		
		
		
		
		// ============================================= INIT CODE ====================================================
		
		protected override void InitCoords()
		{
			base.InitCoords();
			
			// Copies this game's asset rects into the framework's coordinate slots. Asset rects 2
			// to 6 fill slots 20 down to 16, in reverse order.
			pRects_GPlusFiveByThreeCoords[20] = assetMap_ZeusI.pCoords.GetRect(2);
			pRects_GPlusFiveByThreeCoords[19] = assetMap_ZeusI.pCoords.GetRect(3);
			pRects_GPlusFiveByThreeCoords[18] = assetMap_ZeusI.pCoords.GetRect(4);
			pRects_GPlusFiveByThreeCoords[17] = assetMap_ZeusI.pCoords.GetRect(5);
			pRects_GPlusFiveByThreeCoords[16] = assetMap_ZeusI.pCoords.GetRect(6);
			
			pRects_GPlusFiveByThreeCoords[21] = assetMap_ZeusI.pCoords.GetRect(7);
			
			pRects_GPlusFiveByThreeCoords[29] = assetMap_ZeusI.pCoords.GetRect(10);		// Max Bet
			pRects_GPlusFiveByThreeCoords[26] = assetMap_ZeusI.pCoords.GetRect(11);		// Buy Line
			pRects_GPlusFiveByThreeCoords[27] = assetMap_ZeusI.pCoords.GetRect(12);		// Denominations
			pRects_GPlusFiveByThreeCoords[28] = assetMap_ZeusI.pCoords.GetRect(14);		// Win Tally
			// Slots 31 and 30 both take rect 13, so both spin-button entries share one area.
			pRects_GPlusFiveByThreeCoords[31] = assetMap_ZeusI.pCoords.GetRect(13);		// Spin Button
			pRects_GPlusFiveByThreeCoords[30] = assetMap_ZeusI.pCoords.GetRect(13);		// Spin Button
		}
		
		public override void InitMathModel()
		{
			base.InitMathModel();
			// Replaces whatever model the base created, then gives it the math data from the asset
			// map before InitMathVars reads it.
			mathModel = new ZeusIHDMathModel();
			mathModel.SetMathLoader(assetMap_ZeusI.pMaths);
			mathModel.InitMathVars();
		}
		
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			// Built from the shared atlas and registered with the manager so it is handled with
			// the framework's other asset maps.
			assetMap_ZeusI = new ZeusIHDAssetMap(atlas);
			assetMapManager.Add(assetMap_ZeusI);
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			fBaseReelStopTime = fReelStopDuration;
			
			// All 40 lines are always bet, so the lines-bet count equals the payline count.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			SetBasePaylineCycleRate(fBasePaylineCycleDuration);

			// Created before assets load so that ResetSpinBasedVariables and the bonus check
			// always have a map to clear and fill.
			pClumpMap = new ZeusIHDClumpMap();
		}
		
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
		}
		
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			// The reel plate is drawn instead by the base and free-spin AE sprites in
			// RenderReelPlateLayer, which does not call the base renderer.
			reelPlateDrawable = null;			// Nulling out AMC drawables.
			freeSpinReelPlateDrawable = null;
		}
		
		protected override float GetAnticipationXScale()
		{
			return 2f;
		}
		
		protected override float GetAnticipationYScale()
		{
			return 2f;
		}

		protected override float GetAnticipationYOffset()
		{
			// Small upward shift for anticipation effects that are drawn at twice their size on
			// both axes.
			return -0.0026041667f;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// Enlarged so the dimming overlay covers the full screen. CalibrateFreeSpins fades it
			// to 0.4 and DoClickToStartClicked clears it.
			pSprite_BlackBox.SetScale(40f);
			
			// The base reel plate, reel mask and help pages start fully visible. The other AE
			// sprites start at fade 0 and are shown later by queued fades.
			pSprite_BGReelPlate = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_BGReelPlate, 1f);
			pSprite_FSReelPlate = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_FSReelPlate);
			
			pSprite_ReelFrame = new PhantomSprite();
			pSprite_ReelFrame.CreateFromPhantomTexture(assetMap_GPlusFiveByThree.pTexture_ReelFrame);
			pSprite_ReelFrame.SetMidPosition(assetMap_ZeusI.pCoords.GetMidPoint(1));
			pSprite_ReelFrame.SetFadeLevel(1);
			
			pSprite_ReelMask = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_ReelMask, 1f);
			
			pSprite_BonusCredits = new PhantomSprite();
			// Holds the free-spin win amount text. It is placed at coordinate 16, kept within that
			// rect's width, and stays hidden until InitFSTallyBonus fades it in.
			pSprite_BonusCredits.SetMidPosition(assetMap_ZeusI.pCoords.GetMidPoint(16));
			pSprite_BonusCredits.SetDrawWithinWidth(assetMap_ZeusI.pCoords.GetRect(16).w);
			pSprite_BonusCredits.SetScale(2f); 
			pSprite_BonusCredits.SetFadeLevel(0f);
			
			pSprite_ClickToContinue = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_PressToStart);
			pSprite_BonusTally = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_BonusCreditsWon);
			pSprite_LightingTransOut = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_Lighting);

			pSprite_Paycharts =									new PhantomSprite[assetMap_ZeusI.ae_HelpScreens.Length];
			for (int i = 0; i < assetMap_ZeusI.ae_HelpScreens.Length; i++)
			{
				pSprite_Paycharts[i] = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_HelpScreens[i], 1f);
			}
			
			// Bonus-hit and clump effects are clipped to coordinate rect 8, so their animations
			// cannot draw outside that area.
			assetMap_ZeusI.ae_BonusHit.CreateRelativeClipRect(assetMap_ZeusI.pCoords.GetRect(8));

			assetMap_ZeusI.ae_FSBonusHit.CreateRelativeClipRect(assetMap_ZeusI.pCoords.GetRect(8));
			assetMap_ZeusI.ae_ZeusClump.CreateRelativeClipRect(assetMap_ZeusI.pCoords.GetRect(8));
		}
		
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			
			HydraSymbol pSymbol;
			// Rect 7 supplies the symbol cell size and the clip rect for every symbol animation in
			// both sets.
			PhantomRect pRect = assetMap_ZeusI.pCoords.GetRect(7);
			
			for (int i = 0; i < 11; i++)
			{
				// Symbol IDs 0 to 10 map one to one to tilemap frames. Pays come from the math
				// model by the same ID, so the main and free sets pay identically.
				pSymbol = new HydraSymbol(i, assetMap_ZeusI.pAnimTilemap_Main[i], pRect.w, pRect.h);
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Main[i] = pSymbol;
				
				// Symbols without an AE composition keep their tilemap animation only.
				if (assetMap_ZeusI.ae_SymbolsMain[i] != null)
				{
					assetMap_ZeusI.ae_SymbolsMain[i].CreateRelativeClipRect(pRect);
					pSymbols_Main[i].SetAECompAsSymbolAnimation(assetMap_ZeusI.ae_SymbolsMain[i]);
				}
			}
			
			pSymbols_Main[0].SetWildBehavior(true);
			pSymbols_Main[0].SetIsBonusSymbol(false);
			pSymbols_Main[10].SetIsBonusSymbol(true);
			
			// Symbol 1 is given its underlay and overlay compositions after the loop, on top of
			// any animation assigned to it inside the loop.
			assetMap_ZeusI.ae_ZeusUnderlay.CreateRelativeClipRect(pRect);
			pSymbols_Main[1].SetAECompAsSymbolAnimation(assetMap_ZeusI.ae_ZeusUnderlay);
			
			assetMap_ZeusI.ae_ZeusOverlay.CreateRelativeClipRect(pRect);
			pSymbols_Main[1].SetAECompAsSymbolAnimation(assetMap_ZeusI.ae_ZeusOverlay);
			
			for (int i = 0; i < 11; i++)
			{
				pSymbol = new HydraSymbol(i, assetMap_ZeusI.pAnimTilemap_Free[i], pRect.w, pRect.h);
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i] = pSymbol;
				
				if (assetMap_ZeusI.ae_SymbolsFree[i] != null)
				{
					assetMap_ZeusI.ae_SymbolsFree[i].CreateRelativeClipRect(pRect);
					pSymbols_Free[i].SetAECompAsSymbolAnimation(assetMap_ZeusI.ae_SymbolsFree[i]);
				}
			}
			
			pSymbols_Free[0].SetWildBehavior(true);
			pSymbols_Free[0].SetIsBonusSymbol(false);
			pSymbols_Free[10].SetIsBonusSymbol(true);
		}
		
		protected override void InitReelSets()
		{
			base.InitReelSets();
			 
			// Reel set 0 holds the base-game symbols and reel set 1 the free-spin symbols. Both
			// use the same payline shapes and colors, with reel probabilities taken per set from
			// the math model.
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ((mathModel as ZeusIHDMathModel) as ZeusIHDMathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ((mathModel as ZeusIHDMathModel) as ZeusIHDMathModel).GetReelProbsForSet(1));
			
			// Only the base set starts active and visible. Switching to set 1 is left to the
			// framework's free-spin handling.
			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
		}
		
		protected override void InitPaylineConfigData()
		{
			pPaylineConfigData = new PaylineConfigData(assetMap_ZeusI.GetPaylineConfigData());
		}
		
		protected override HydraPaylineRenderer GetPaylineRenderer()
		{
			return new ZeusIHDPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
		}
		
		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			
			for (int i = 0; i < pSprite_Paycharts.Length; i++)
			{
				m_pPaychartObject.AddPaychartPageSprite(pSprite_Paycharts[i]);
			}
		}

		public override void HandleShowPaycharts(SlotEvent e)
		{
			base.HandleShowPaycharts(e);
			assetMap_HydraBase.pSample_help.Play();
			// Puts the infotexts back at their starting positions and restarts them when the help
			// pages open.
			ResetInfotexts();
		}
		
		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			base.HandleReturnToGamePaychart(e);
			assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
		}
		
		public override void HandleNextPaychart(SlotEvent e)
		{
			base.HandleNextPaychart(e);
			assetMap_HydraBase.pSample_helpNext[1].Play();
		}
		
		public override void HandlePreviousPaychart(SlotEvent e)
		{
			base.HandlePreviousPaychart(e);
			assetMap_HydraBase.pSample_helpPrevious[1].Play();
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();
			
			// Rotates the infotext sprites using the Show and Hide delegates below, and checks for
			// updates whenever a spin starts.
			pInfotext_Base = new HydraInfotext(0, 3);
			pInfotext_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			int i = 0;
			PhantomPoint pPoint = assetMap_ZeusI.pCoords.GetMidPoint(15);
			
			// One sprite is created per infotext texture, each at the infotext point, and each is
			// given the same show and hide transitions.
			for (i = 0; i < assetMap_ZeusI.pTexture_InfoTexts.Length; i++)
			{
				pSprites_Infotexts.Add(PhantomSpriteFactory.CreateTextureSprite(assetMap_ZeusI.pTexture_InfoTexts[i], pPoint));
				pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(pSprites_Infotexts.Last(),
																		new HydraInfotext.TransitionDelegate(ShowInfotext),
																		new HydraInfotext.TransitionDelegate(HideInfotext));
			}
			
			ResetInfotexts();
		}
		
		/// <summary>
		/// Restarts the infotext cycle. The first sprite sits at coordinate 15. Every later sprite
		/// starts at that point with its y negated, the same spot HideInfotext sends sprites to;
		/// for example, y 0.9 becomes -0.9.
		/// </summary>
		private void ResetInfotexts()
		{
			int i = 0;
			PhantomPoint pPoint = assetMap_ZeusI.pCoords.GetMidPoint(15);
			for (i = 0; i < pSprites_Infotexts.Size(); i++)
			{
				pSprites_Infotexts[i].SetMidPosition(pPoint);
				
				if (i == 0)
				{
					// Runs after the first sprite has been placed, so only the sprites after it
					// get the negated position.
					pPoint.y = (pPoint.y - (2 * pPoint.y));
				}
			}
			
			pInfotext_Base.ResetToFirstFrame();
			pInfotext_Base.SetEnabled(true);
		}
		
		/// <summary>
		/// Slides the sprite to the infotext point over 350 ms and reports 450 ms as the transition
		/// length, which leaves 100 ms after the move.
		/// </summary>
		private float ShowInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fCurrentTime = fStartTime;

			PhantomPoint pPoint = assetMap_ZeusI.pCoords.GetMidPoint(15);

			pSprite.QueueMoveFromCurrentPosition(fCurrentTime, pPoint, 350f);
			fCurrentTime += 450;

			return (fCurrentTime - fStartTime);
		}

		private float HideInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			float fCurrentTime = fStartTime;

			PhantomPoint pPoint = assetMap_ZeusI.pCoords.GetMidPoint(15);
			pPoint.y = (pPoint.y - (2 * pPoint.y));

			// The queue is cleared first so a hide cannot be delayed by an unfinished show. The
			// sprite then slides to the negated-y point over 350 ms, and 450 ms is reported.
			pSprite.ClearActionsQueue();
			pSprite.QueueMoveFromCurrentPosition(fCurrentTime, pPoint, 350f);
			fCurrentTime += 450;

			return (fCurrentTime - fStartTime);
		}
		
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			// Removes the infotext's own spin-started listener along with the framework's
			// listeners.
			pInfotext_Base.RemoveSlotEventListeners();
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// The big-win count-up uses this game's font inside the Win Tally rect that InitCoords
			// set at slot 28.
			pSlotCelebrationManager.InitCelebrationCountupFont(assetMap_ZeusI.pFont_BigWinFont, pRects_GPlusFiveByThreeCoords[28]);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_ZeusI.pSample_FS_Loop, null, null);
		}

		public override void InitBonus()
		{
			base.InitBonus();
			
			switch (GetCurrentBonusID())
            {
                case 0:
					// For the clump bonus, the dummy timer completes at the current time plus the
					// clump animation length. UpdateBonus then moves on through CheckPayoutStatus.
					float fTimeToAdd = StartClumpAnimations();
					pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + fTimeToAdd, 0f);
					
                    break;
            }
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			
			switch (GetCurrentBonusID())
            {
            	case 0:
					if (pSprite_DummyTimer.ActionsComplete())
					{
						CheckPayoutStatus();
					}
					
                    break;
            }
			
			// Keeps all game layers animating while a bonus is in progress.
			UpdateGameLayers();
		}
		
		public override void FadeToFreeSpinReelPlate(float fDuration)
		{
			base.FadeToFreeSpinReelPlate(fDuration);
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			// At the current time plus fDuration, the base plate is set hidden and the free-spin
			// plate visible, so the swap falls at the end of the base class's fade.
			pSprite_BGReelPlate.QueueFadeFromCurrent(fTime + fDuration, 0, 0f);
			pSprite_FSReelPlate.QueueFadeFromCurrent(fTime + fDuration, 1, 0f);
		}

		public override void FadeBackToBaseReelPlate(float fDuration)
		{
			base.FadeBackToBaseReelPlate(fDuration);
		}
		
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The clump bonus is checked only in the base game and only when the spin does not
			// also trigger free spins.
			if (!m_bDoingFreeSpins && !FreeSpinTriggerConditionsMet())
			{
				UpdateClumpMap();
				
				// Counts distinct marked positions, not paylines. Positions found on several lines
				// count once because the map is boolean. For example, three positions from one
				// line and two from another give 5 and trigger bonus ID 0.
				if (pClumpMap.GetNumberOfClumpSymbols() >= 5)
				{
					BonusInformation freeSpinTriggerResults = new BonusInformation();
	
					freeSpinTriggerResults.bHideHUDItems = 				false;
					freeSpinTriggerResults.bNeedsToShowPaylineInfo =	false;
					freeSpinTriggerResults.bNeedToShowTriggeredText =	false;
					
					freeSpinTriggerResults.eTaskType = 					BonusRoundTasks.BONUS;
					freeSpinTriggerResults.iUniqueID = 					0;
					
					freeSpinTriggerResults.fTimeToShowTriggered =		0;
					freeSpinTriggerResults.fTimeToTransitionOutOf =		0;
					
					// The clump bonus only plays animations. It hides no HUD items, shows no
					// triggered text and has zero show and transition times.
					freeSpinTriggerResults.m_bUsePayoutTaskQueue =		false;
					
					AddBonusToQueue(freeSpinTriggerResults, theQueue);
				}
			}
			
			// The clump bonus is queued before the base class adds its own pre-pay bonus rounds.
			base.AddPrePayBonusRoundsToQueue(theQueue);			
		}
		
		public override void PreSpinCleanUp()
		{
			if (assetMap_ZeusI.pSample_WildAnimation.IsPlaying())
			{
				// A wild sound still playing from the last spin is faded out over one second as
				// the next spin begins.
				pSprite_SoundTimer.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 1000, assetMap_ZeusI.pSample_WildAnimation, false);
			}
			
			base.PreSpinCleanUp();
		}
		
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bWildSoundPlayed = false;
			// UpdateClumpMap only sets positions to true, so the map must be cleared here each
			// spin or earlier clumps would add to the count.
			pClumpMap.ClearPositions();	
			pList_BonusHitSprites.Clear();
			pList_ClumpSprites.Clear();
		}
		
		public override float GetPaylineCycleInterval()
		{
			if (m_bDoingFreeSpins)
			{
				// Winning lines cycle three times faster during free spins. With a rate of 2000
				// ms, each line shows for about 667 ms.
				return m_fPaylineCycleRate / 3;
			}
			else
			{
				return m_fPaylineCycleRate;
			}
		}
		
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			base.HandleShowWinningLine(e);
			
			if (!m_bDoingFreeSpins)
			{
				SlotEventShowWinningLine theEvent = e as SlotEventShowWinningLine;
				int iIndex = theEvent.currentShowingIndex;
				
				// The index is checked against the list size before reading the line.
				if (theEvent.winningLines.Size() > iIndex)
				{
					WinningLineInfo pWinningLineInfo = theEvent.winningLines.At(iIndex);
					
					// The wild animation sound plays the first time a shown base-game line has a
					// paying wild. Later lines in the same spin are skipped until
					// ResetSpinBasedVariables clears the flag.
					if (pWinningLineInfo.ContainsAPayingWildSymbol() && !bWildSoundPlayed)
					{
						bWildSoundPlayed = true;
						assetMap_ZeusI.pSample_WildAnimation.Play();
					}
				}
			}
		}
		
		
		
		
		
		
		
		
		
		
		
		
		// ======================================= SLOT DRAW CODE ========================================
		
		public override void UpdateReelPlateLayer()
		{
			// Both reel plates are always updated and drawn. Which one shows depends only on their
			// fade levels, set by FadeToFreeSpinReelPlate and CustomFadeBackToBaseReelPlate.
			pSprite_BGReelPlate.Update();
			pSprite_FSReelPlate.Update();
			pSprite_ReelFrame.Update();
		}

		public override void RenderReelPlateLayer()
		{
			pSprite_BGReelPlate.Draw();
			pSprite_FSReelPlate.Draw();
			pSprite_ReelFrame.Draw();
		}
		
		public override void UpdateSymbolOverlayLayer()
		{
			base.UpdateSymbolOverlayLayer();
			
			for (int i = 0; i < pList_BonusHitSprites.Size(); i++)
			{
				pList_BonusHitSprites.At(i).Update();
			}
			
			for (int i = 0; i < pList_ClumpSprites.Size(); i++)
			{
				pList_ClumpSprites.At(i).Update();
			}
			
			// The reel mask is drawn after the bonus-hit and clump sprites, so it sits over them.
			pSprite_ReelMask.Update();
		}
		
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			
			for (int i = 0; i < pList_BonusHitSprites.Size(); i++)
			{
				pList_BonusHitSprites.At(i).Draw();
			}

			for (int i = 0; i < pList_ClumpSprites.Size(); i++)
			{
				pList_ClumpSprites.At(i).Draw();
			}
			
			pSprite_ReelMask.Draw();
		}
		
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			
			pSprite_BonusTally.Update();
			pSprite_BonusCredits.Update();
			pSprite_FSTransition.Update();
			pSprite_LightingTransOut.Update();
			
			// The dummy and sound timers are advanced here. Their queued actions, and every bonus
			// state that waits on ActionsComplete, depend on this call.
			pSprite_DummyTimer.Update();
			pSprite_SoundTimer.Update();
			
			pInfotext_Base.Update();
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			// Infotexts are hidden while a five-of-a-kind or retrigger sequence still has queued
			// actions.
			if (pSprite_FiveOfAKindDummy.ActionsQueueEmpty() && pSprite_Retrigger.ActionsQueueEmpty())
			{
				pInfotext_Base.Draw();
			}
			
			pSprite_BonusTally.Draw();
			pSprite_BonusCredits.Draw();
			pSprite_FSTransition.Draw();
			pSprite_LightingTransOut.Draw();
		}
		
		
		
		
		
		
		
		
		
		
		
		// ======================================= AUDIO & VISUAL RELATED ========================================
		
		protected override void PlayBonusLanding(int reelSetId, int reelId)
		{
			HydraReelSet pReelSet = pListReelSets.At(reelSetId);
			HydraSlotReel pReel = pReelSet.GetReel(reelId);
			
			float fTimeToSync = PhantomUtil.PhantomGetTimeMS();
			// Effects start once the reel's bounce has finished, 400 ms after now.
			fTimeToSync += fReelBounceDuration;
			
			// Checks the three visible rows, 1 to 3, of the reel that just stopped.
			for (int j = 1; j <= 3; j++)
			{
				// The flag is created inside the row loop, so each bonus symbol on the reel queues
				// its own landing sound.
				bool bSampleScheduled = false; 
				
				HydraSymbol pSymbolOnRow = pReel.GetHydraSymbolOnRow(j);
				
				if (pSymbolOnRow.IsBonusSymbol())
				{
			        PhantomPoint thePosition = pReel.GetSymbolMidPosition(j);
			        PhantomSprite pSprite;
			        float fTime;

			        // The base or free-spin bonus-hit composition is cloned for each symbol, so
			        // several hits can animate independently.
			        if (GetAppropriateReelSet() == 0)
					{
						pSprite = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_BonusHit.Clone());
						fTime = assetMap_ZeusI.ae_BonusHit.GetAnimationDuration();
					}
					else
					{
						pSprite = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_FSBonusHit.Clone());
						fTime = assetMap_ZeusI.ae_FSBonusHit.GetAnimationDuration();
					}
					
			        pSprite.SetMidPosition(thePosition);
			        pSprite.QueueFadeFromCurrent(fTimeToSync, 1, 0);
			        pSprite.QueueStartAnimation(fTimeToSync);
					
					if (!bSampleScheduled)
					{
						bSampleScheduled = true;
						// Queued at the bounce-adjusted time minus the bounce, which is the
						// current time, so the sound plays right at landing. The sample is chosen
						// by reel index. For example, a bonus on reel 2 uses pSample_BonusHits[2].
						pSprite.QueuePlaySound(fTimeToSync - fReelBounceDuration, assetMap_ZeusI.pSample_BonusHits[reelId]);
					}
					
			        // The sprite hides and stops after one full play of its animation, counted
			        // from the delayed start.
			        pSprite.QueueFadeFromCurrent(fTimeToSync + fTime, 0, 0);
			        pSprite.QueueStopAnimation(fTimeToSync + fTime);

					pList_BonusHitSprites.Add(pSprite);
				}
			}		
		}
		
		protected override PhantomSample GetAnticipationSound()
		{
			return assetMap_GPlusFiveByThree.pSample_anticipation;
		}
		
		public override void CalibrateFreeSpins()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			base.CalibrateFreeSpins();
			// Dims the reels to 0.4 at once as free spins begin. Infotexts are turned off until
			// CalibrateNormalSpins resets them.
			pSprite_BlackBox.QueueFade(fCurrentTime, 0, 0.4f);

			pInfotext_Base.SetEnabled(false);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ResetInfotexts();
		}
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		// ======================================= BONUS ROUND CODE ========================================
		
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			float fSpriteAnimDuration = 0;
			
			// Only awards of 10, 25 or 100 spins have a transition animation. Any other count
			// leaves fSpriteAnimDuration at 0, so no animation or intro sounds play.
			switch (GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet()))
			{
				case 10:
					fSpriteAnimDuration = assetMap_ZeusI.ae_10_FSTransition.GetAnimationDuration();
					pSprite_FSTransition = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_10_FSTransition, 1f);
					break;
				
				case 25:
					fSpriteAnimDuration = assetMap_ZeusI.ae_25_FSTransition.GetAnimationDuration();
					pSprite_FSTransition = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_25_FSTransition, 1f);
					break;
				
				case 100:
					fSpriteAnimDuration = assetMap_ZeusI.ae_100_FSTransition.GetAnimationDuration();
					pSprite_FSTransition = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_100_FSTransition, 1f);
					break;

				default:
					break;
			}
			
			if (fSpriteAnimDuration != 0)
			{
				pSprite_FSTransition.QueueFadeFromCurrent(fCurrentTime, 1, 0);
				pSprite_FSTransition.QueueStartAnimation(fCurrentTime);
			
				assetMap_ZeusI.pSample_Thunder.Play();
				assetMap_ZeusI.pSample_FS_Intro_Intro.Play();
				float fSampleDuration = assetMap_ZeusI.pSample_FS_Intro_Intro.GetSampleLength();
				// The looping intro music is scheduled to start when the one-shot intro sample
				// ends. DoClickToStartClicked clears this queue and fades both sounds out.
				pSprite_SoundTimer.QueuePlaySound(fCurrentTime + fSampleDuration, assetMap_ZeusI.pSample_FS_Intro_Loop, true);
			}
			
			// A zero-length wait at the current time, so UpdateFSTransIn advances right away and
			// the transition animation keeps playing on its own.
			pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 0);
		}

		protected override void UpdateFSTransIn()
		{
			base.UpdateFSTransIn();
			
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		protected override void InitFSTallyBonus()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			assetMap_ZeusI.pSample_BonusTally.Play();
			
			// Create Bonus Tally Sprite
			string sBonusTally = HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount, true, m_iBetPerLine >= 100, false, 1);
			pSprite_BonusCredits.CreateFromText(sBonusTally, assetMap_GPlus.pFont_GPlus5x3WinMeterFont);
			
			// Queue Animation
			pSprite_BonusCredits.QueueFadeFromCurrent(fCurrentTime + 320, 1, 0);
			pSprite_BonusTally.QueueFadeFromCurrent(fCurrentTime, 1, 0);
			pSprite_BonusTally.QueueStartAnimation(fCurrentTime);
			
			pSprite_LightingTransOut.QueueFadeFromCurrent(fCurrentTime, 1, 0);
			pSprite_LightingTransOut.QueueStartAnimation(fCurrentTime);
			
			// The tally screen holds for the tally sample length minus 2000 ms. For example, a
			// 5000 ms sample gives a 3000 ms hold before the lightning hides and the timer
			// completes.
			float fSampleDiff = assetMap_ZeusI.pSample_BonusTally.GetSampleLength() - fBasePaylineCycleDuration;
			pSprite_LightingTransOut.QueueFadeFromCurrent(fCurrentTime + fSampleDiff, 0, 0);
			
			pSprite_DummyTimer.QueueDummyAction(fCurrentTime, fSampleDiff);
		}
		
		protected override void UpdateFSTallyBonus()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// At the end of the tally, the tally sound and free-spin music fade out over 500
				// ms, and the lightning plays again with thunder to lead into the transition out.
				pSprite_SoundTimer.QueueFadeOutSound(fTime, 500, assetMap_ZeusI.pSample_BonusTally, false);
				pSprite_LightingTransOut.QueueFadeFromCurrent(fTime, 1, 0);
				pSprite_LightingTransOut.QueueStartAnimation(fTime);
				assetMap_ZeusI.pSample_Thunder.Play();
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				CheckPayoutStatus();
			}
		}
		
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			// The tally and credit sprites hide at once, and the base reel plate returns before
			// the 1200 ms hold starts.
			pSprite_BonusCredits.QueueFadeFromCurrent(fCurrentTime, 0, 0);
			pSprite_BonusTally.QueueFadeFromCurrent(fCurrentTime, 0, 0);
			pSprite_BonusTally.QueueStopAnimation(fCurrentTime);
			
			CustomFadeBackToBaseReelPlate(); 
			CalibrateNormalSpins();
			
			pSprite_DummyTimer.QueueDummyAction(fCurrentTime, fHoldPeriodOutOfFreeSpins);
		}
		
		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();
			
			if (pSprite_DummyTimer.ActionsComplete())
			{
				float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
				
				// The lightning replayed at the end of the tally is hidden only after the hold, so
				// it covers the plate swap.
				pSprite_LightingTransOut.QueueFadeFromCurrent(fCurrentTime, 0, 0);
				pSprite_LightingTransOut.QueueStopAnimation(fCurrentTime);
				
				CheckPayoutStatus();
			}
		}
		
		protected override void InitAfterTransitionBonus()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			// A 10 ms wait, so this state lasts about one timer update before
			// UpdateAfterTransitionBonus advances.
			pSprite_DummyTimer.QueueDummyAction(fCurrentTime, 10f);
		}
		
		protected override void UpdateAfterTransitionBonus()
		{
			base.UpdateAfterTransitionBonus();
			
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		protected override int GetNumberOfBonusSymbolsToTriggerFreeSpins()
		{
			return ((mathModel as ZeusIHDMathModel) as ZeusIHDMathModel).GetNumberOfBonusSymbolsToTriggerFreeSpins();
		}
				
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			int iNumBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
			// The award is looked up from the number of bonus symbols counted on the given reel
			// set.
			return ((mathModel as ZeusIHDMathModel) as ZeusIHDMathModel).GetNumberOfInitialFreeSpins(iNumBonusSymbols);
		}
		
		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			// Retriggers only happen in free spins, so bonus symbols are always counted on reel
			// set 1.
			int iNumBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(1);
			return ((mathModel as ZeusIHDMathModel) as ZeusIHDMathModel).GetNumberOfRetriggerFreeSpins(iNumBonusSymbols);
		}
		
		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			// These bonus IDs get fixed triggered-show times. Any other ID uses the base class's
			// time.
			switch (iBonusID)
			{
				case 92:
					return fReelStopDuration;
				case 97:
					return fReelStopDuration;
				case 94:
					return 500.0f;
				default:
					break;
			}
			
			return base.GetTimeToShowTriggeredForBonus(iBonusID);
		}
		
		protected override void FadeFreeSpinsAwardedText(float fTime)
		{
			// The animation stop is queued for fTime, but the fade to hidden is queued for the
			// current time.
			pSprite_FSTransition.QueueStopAnimation(fTime);
			pSprite_FSTransition.QueueFadeFromCurrent(PhantomUtil.PhantomGetTimeMS(), 0, 0);
		}
		
		protected override void InitFSClickToContinue()
		{
			m_eHydraGPlusFiveByThreeSubGameState = 0;
		}

		protected override void DoClickToStartInitial()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			base.DoClickToStartInitial();
			pSprite_ClickToContinue.QueueFadeFromCurrent(fCurrentTime, 1, 0); 
		}
		
		protected override void DoClickToStartClicked()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_BlackBox.ClearActionsQueue();
			pSprite_BlackBox.SetFadeLevel(0);
			bPlayingTouchToStart = false;
			
			pSprite_ClickToContinue.QueueStopAnimation(fCurrentTime);
			pSprite_ClickToContinue.QueueFadeFromCurrent(fCurrentTime, 0, 0);
			// A 1 ms action on the click-to-continue timer.
			pSprite_ClickToContinueDummy.QueueDummyAction(fCurrentTime, 1f);
						
			// The queue is cleared first so that a pending start of the intro loop cannot play
			// after the fade-outs below.
			pSprite_SoundTimer.ClearActionsQueue();
			pSprite_SoundTimer.QueueFadeOutSound(fCurrentTime, 250, assetMap_ZeusI.pSample_FS_Intro_Intro, false);
			pSprite_SoundTimer.QueueFadeOutSound(fCurrentTime, 250, assetMap_ZeusI.pSample_FS_Intro_Loop, false);
			
			assetMap_HydraBase.pSample_MAXBET.Play();
			assetMap_ZeusI.pSample_FS_Intro.Play();
			pSlotCelebrationManager.StartFreeSpinMusic();
		}
		
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			int iReelSet, iReel;
			HydraReelSet pReelSet;
			
			// One stop list per reel set. Reels 0, 2 and 4 get a random stop landing symbol 10
			// (the bonus) and reels 1 and 3 stop at 0, so the cheat lands three bonus symbols.
			int[][][] stopsFS = new int[2][][];
			
			for (iReelSet = 0; iReelSet < 2; iReelSet++)
			{
				pReelSet = pListReelSets.At(iReelSet);
				stopsFS[iReelSet] = new int[iNumberOfReels][];
				
				for (iReel = 0; iReel < 5; iReel++)
				{
					stopsFS[iReelSet][iReel] = new int[1];
					
					if (iReel == 1 || iReel == 3)
					{
						stopsFS[iReelSet][iReel][0] = 0;
					}
					else
					{
						stopsFS[iReelSet][iReel][0] = (pReelSet.GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(10));
					}
				}
			}
			
			pCheatWindow.ActivateFreeSpinCheat(stopsFS);
			
			pCheatWindow.AddCustomCheat("Skip to last FS", CheatSkipToLastFS, true);
			pCheatWindow.AddCustomCheat("Kill Bankroll", CheatKillBankRoll, false);
		}
		
		private void CheatSkipToLastFS(ButtonEvent e)
		{
			if (m_bDoingFreeSpins)
			{
				// Leaves one free spin remaining. It has no effect outside free spins.
				m_iNumberOfFreeSpins = 1;
			}
		}
		
		private void CheatKillBankRoll(ButtonEvent e)
		{
	        // Sets the credits to the maximum total bet amount.
	        m_iCredits = GetMaxTotalBetAmount(true);
		}
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		
		// ======================================= HELPERS ========================================

		private PhantomSprite CreateAnimatingAECompSprite(AnimatingTileMap anim, float fade = 0)
		{
			// Builds a sprite centred at (0.5, 0.5) at scale 1. The default fade of 0 keeps it
			// hidden until a queued fade shows it.
			PhantomSprite pSprite = new PhantomSprite();
			PhantomPoint origin = new PhantomPoint(0.5f, 0.5f);
			
			pSprite.CreateFromAnimatingTileMap(anim);
			pSprite.SetMidPosition(origin);
			pSprite.SetScale(1);
			pSprite.SetFadeLevel(fade);
			
			return pSprite;
		}
		
		private PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
		{
			PhantomArrayList<SlotSymbolPosition> thePositions = 	new PhantomArrayList<SlotSymbolPosition>();		
			int[][] paylines = 										pPaylineConfigData.GetPaylineShapes();
			
			// A negative index gives an empty list, so callers walk no positions for it.
			if (iPaylineIndex > -1)
			{
				int[] payline = paylines[iPaylineIndex];
				
				for (int i=0; i < payline.Length; i++)
				{
					// Entry i of a payline shape is the row used on reel i, so positions run from
					// reel 0 upward.
					thePositions.Add(new SlotSymbolPosition(i, payline[i]));
				}
			}
			
			return thePositions;
		}
		
		private void UpdateClumpMap()
		{
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			// Gets the lines this spin's result would pay, from the active reel set, at the
			// current bet, as input to the clump walk.
			PhantomArrayList<WinningLineInfo> thePaylines = pReelSet.GetDummyPaylines(GetTotalBetAmount(), m_iBetPerLine, m_bDoingFreeSpins);
			
			for (int i = 0; i < thePaylines.Size(); i++)
			{
				WinningLineInfo pWinningLineInfo = thePaylines.At(i);
				
				PhantomArrayList<SlotSymbolPosition> theSlotSymbols = GetSlotSymbolPositionsForPayline(pWinningLineInfo.paylineIndex);
				
				for (int j = 0; j < theSlotSymbols.Count; j++)
				{
					int iReel = theSlotSymbols[j].reel;
					int iRow = theSlotSymbols[j].row;
					
					int iImageIndex = pReelSet.GetSymbolImageIndex(iReel, iRow);
					
					// Walks each line from reel 0. Symbol 1 marks its position, wild 0 is passed
					// over without marking, and any other symbol ends that line's walk. For
					// example, symbols 1,0,1,5,1 mark reels 0 and 2 only.
					if (iImageIndex == 1)
					{
						pClumpMap.SetPositionStatus(iReel, iRow, true);
					}
					else if (iImageIndex != 0)
					{
						break;
					}
				}
			}
		}

		
		private float StartClumpAnimations()
		{
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			float fSpriteDuration = assetMap_ZeusI.ae_ZeusClump.GetAnimationDuration();
			
			
			// Places one clump sprite on every marked position across reels 0 to 4 and rows 1 to
			// 3. All of them start now and hide after one animation length.
			for (int i = 0; i < 5; i++)
			{
						
				for (int j = 1; j <= 3; j++)
				{
					if (pClumpMap.GetPositionStatus(i, j))
					{
						HydraSlotReel pReel = pReelSet.GetReel(i);
			
					    PhantomPoint thePosition = pReel.GetSymbolMidPosition(j);
					    PhantomSprite pSprite = CreateAnimatingAECompSprite(assetMap_ZeusI.ae_ZeusClump);
				        pSprite.SetMidPosition(thePosition);
				        pSprite.QueueFadeFromCurrent(fCurrentTime, 1, 0);
				        pSprite.QueueStartAnimation(fCurrentTime);
				        pSprite.QueueFadeFromCurrent(fCurrentTime + fSpriteDuration, 0, 0);
				        pSprite.QueueStopAnimation(fCurrentTime + fSpriteDuration);
						
						pList_ClumpSprites.Add(pSprite);
					}
				}
			}
			
			// The clump sound is queued once on the dummy timer, however many positions are
			// marked.
			pSprite_DummyTimer.QueuePlaySound(fCurrentTime, assetMap_ZeusI.pSample_Clump);
			
			// InitBonus uses this length as the duration of the clump bonus.
			return fSpriteDuration;
		}
		
		private void CustomFadeBackToBaseReelPlate()
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			// Shows the base plate and hides the free-spin plate, the reverse of
			// FadeToFreeSpinReelPlate, starting at the current time.
			pSprite_BGReelPlate.QueueFadeFromCurrent(fCurrentTime, 1, 0);
			pSprite_FSReelPlate.QueueFadeFromCurrent(fCurrentTime, 0, 1);
			
			CalibrateNormalSpins();
		}
		
		
		
		
		// ======================================= CLUMP MAP CLASS ========================================
		
		private class ZeusIHDClumpMap
		{
			/// <summary>
			/// Indexed as [reel][row]. Every method here touches only rows 1 to 3, which match the
			/// reel rows used by the game code.
			/// </summary>
			public bool[][] pArray_clumpMap;
			
			public ZeusIHDClumpMap()
			{
				pArray_clumpMap = new bool[5][];
				for (int i = 0; i < 5; i++)
				{
					// Each reel is given five slots so that row indices 1 to 3 can be used
					// directly.
					pArray_clumpMap[i] = new bool[5];
				}
				
				ClearPositions();
			}
			
			public void SetPositionStatus(int reel, int row, bool status)
			{
				pArray_clumpMap[reel][row] = status;
			}
			
			public bool GetPositionStatus(int reel, int row)
			{
				return pArray_clumpMap[reel][row];
			}
			
			public void ClearPositions()
			{
				for(int reel = 0; reel < 5; reel++)
				{
					for(int row = 1; row <= 3; row++)
					{
						pArray_clumpMap[reel][row] = false;
					}
				}
			}
			
			/// <summary>
			/// Counts the true positions over 5 reels and rows 1 to 3, giving a result from 0 to
			/// 15.
			/// </summary>
			public int GetNumberOfClumpSymbols()
			{
				int iClumpCount = 0;
				
				for(int reel = 0; reel < 5; reel++)
				{
					for(int row = 1; row <= 3; row++)
					{
						if (pArray_clumpMap[reel][row])
						{
							iClumpCount += 1;
						}
					}
				}
				
				return iClumpCount;
			}
		}
	}
}
