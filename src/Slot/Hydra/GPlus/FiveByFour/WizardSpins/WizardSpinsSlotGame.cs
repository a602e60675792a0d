/*
 * Sets up a 50-line five-by-four slot game on the HydraGPlusFiveByFour base, with a base game,
 * free spins, and free-spin retriggers. The Init overrides fill in the paycharts, the math model,
 * two 13-symbol sets and two reel sets, then sprites, the dashboard and sounds. Later steps read
 * what earlier ones built: InitSymbolLists needs mathModel and iSymbolRank, and InitReelSets needs
 * the symbol arrays and pPaylineConfiguration. Free-spin transitions queue timed actions on
 * pSprite_DummyTimer, and the matching Update overrides wait for ActionsComplete before switching
 * reels and calling CheckPayoutStatus. Most sound and popup steps are skipped when
 * bInstaSpinsEnabled is set.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WizardSpins
{
	public class WizardSpinsSlotGame : HydraGPlusFiveByFourSlotGame
	{
		protected WizardSpinsAssetMap assetMap_WizardSpins;
		
		protected PhantomSprite pSprite_Reelframe;
		
		protected PhantomSprite pSprite_Transition;
		
		protected PhantomSprite pSprite_FreeSpinsAwarded;
		
		protected PhantomSprite pSprite_FreeSpinsNumber;
		
		protected PhantomSprite pSprite_RetriggerAwarded;
		
		protected PhantomSprite pSprite_RetriggerNumber;
		
		/// <summary>
		/// Base-game symbols, indexed by symbol ID 0-12, which reel set 0 uses; InitSymbolLists
		/// fills this array.
		/// </summary>
		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[13]; 
		
		/// <summary>
		/// Free-spin symbols with the same IDs, built from the free-spin animations, which reel set
		/// 1 uses.
		/// </summary>
		protected HydraSymbol[] pSymbols_Free = new HydraSymbol[13];
		
		public override string GetSlotName()
		{
			return "Wizard Spins";
		}
		
		/// <summary>
		/// Only bonus ID 0 has a stats label, and any other ID gets an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
		    switch (iUniqueID)
			{
            	case 0:
            		return "Free Spins";
            
			}
			
			return string.Empty;
		}
		
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			// Most Init overrides below read assetMap_WizardSpins, so they rely on this having run
			// first.
			assetMap_WizardSpins = new WizardSpinsAssetMap(atlas);
			assetMapManager.Add(assetMap_WizardSpins);
		}
		
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			//Initialize number of paylines and pay charts
			m_iNumberOfPaylines = 50;
			// The bet covers all 50 lines.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
		    m_iNumberOfPaycharts = 4;
            
            fBaseReelStopTime = 250f;
		}
		
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			// Adds one paychart page per help-screen texture, so pTextures_HelpScreen needs at
			// least m_iNumberOfPaycharts (4) entries.
			for (int i = 0; i < m_iNumberOfPaycharts; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_WizardSpins.pTextures_HelpScreen[i]);
			}
		}
		
		public override void InitMathModel()
		{
			base.InitMathModel();
			mathModel = new WizardSpinsMathModel();
			mathModel.SetMathLoader(assetMap_WizardSpins.ml_WizardSpins);
			mathModel.InitMathVars();
		}
		
		protected override void InitSymbolRanks()
		{
			//Set symbols pays and ranks
			base.InitSymbolRanks();
			// Symbol 4 is skipped here, and IDs 9-12 keep whatever base.InitSymbolRanks gave them.
			// IDs 5-8 take ranks 4-7, so the ranks set here run 0-7 with no gap.
			iSymbolRank[0] = 0; //wild
			iSymbolRank[1] = 1;
			iSymbolRank[2] = 2;
			iSymbolRank[3] = 3;
			iSymbolRank[5] = 4;
			iSymbolRank[6] = 5;
			iSymbolRank[7] = 6;
			iSymbolRank[8] = 7;
		}
		
		public override void InitPhantomTextures()
		{
			//Initialize textures
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_WizardSpins.pTexture_Reelplate;
			freeSpinReelPlateDrawable = assetMap_WizardSpins.pTexture_FSReelplate;
		}
		
		public override void InitPaylineRenderer()
		{
			//Create payline configuration object for rendering paylines
			pPaylineConfiguration = new PaylineConfiguration_50_Lines_WizardSpins();
		}
		
		protected override void InitSymbolLists()
		{
		    int i;
		    // Every symbol in both sets is sized by rect 5 of the coordinate list.
		    PhantomRect pCLRect = assetMap_WizardSpins.cl_WizardSpins.GetRect(5);
            
			for (i = 0; i < 13; i++)
			{
				HydraSymbol pNewSymbol = new HydraSymbol(i, assetMap_WizardSpins.pAnims_Main[i], pCLRect.w, pCLRect.h);
				pNewSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pNewSymbol.SetSymbolRank(iSymbolRank[i]);
                // The base-game wild and bonus keep their own animation length, and every other
                // symbol cycles for the 600 ms payline interval.
                if (i != (int)semWizardSpinsSequenceEnd.WILD && i != (int)semWizardSpinsSequenceEnd.BONUS)
				{
					pNewSymbol.SetAnimationDuration(GetPaylineCycleInterval());
				}

				pSymbols_Main[i] = pNewSymbol;
			}
            
			// Free-spin symbols get pays but no rank, unlike the base-game loop above.
			for (i = 0; i < 13; i++)
			{
				HydraSymbol pNewSymbol = new HydraSymbol(i, assetMap_WizardSpins.pAnims_Free[i], pCLRect.w, pCLRect.h);
				pNewSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                // In free spins only the bonus is exempt, so the free-spin wild is also tied to
                // the payline interval.
                if (i != (int)semWizardSpinsSequenceEnd.BONUS)
				{
					pNewSymbol.SetAnimationDuration(GetPaylineCycleInterval());
				}
	
				pSymbols_Free[i] = pNewSymbol;
			}
			
			//Set wild behavior for wild symbol
			pSymbols_Main[(int)semWizardSpinsSequenceEnd.WILD].SetWildBehavior(true, true);
			
			// The bonus symbol is flagged as both bonus and scatter in each set, so it can trigger
			// wherever it lands.
			pSymbols_Main[(int)semWizardSpinsSequenceEnd.BONUS].SetIsBonusSymbol(true);
			pSymbols_Main[(int)semWizardSpinsSequenceEnd.BONUS].SetIsScatterSymbol(true);
			
			pSymbols_Free[(int)semWizardSpinsSequenceEnd.WILD].SetWildBehavior(true, true);
			
			pSymbols_Free[(int)semWizardSpinsSequenceEnd.BONUS].SetIsBonusSymbol(true);
			pSymbols_Free[(int)semWizardSpinsSequenceEnd.BONUS].SetIsScatterSymbol(true);
		}
		
		/// <summary>
		/// Each call also sets the base cycle rate to 600 as a side effect. InitSymbolLists calls
		/// it once per non-exempt symbol, 24 times in total.
		/// </summary>
		public override float GetPaylineCycleInterval()
		{
			SetBasePaylineCycleRate(600);
			return 600;
		}
		
		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Set 0 is the base game with pSymbols_Main, and set 1 is free spins with
			// pSymbols_Free. Both share the payline shapes and colours but take their own reel
			// probabilities from the math model.
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as WizardSpinsMathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as WizardSpinsMathModel).GetReelProbsForSet(1));
		}
		
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			// After the base setup, this fetches set iSetID to adjust its dashboard message area,
			// payline cycling and reel wind-up.
			HydraReelSet pReelSet = pListReelSets.At(iSetID);
			pReelSet.SetDashboardMessageRect(pRects_GPlusFiveByFourCoords[(int)semGPlusFiveByFourCoordinates.COORD_DASH_MESSAGE]);
			pReelSet.SetMessageDrawWithinWidth(pRects_GPlusFiveByFourCoords[(int)semGPlusFiveByFourCoordinates.COORD_DASH_MESSAGE].w);
			pReelSet.SetUseConstantPaylineCycleRate(false);
			for (int i = 0; i < iNumberOfReels; i++)
			{
				pReelSet.GetReel(i).SetDoesReelWindUpBeforeSpinning(false);
			}
		}
		
		public override void InitPhantomSprites()
		{
			//Create sprites to show popup texts
			base.InitPhantomSprites();
			
			pSprite_Reelframe = new PhantomSprite();
			pSprite_Reelframe.CreateFromPhantomTexture(assetMap_WizardSpins.pTexture_Reelframe);
			pSprite_Reelframe.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.REEL_FRAME));
			// The reel frame is fully visible from the start. Each popup sprite below starts at
			// fade 0 and is shown only by queued fades.
			pSprite_Reelframe.SetFadeLevel(1);
			
			
			pSprite_Transition = new PhantomSprite();
    		pSprite_Transition.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
    		pSprite_Transition.CreateFromParticleSystem(assetMap_WizardSpins.pParticleSystem_Transition);
    		
    		pSprite_FreeSpinsAwarded = new PhantomSprite();
			// The free-spin and retrigger captions share one texture and differ only in position.
			pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(assetMap_GPlusFiveByFour.GetPhantomTextureFromJSON("GPlus5x4FreeSpinsAwardedAlt"));
			pSprite_FreeSpinsAwarded.SetFadeLevel(0);
			pSprite_FreeSpinsAwarded.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.FREE_SPINS_AWARDED));
			
			pSprite_FreeSpinsNumber = new PhantomSprite();
			// The number sprites start with empty text. ShowFreeSpinsAwardedText and
			// InitFSRetrigger set the digits before fading them in, and the text is kept within
			// the COORD_BONUS width.
			pSprite_FreeSpinsNumber.CreateFromText(string.Empty, assetMap_GPlus.pFont_GPlus5x4AltFreeSpinsFont);
			pSprite_FreeSpinsNumber.SetFadeLevel(0);
			pSprite_FreeSpinsNumber.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.FREE_SPINS_NUMBER));
			pSprite_FreeSpinsNumber.SetDrawWithinWidth(pRects_GPlusFiveByFourCoords[(int)semGPlusFiveByFourCoordinates.COORD_BONUS].w);
			
			pSprite_RetriggerAwarded = new PhantomSprite();
			pSprite_RetriggerAwarded.CreateFromPhantomTexture(assetMap_GPlusFiveByFour.GetPhantomTextureFromJSON("GPlus5x4FreeSpinsAwardedAlt"));
			pSprite_RetriggerAwarded.SetFadeLevel(0);
			pSprite_RetriggerAwarded.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.RETRIGGER_AWARDED));
			
			pSprite_RetriggerNumber = new PhantomSprite();
			pSprite_RetriggerNumber.CreateFromText(string.Empty, assetMap_GPlus.pFont_GPlus5x4AltFreeSpinsFont);
			pSprite_RetriggerNumber.SetFadeLevel(0);
			pSprite_RetriggerNumber.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.RETRIGGER_NUMBER));
			pSprite_RetriggerNumber.SetDrawWithinWidth(pRects_GPlusFiveByFourCoords[(int)semGPlusFiveByFourCoordinates.COORD_BONUS].w);
			
			// override base Res_GPlus sprite positions
			pSprite_ClickToContinue.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.CLICK_TO_CONTINUE));
			pSprite_Retrigger.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.RETRIGGER));
			pSprite_FiveOfAKindSingular.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.FIVE_OF_A_KIND_SINGULAR));
			pSprite_FiveOfAKindPlural.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.FIVE_OF_A_KIND_PLURAL));
			pSprite_FiveOfAKindNumber.SetMidPosition(assetMap_WizardSpins.cl_WizardSpins.GetNewMidPoint((int)semWizardSpinsCoordinates.FIVE_OF_A_KIND_NUMBER));
		}
		
		protected override void InitDashboard()
		{
			base.InitDashboard();
			// Dashboard elements are only added when the in-game dashboard is configured.
			if (CONFIG_UsingInGameDashboard)
			{
				pDashboard.ActivateDashElement(0, 0, assetMap_WizardSpins.pTexture_BaseDash, assetMap_WizardSpins.cl_WizardSpins.GetMidPoint((int)semWizardSpinsCoordinates.BASE_DASH));
				pDashboard.ActivateDashElement(1, 0, assetMap_WizardSpins.pTexture_FreeDash, assetMap_WizardSpins.cl_WizardSpins.GetMidPoint((int)semWizardSpinsCoordinates.FS_DASH));
			}
		}
		
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// Only the free-spin music loop is supplied; the other two samples are null.
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_WizardSpins.pSample_FSMusicLoop, null, null);
			if (bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.SetShowCelebrations(false);
			}
		}
		
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			if(!bInstaSpinsEnabled)
			{
				// Timeline: at now, the transition animation and cymbal roll start. At now+500, a
				// dummy action is queued that UpdateFSTransIn waits on. The intro loop keeps
				// playing until DoClickToStartClicked stops it.
				float fTime = PhantomUtil.PhantomGetTimeMS();;
				pSprite_Transition.QueueStartAnimation(fTime);
				pSprite_Transition.QueuePlaySound(fTime, assetMap_WizardSpins.pSample_CymRoll);
				fTime += 500;
				pSprite_DummyTimer.QueueDummyAction(fTime, 1);
                
				assetMap_WizardSpins.pSample_FSIntro.Loop();
			}
		}
		
		protected override void UpdateFSTransIn()
		{
			 if (pSprite_DummyTimer.ActionsComplete())
			 {
                 // Runs once the queued dummy action has finished, switching the reels to free
                 // spins before checking payout.
                 CalibrateFreeSpins();
				 CheckPayoutStatus();
			 }
		}
		
		protected override void DoClickToStartClicked()
		{	
			base.DoClickToStartClicked();
			
			if(!bInstaSpinsEnabled)
			{
				// Stops the intro loop started in InitFSTransIn and hands over to the free-spin
				// music.
				assetMap_WizardSpins.pSample_FSIntro.Stop();
				assetMap_WizardSpins.pSample_WindChimes.Play();
                pSlotCelebrationManager.StartFreeSpinMusic();
			}
		}
		
		protected override void InitFSTallyBonus()
		{
            // Fades in the tally panel over 250 ms and the text at once, shows the celebration
            // total for 4500 ms, then fades both out and clears the text. The free-spin music
            // fades over 1000 ms as this begins.
            if(!bInstaSpinsEnabled)
			{
        		float fTime = PhantomUtil.PhantomGetTimeMS();
                pSlotCelebrationManager.StopFreeSpinMusic(1000);
                assetMap_WizardSpins.pSample_FSOutro.Play();
        		pSprite_TallyPanel.QueueFade(fTime, 0, 1, 250);				
				pSprite_TallyText.QueueChangeText(fTime, PhantomSlotUtil.GetCreditsString(pSlotCelebrationManager.GetCurrentValue(),
        		(SlotMachineDenominations)m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
        		pSprite_TallyText.QueueFade(fTime, 0, 1, 0);
        		
        		fTime += 4500;
        		pSprite_TallyPanel.QueueFade(fTime, 1, 0, 250);
        		pSprite_TallyText.QueueChangeText(fTime, string.Empty);
        		pSprite_TallyText.QueueFade(fTime, 1, 0, 0);
			}
		}
		
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			if(!bInstaSpinsEnabled)
			{
				// Uses the same 500 ms transition timeline as InitFSTransIn, without intro music.
				float fTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_Transition.QueueStartAnimation(fTime);
				pSprite_Transition.QueuePlaySound(fTime, assetMap_WizardSpins.pSample_CymRoll);
				fTime += 500;
				pSprite_DummyTimer.QueueDummyAction(fTime, 1);
			}
		}
		
		protected override void UpdateFSTransOut()
		{
            base.UpdateFSTransOut();
			if (pSprite_DummyTimer.ActionsComplete())
			{
                // Runs after the dummy timer finishes, restoring the base-game reels.
                CalibrateNormalSpins();
				CheckPayoutStatus();
			}
		}
		
		protected override void InitAfterTransitionBonus()
		{
			base.InitAfterTransitionBonus();
			if (!bInstaSpinsEnabled)
			{
				// Queues a dummy action at now with argument 500, which UpdateAfterTransitionBonus
				// waits on before CheckPayoutStatus.
				pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 500);
			}
		}
		
		protected override void UpdateAfterTransitionBonus()
		{
			base.UpdateAfterTransitionBonus();
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}
		
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			// Bonus ID 93 is the only ID this class handles specially, both here and in
			// GetTimeToShowTriggeredForBonus.
			if (GetCurrentBonusID() == 93)
			{
				SetFreeSpinWinOffset();
			}
		}

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_WizardSpins.pSample_SlotIntro;
        }
        
        public override void RenderReelPlateLayer()
        {
        	base.RenderReelPlateLayer();
        	// The frame is drawn after the base reel plate so it sits on top of it.
        	pSprite_Reelframe.Update();
        	pSprite_Reelframe.Draw();
        }
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			// The transition is drawn last, so it covers the free-spin and retrigger popups.
			pSprite_FreeSpinsNumber.Update();
			pSprite_FreeSpinsNumber.Draw();
			pSprite_FreeSpinsAwarded.Update();
			pSprite_FreeSpinsAwarded.Draw();
			pSprite_RetriggerNumber.Update();
			pSprite_RetriggerNumber.Draw();
			pSprite_RetriggerAwarded.Update();
			pSprite_RetriggerAwarded.Draw();
			pSprite_Transition.Update();
			pSprite_Transition.Draw();
		}
		
		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			if (!bInstaSpinsEnabled)
			{
				// The hit sound is picked by how many bonus symbols have landed so far, so
				// pSamples_BonusHit needs an entry for each count that can occur.
				assetMap_WizardSpins.pSamples_BonusHit[iNumberOfBonusSymbolsLanded].Play();
			}
		}
		
		 #region Bonus Pause
		
		protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{  
			base.SetWinningLinesForBonus(pBonusInfo, iSetIDToQuery);
			// Sets the paybox colour to RGB 4, 108, 255 scaled to 0-1, fully opaque.
			pBonusInfo.line.payboxColor = new PhantomColor(4 / 255.0f, 108 / 255.0f, 255 / 255.0f, 1);
		}
		
		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			if (iBonusID == 93 && !bInstaSpinsEnabled)
			{
				int iWinningSymbol = (int)semWizardSpinsSequenceEnd.BONUS;
				// The bonus animation comes from the free-spin set during free spins and from the
				// main set otherwise.
				AnimatingTileMap pAnims = m_bDoingFreeSpins ? assetMap_WizardSpins.pAnims_Free[iWinningSymbol].Clone() : assetMap_WizardSpins.pAnims_Main[iWinningSymbol].Clone();
				float fFrameRate = pAnims.GetFrameRate();
				float fFrames = pAnims.GetEndFrame();
				// The duration is end frame times the milliseconds per frame. For example, 30
				// frames at 20 fps gives 1000 / 20 * 30 = 1500 ms.
				return 1000 / fFrameRate * fFrames;
			}
			return base.GetTimeToShowTriggeredForBonus(iBonusID);
		}
		
		protected override void ShowFreeSpinsAwardedText(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				int iNumber = m_iNumberOfFreeSpins;
				pSprite_FreeSpinsNumber.SetText(iNumber.ToString());
				// Both sprites fade in over 250 ms at fTime; FadeFreeSpinsAwardedText reverses
				// this with the same duration.
				pSprite_FreeSpinsNumber.QueueFade(fTime, 0, 1, 250);
				pSprite_FreeSpinsAwarded.QueueFade(fTime, 0, 1, 250);
			}
		}
		
		protected override void FadeFreeSpinsAwardedText(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_FreeSpinsNumber.QueueFade(fTime, 1, 0, 250);
				pSprite_FreeSpinsAwarded.QueueFade(fTime, 1, 0, 250);
			}
		}
		
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			// Timeline: the number and caption fade in over 150 ms at now, stay until now+1700,
			// then fade out over 150 ms.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
			    // The retrigger count goes through GetNumberOfFreeSpinsAwarded, which ignores the
			    // set ID.
			    int iNumber = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
				pSprite_RetriggerNumber.SetText(iNumber.ToString());
				pSprite_RetriggerNumber.QueueFade(fTime, 0, 1, 150);
				pSprite_RetriggerAwarded.QueueFade(fTime, 0, 1, 150);
				fTime += 1700;
				pSprite_RetriggerNumber.QueueFade(fTime, 1, 0, 150);
				pSprite_RetriggerAwarded.QueueFade(fTime, 1, 0, 150);
			}
		}
		
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			// The initial and retrigger counts are both looked up from the number of bonus symbols
			// landed, via GetNumberOfInitialFreeSpins.
			return mathModel.GetNumberOfInitialFreeSpins(iNumberOfBonusSymbolsLanded);
		}
		
		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			return mathModel.GetNumberOfInitialFreeSpins(iNumberOfBonusSymbolsLanded);
		}
		#endregion
		
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			pCheatWindow.ActivateFreeSpinCheat(CheatFreeSpinsReelStops());
		}
		
		private int[][][] CheatFreeSpinsReelStops()
		{
			// Builds one cheat scenario with one stop for each of 5 fixed reels. Each stop is
			// picked at random from the positions where the bonus symbol lands.
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			int[][][] cheatWindowFreeSpinsReelStops = new int[1][][];
			cheatWindowFreeSpinsReelStops[0] = new int[5][];
			
			for(int i = 0; i < 5; i++)
			{
				cheatWindowFreeSpinsReelStops[0][i] = new int[1];
				cheatWindowFreeSpinsReelStops[0][i][0] = reelSet.GetReel(i).GetRandomReelStopForDesiredLandingSymbol((int)semWizardSpinsSequenceEnd.BONUS);
			}
			return cheatWindowFreeSpinsReelStops;
		}
	}
}
