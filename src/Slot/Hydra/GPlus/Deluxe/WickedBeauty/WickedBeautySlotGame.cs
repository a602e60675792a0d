/*
 * Sets up and runs a four-row, 100-payline slot game with a main and a free spin reel set on top
 * of the GPlus Deluxe base class. The base calls these overrides. The asset map must exist before
 * the math model, and InitSymbolLists needs the asset map, the math model and the symbol ranks;
 * InitReelSets then builds both sets from the symbol arrays and the payline configuration. During
 * play it queues a hit animation on landed bonus symbols and ends those animations on bonus
 * triggers, spin resets and skill stops. It also starts extra anticipation when a cauldron-or-wild
 * line could reach five reels.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	public class WickedBeautySlotGame : HydraGPlusDeluxeSlotGame
	{
		// Asset Map
		protected WickedBeautyAssetMap assetMap_WickedBeauty;

		// Constants
		private const float paylineCycleDuration = 700.0f;
		/// <summary>
		/// Set when a landing starts anticipation for a possible five-in-a-row, cleared on every
		/// landed event, and read by GetAnticipationSound to choose the second anticipation sample.
		/// </summary>
		private bool playSuperDuperAnticipationSample = false;

		// Symbols
		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[WickedBeautySlotEnums.SYMBOL_COUNT];
		/// <summary>
		/// Both symbol arrays are indexed by symbol ID and filled in InitSymbolLists; the free spin
		/// set uses the free spin animations.
		/// </summary>
		protected HydraSymbol[] pSymbols_Free= new HydraSymbol[WickedBeautySlotEnums.SYMBOL_COUNT];


        public WickedBeautySlotGame() : 
			base() 
		{
		}

		public override string GetSlotName()
		{
			return "Wicked Beauty";
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Set after the base call so these values replace whatever the base assigned; the bet
			// count follows the payline count.
			iNumberOfRows = 4;
			m_iNumberOfPaylines = 100;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		protected override void InitializeAssetMaps()
		{
			// Super creation!
			base.InitializeAssetMaps();

			// Create and Assign
			assetMap_WickedBeauty = new WickedBeautyAssetMap(atlas);
			// Registered with the manager after creation, alongside the maps the base added.
			assetMapManager.Add(assetMap_WickedBeauty);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// The math model reads the WickedBeauty math loader, so the asset map must already be
			// created.
			mathModel = new WickedBeautyMathModel();
			mathModel.SetMathLoader(assetMap_WickedBeauty.ml_WickedBeauty);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();

			// Only symbols 0 through 7 get ranks here; symbols 8 to 12 keep whatever the base
			// left.
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_WILD] = (int)WickedBeautyRankEnums.WICKED;
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_CAULDRON] = (int)WickedBeautyRankEnums.BEAUTY;
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_OWL] = (int)WickedBeautyRankEnums.ONE;
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_CAT] = (int)WickedBeautyRankEnums.TWO;
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_BOOK] = (int)WickedBeautyRankEnums.THREE;
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_HAT] = (int)WickedBeautyRankEnums.FOUR;
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_FEATHER] = (int)WickedBeautyRankEnums.FIVE;
			iSymbolRank[WickedBeautySlotEnums.SYMBOL_ACE] = (int)WickedBeautyRankEnums.SIX;
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();

			pPaylineConfiguration = new PaylineConfiguration_100_GPlus5x4();
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			// Main
			int i = 0;
			// Every symbol is sized from the single COORDS_Symbol rect.
			PhantomRect size = assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Symbol);
			for(i = 0 ; i < WickedBeautySlotEnums.SYMBOL_COUNT ; i++)
			{
				HydraSymbol pSymbol = new HydraSymbol(i, assetMap_WickedBeauty.pAnims_Main[i], size.w, size.h);
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				// In the main set the wild and bonus keep their own animation duration; all other
				// symbols cycle at the payline duration.
				if (i != WickedBeautySlotEnums.SYMBOL_WILD && i != WickedBeautySlotEnums.SYMBOL_BONUS)
				{
					pSymbol.SetAnimationDuration(paylineCycleDuration);
				}
				pSymbol.SetSymbolRank(iSymbolRank[i]);
				pSymbols_Main[i] = pSymbol;
			}

			// Free Spin
			for(i = 0 ; i < WickedBeautySlotEnums.SYMBOL_COUNT ; i++)
			{
				HydraSymbol pSymbol = new HydraSymbol(i, assetMap_WickedBeauty.pAnims_Free[i], size.w, size.h);
				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				// In the free set only the bonus is left out, so the wild also gets the payline
				// duration; no ranks are assigned here.
				if (i != WickedBeautySlotEnums.SYMBOL_BONUS)
				{
					pSymbol.SetAnimationDuration(paylineCycleDuration);
				}
				pSymbols_Free[i] = pSymbol;
			}

			// Specific Items
			// ------------------
			// Main
			pSymbols_Main[WickedBeautySlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			// In both sets the bonus symbol is a non-wild scatter and bonus symbol, and the wild
			// gets both wild flags.
			pSymbols_Main[WickedBeautySlotEnums.SYMBOL_BONUS].SetWildBehavior(false, false);
			pSymbols_Main[WickedBeautySlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			pSymbols_Main[WickedBeautySlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols_Main[WickedBeautySlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
			// Free
			pSymbols_Free[WickedBeautySlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols_Free[WickedBeautySlotEnums.SYMBOL_BONUS].SetWildBehavior(false, false);
			pSymbols_Free[WickedBeautySlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			pSymbols_Free[WickedBeautySlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols_Free[WickedBeautySlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Reel set IDs follow GameReelSetTypes, and each set takes the reel probabilities the
			// math model holds for that ID.
			InitReelSet((int)GameReelSetTypes.MAIN, 
						m_iBetPerLine, 
						pSymbols_Main, 
						pPaylineConfiguration.GetPaylineShapes(), 
						pPaylineConfiguration.GetPaylineColors(), 
						(mathModel as HydraGPlusMathClass).GetReelProbsForSet((int)GameReelSetTypes.MAIN));

			InitReelSet((int)GameReelSetTypes.FREE_SPIN, 
						m_iBetPerLine, 
						pSymbols_Free, 
						pPaylineConfiguration.GetPaylineShapes(), 
						pPaylineConfiguration.GetPaylineColors(), 
						(mathModel as HydraGPlusMathClass).GetReelProbsForSet((int)GameReelSetTypes.FREE_SPIN));
			
			pListReelSets[(int)GameReelSetTypes.MAIN].SetUseConstantPaylineCycleRate(false);
			pListReelSets[(int)GameReelSetTypes.FREE_SPIN].SetUseConstantPaylineCycleRate(false);
		}

		public override float GetPaylineCycleInterval()
		{
			// Each call also pushes paylineCycleDuration to the base as its cycle rate.
			SetBasePaylineCycleRate(paylineCycleDuration);
			
			return paylineCycleDuration;
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			// Our Specific Reel Options
			int i = 0;
			// Runs after the base has built the set, so these settings are applied on top of it
			// for every reel.
			HydraReelSet reelSet = (HydraReelSet)pListReelSets[iSetID];
			for(i = 0 ; i < reelSet.GetNumberOfReels() ; i++)
			{
				HydraSlotReel reel = reelSet.GetReel(i);
				reel.SetAlwaysAdjustReelWhenStopping(true);
				reel.SetDoesReelWindUpBeforeSpinning(false);
				reel.SetStandardNorvaTixSpeed(0.00257f);
			}

			// Called once per reel set initialized, with the same value each time.
			SetFirstNorvaTixDuration(400);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// Main game and free spins share one reel plate texture.
			reelPlateDrawable = assetMap_WickedBeauty.pTexture_Reelplate;
			freeSpinReelPlateDrawable = assetMap_WickedBeauty.pTexture_Reelplate;
		}

		public override void InitPostAssetVariables()
		{
			// After the base setup, celebrations are shown only when insta-spins are off.
			base.InitPostAssetVariables();

			// Phantom Vars
			(pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).SetShowCelebrations(!bInstaSpinsEnabled);
		}

		// Sets the Paycharts
		public override void InitPaycharts()
		{
			base.InitPaycharts();

			// Add Payout Screens
			for(int i = 0 ; i < assetMap_WickedBeauty.pTextures_HelpScreen.Length ; i++)
			{
				// One paychart page is added per help texture, in array order.
				m_pPaychartObject.AddPaychartPage(assetMap_WickedBeauty.pTextures_HelpScreen[i]);
			}
		}

		/// <summary>
		/// Override to specify fake outcome reel hits
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			int i, j;
			// Two cheat entries, each holding one stop per reel; only entry 0 is filled below, so
			// entry 1 keeps zero stops, and reels 0 to 4 must exist for the assignments.
			int[][][] cheats = new int[2][][];
			for (i = 0; i < 2; i++)
			{
				cheats[i] = new int[iNumberOfReels][];
				for (j = 0; j < iNumberOfReels; j++)
					cheats[i][j] = new int[1];
			}

			// Entry 0 puts reels 1 and 3 on their bonus stops and the other reels on stop 0, as
			// WDReelStrips lists them.
			cheats[0][0][0] = (int)WDReelStrips.NONE_REEL0;
			cheats[0][1][0] = (int)WDReelStrips.BONUS_REEL1;
			cheats[0][2][0] = (int)WDReelStrips.NONE_REEL2;
			cheats[0][3][0] = (int)WDReelStrips.BONUS_START_REEL3;
			cheats[0][4][0] = (int)WDReelStrips.NONE_REEL4;

			pCheatWindow.ActivateFreeSpinCheat(cheats);
		}

		public override void InitCelebrations()
		{
			// Only the main free spin music is given; the other two samples are null.
			base.InitCelebrations();

			// Freespin Music
			(pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).InitFreeSpinSamples(assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC, null, null);
		}

		/// <summary>
		/// The intro music is faded in on the click-to-continue dummy sprite at fTime, and
		/// StopFSIntroLoop fades the same sample out.
		/// </summary>
		protected override void PlayFSIntroLoop(float fTime)
		{
			// Play the music!
			pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 
															150, 
															assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_INTRO,
															true, 
															100);
		}

		protected override void StopFSIntroLoop(float fTime)
		{
			pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime, 
														   150,
														   assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_INTRO,
														   false);
		}

		/// <summary>
		/// The end sample is played once at fTime and stopped through StopFSOutroLoop with the same
		/// sample.
		/// </summary>
		protected override void PlayFSOutroLoop(float fTime)
		{
			PhantomSample currentSample = assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_END; 

			pSprite_ClickToContinueDummy.QueuePlaySound(fTime, currentSample, false);
		}
		
		protected override void StopFSOutroLoop(float fTime)
		{
			PhantomSample currentSample = assetMap_WickedBeauty.pSample_WICKED_BEAUTY_MUSIC_END; 
			
			pSprite_ClickToContinueDummy.QueueStopSound(fTime, currentSample, false);
		}

		// Rect per Reel
		protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			// Reels 0 to 4 map to COORDS_Reel1 to COORDS_Reel5 for either set; any other reel
			// index falls back to the base rect.
			switch(iReelID)
			{
			case 0:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel1);
			case 1:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel2);
			case 2:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel3);
			case 3:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel4);
			case 4:
				return assetMap_WickedBeauty.cl_WickedBeauty.GetRect((int)WickedBeautySlotEnums.COORDS_Reel5);
			}
			
			return base.GetRectForReel(iSetID, iReelID);
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			// Free spins set the win offset and end landing animations before checking the event;
			// a retrigger only broadcasts.
			int iBonusID = GetCurrentBonusID();
			
			switch (iBonusID)
			{
			    case (int)GameBonuses.FREE_SPINS:
				{
					SetFreeSpinWinOffset();
					StopBonusLandingAnimations();
					
					// Always counts bonus symbols on set 0, the main set, and broadcasts special
					// event 1 with count 1 for five or more.
					if (GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(0) >= 5)
					{
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1)); // achId, iCount
				        UnityEngine.Debug.Log("Achievement Broadcast: #25 Hit the 20 Free Spins Bonus Round, ID = 1, Incr. = 1");
					}
				    break;
				}
			    case (int)GameBonuses.FREE_SPINS_RETRIGGER:
				{
					// Each retrigger broadcasts special event 0 with count 1.
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1)); // achId, iCount
				    UnityEngine.Debug.Log("Achievement Broadcast: #24 Retrigger the Bonus Round 5 Times  ID = 0, Incr. = 1");
				    break;
				}
			}
		}

		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);
            
			// With insta-spins the base landing handling still runs but no hit animation is
			// queued.
			if (!bInstaSpinsEnabled)
			{
				// Reels
				HydraReelSet reels = pListReelSets[iSetID];
				
				// The hit animation starts 350 ms after landing and uses the main set's bonus
				// animation for either set.
				float actionStartTime = PhantomUtil.PhantomGetTimeMS() + 350; // 350MS Delay for ReelLand Symbol
				
				// Targets the row the reel set reports for the bonus symbol on this reel.
				int row = reels.GetSymbolRowOnReel(iReelID, WickedBeautySlotEnums.SYMBOL_BONUS);
				HydraSymbol pSymbol = reels.GetHydraSymbolImage(iReelID, row);
				pSymbol.AddHydraActionToQueue(new HydraSymbolActionHitAnimation(actionStartTime, 1500, assetMap_WickedBeauty.pAnims_Main[WickedBeautySlotEnums.SYMBOL_BONUS]));
			}
		}

		/// <summary>
		/// Ends every queued action on each reel of the set GetAppropriateReelSet picks, for rows 0
		/// through the visible row count.
		/// </summary>
		private void StopBonusLandingAnimations()
		{
			// Loop & Cancel RenderActions
			int i, j;
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
			for(i = 0 ; i < pReelSet.GetNumberOfReels() ; i++)
			{
				for(j = 0 ; j <= pReelSet.GetNumberOfVisibleRowsForReel(i) ; j++)
				{
					HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(i, j);
					pSymbol.EndAllActions();
				}
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			// Runs on every spin reset so landing animations do not carry into the next spin.
			StopBonusLandingAnimations(); // Extra Call

			
		}

		protected override void DoClickToStartMouseButtonUp()
		{
			base.DoClickToStartMouseButtonUp();
			// Plays the intro cymbal sample right after the base handles the click.
			assetMap_WickedBeauty.pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL.Play();
		}

		// Free Spin Related
		// ------------------
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			// Both branches pass the bonus count on the given set to GetNumberOfInitialFreeSpins,
			// so a retrigger uses the same table as a first trigger.
			int iTotalNumberOfBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
			
			if (m_bDoingFreeSpins) 
			{
				return mathModel.GetNumberOfInitialFreeSpins(iTotalNumberOfBonusSymbols);
			}
			else
			{
				return mathModel.GetNumberOfInitialFreeSpins(iTotalNumberOfBonusSymbols);
			}	
		}

		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			// Retriggers count bonus symbols on whichever set GetAppropriateReelSet returns.
			return GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
		}

		/// <summary>
		/// Left empty so no five-of-a-kind bonus is queued.
		/// </summary>
		protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}

		/// <summary>
		/// True when some payline has a cauldron or wild on every reel from 0 through iReelID; the
		/// first non-matching reel ends the check for that line.
		/// </summary>
		private bool IsFiveInARowPossible(int iSetID, int iReelID)
		{
			HydraSymbol symbol;
			HydraReelSet currentReels = pListReelSets[iSetID];
			int length = pPaylineConfiguration.GetPaylineShapes().Length;
			bool returnVal = false;
			
			for (int i = 0; i < length; i++)
			{
				int iCount = 0;
				for (int j = 0; j <= iReelID; j++)
				{
					int k = pPaylineConfiguration.GetPaylineShapes()[i][j];
					symbol = currentReels.GetHydraSymbolImage(j, k);
					if (symbol.GetIndex() == WickedBeautySlotEnums.SYMBOL_CAULDRON ||
					    symbol.GetIndex() == WickedBeautySlotEnums.SYMBOL_WILD)
					{
						iCount += 1;
					}
					else
					{
						break;
					}
				}
				// Example: with iReelID 2 the count must reach 3, so reels 0, 1 and 2 all match on
				// one line.
				if (iCount == iReelID + 1)
				{
					return true;
				}
			}
			return returnVal;
		}

		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			// A running anticipation is stopped at this reel's landing before anything else.
			if (m_bDoingAnticipation)
			{
				StopReelAnticipation(iSetID, iReelID);
				m_bDoingAnticipation = false;
			}

			// Cleared before the base call so the special sample applies only to anticipation
			// started below.
			playSuperDuperAnticipationSample = false;
			base.HandleReelLandedEvent(iSetID, iReelID);

			if (m_bDoingSkillStop)
			{
				// A skill stop ends any landing animations at once.
				StopBonusLandingAnimations();
			}

			// With five reels only landings of reels 2 and 3 qualify, starting anticipation on
			// reel 3 or 4; insta-spins, a skill stop or anticipation still running block it.
			if (!bInstaSpinsEnabled && !m_bDoingSkillStop && !m_bDoingAnticipation && iReelID > 1 && iReelID < iNumberOfReels - 1)
			{
				if (IsFiveInARowPossible(iSetID, iReelID))
				{
					playSuperDuperAnticipationSample = true;
					DoReelAnticipation(iSetID, iReelID + 1);
				}
			}
		}

		protected override PhantomSample GetAnticipationSound()
		{
			if(playSuperDuperAnticipationSample)
			{
				return assetMap_GPlusDeluxe.pSample_AnticipationTwo;
			}
			return base.GetAnticipationSound();
		}
	}
}
