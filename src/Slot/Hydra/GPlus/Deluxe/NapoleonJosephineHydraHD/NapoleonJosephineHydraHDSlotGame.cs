using System;
using System.Collections;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// Class responsible for loading the assets and setting up all the variables needed for the NapoleonJosephineHydraHD game.
	/// </summary>
	public class NapoleonJosephineHydraHDSlotGame : HydraGPlusDeluxeHDSlotGame
	{
		private NapoleonJosephineHydraMediaController	pMediaController_NJ;
		private NapoleonJosephineHydraHDAssetMap		pAssetMap_NJ;

    	// Bonus Things
    	private PhantomSprite 							pSprite_BonusTimer;											///<This variable holds the bonus timer, which is used internally for all text and sounds as well as bonus behaviors.

		// Symbols
		private HydraSymbol[]							pSymbols_Main;
		private HydraSymbol[]							pSymbols_Free;

		// Constants
    	public float 	fBig		= 380;
    	public float 	fSuper 		= 371.5f;
    	public float 	fMega 		= 448;

		#region Wilds

		// Arrays for Wilds, used for the wild overlay
		/// <summary>
		/// A list holding all the wild symbols that need sizzle overlays.
		/// </summary>
		private PhantomArrayList<HydraSymbol>			pList_WildsThatNeedOverlays;
		/// <summary>
		/// A list holding the reel of each wild symbol that needs a sizzle overlay.
		/// </summary>
		private PhantomArrayList<int>					pList_ReelsThatNeedWildOverlays;

		/// <summary>
		/// A list holding the row of each wild symbol that needs a sizzle overlay.
		/// </summary>
		private PhantomArrayList<int>					pList_RowsThatNeedWildOverlays;

		#endregion
		
		// Array used during the hit checking
		private bool[][] 								napoleonsOnReelSet;

		#region Cheating

		private int 									iCheatToggleSetBonusSpinsActive = 0;		///<This variable holds the identification number of the cheat button that toggles the bonus spin cheats.
		private bool 									bCheatToggleSetBonusSpinsActive = false;

		private HydraPhantomButtonPalette				pPalette_BonusSpinsActive;
		private HydraPhantomButton[]					pButton_BonusSpins;
		private PhantomRect[]							pRect_BonusSpinsCheatText;
		#endregion
		
		public NapoleonJosephineHydraHDSlotGame() : base() {}
		public override string GetSlotName() { return "NapoleonJosephineHydraHD"; }

		#region Initialization

		/// <summary>
		/// This function sets all static data belonging to the base game slot.
		/// </summary>
		public override void InitPreAssetVariables() 
		{
	        base.InitPreAssetVariables();
			
			#region Graphics Mode

			HydraReelSlotGame.CONFIG_GraphicsMode			= 2;		// Slots that are more processor intensive should set this to LOW (done on a per-game basis)

			#endregion
			
			#region Translation Settings

			SetTransitionMinScaleYPosition(618.56f, 1152f);
			SetTransitionTallyYOffset(56f, 1152f);
			
			#endregion
			
			#region Symbol Count Settings
			
			m_iNumberOfPaylines				= 50;
	        m_iPaylinesBetCount				= m_iNumberOfPaylines;
	        iNumberOfRows					= 4;
			
			#endregion
			
			#region Create and Init Lists

			pSprite_BonusTimer				= new PhantomSprite();

			pList_WildsThatNeedOverlays		= new PhantomArrayList<HydraSymbol>();
			pList_ReelsThatNeedWildOverlays = new PhantomArrayList<int>();
			pList_RowsThatNeedWildOverlays	= new PhantomArrayList<int>();

			#endregion
		}

		public override void InitButtons()
		{
			base.InitButtons();

			pPalette_BonusSpinsActive				= new HydraPhantomButtonPalette();
			pButton_BonusSpins						= new HydraPhantomButton[iNumberOfReels];
			pRect_BonusSpinsCheatText				= new PhantomRect[iNumberOfReels];
			for(int i = 0; i < pButton_BonusSpins.Length; ++i)
			{
				pRect_BonusSpinsCheatText[i]		= GetRectForReel(0,i);
				// Places the cheat label just above the reel by one strip of height 0.041666668.
				pRect_BonusSpinsCheatText[i].y		-= 0.043402776f;
				pRect_BonusSpinsCheatText[i].h		= 0.041666668f;
				pButton_BonusSpins[i]				= new HydraPhantomButton(pRect_BonusSpinsCheatText[i], pRect_BonusSpinsCheatText[i].Center(), null, null, null, null);
				pButton_BonusSpins[i].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(Cheat_HandleBonusSpin);
				// The event ID is the reel index, which Cheat_HandleBonusSpin passes to the math
				// model.
				pButton_BonusSpins[i].SetEventID(i);
				pPalette_BonusSpinsActive.AddButton(pButton_BonusSpins[i], false);
			}
			// The per-reel bonus spin buttons stay hidden until the Activate Bonus Spins cheat is
			// toggled on.
			pPalette_BonusSpinsActive.SetActive(false);
		}
		
		#region Cheating Objects
		
		/// <summary>
		/// This function inits all cheats
		/// </summary>
		protected override void InitCheatWindow()
		{
			// Call the base game cheats first (GameController will call various other get functions to fill out the base cheats)
			base.InitCheatWindow();
	        // Two sets of five reels, one stop each; set 0 and set 1 are the triggering stops
	        // passed to the free spin cheat.
	        int[][][] cheatReels					= HydraUtil.CreateActiveReelStops(2, 5);			// create a dummy array to be changed below.
			
			cheatReels[0][0][0]						= 1;
			cheatReels[0][1][0]						= 9;
			cheatReels[0][2][0]						= 7;
			cheatReels[0][3][0]						= 28;
			cheatReels[0][4][0]						= 6;
			
			cheatReels[1][0][0]						= 8;
			cheatReels[1][1][0]						= 16;
			cheatReels[1][2][0]						= 4;
			cheatReels[1][3][0]						= 42;
			cheatReels[1][4][0]						= 12;
			
			// Init the free spins cheat, passing the triggering reelstop sets
			pCheatWindow.ActivateFreeSpinCheat(cheatReels);

			// Init custom cheat buttons
			pCheatWindow.AddCustomCheat("Kill Free Spins", 				new HydraPhantomButton.HandleButtonEvent(Cheat_KillFreeSpins), 		true);
			pCheatWindow.AddCustomCheat("Napoleon Full Reels", 			new HydraPhantomButton.HandleButtonEvent(CheatNapoleonsFromLeft), 	true);
			pCheatWindow.AddCustomCheat("Activate Bonus Spins", 		new HydraPhantomButton.HandleButtonEvent(Cheat_ActivateBonusSpins), false);
			// Must be read right after AddCustomCheat so the index refers to the Activate Bonus
			// Spins button.
			iCheatToggleSetBonusSpinsActive	= pCheatWindow.GetLastCustomButtonIndex();
        	pCheatWindow.SetCheatTextColor(iCheatToggleSetBonusSpinsActive,bCheatToggleSetBonusSpinsActive);
		}
		
		private void Cheat_HandleBonusSpin(ButtonEvent e)
		{
			(mathModel as NapoleonJosephineHydraHDMathModel).Cheat_IncrementBonusSpins(e.eventID);
			pMediaController_NJ.SetBonusSpinCheatText(e.eventID,(mathModel as NapoleonJosephineHydraHDMathModel).GetCheatedAdditionalSpins(e.eventID));
		}
		private void Cheat_ActivateBonusSpins(ButtonEvent e)
		{
			bCheatToggleSetBonusSpinsActive	= !bCheatToggleSetBonusSpinsActive;

			SetBonusSpinCheats();
		}
		
		private void SetBonusSpinCheats()
		{
			(mathModel as NapoleonJosephineHydraHDMathModel).SetIsCheating(bCheatToggleSetBonusSpinsActive);
			pPalette_BonusSpinsActive.SetActive(bCheatToggleSetBonusSpinsActive);
        	pCheatWindow.SetCheatTextColor(iCheatToggleSetBonusSpinsActive,bCheatToggleSetBonusSpinsActive);

			for(int i = 0; i < iNumberOfReels; ++i)
			{
				// When the cheat is off every reel label is set to empty, clearing the text.
				string	strText	= "";
				if (bCheatToggleSetBonusSpinsActive)
				{
					strText	= (mathModel as NapoleonJosephineHydraHDMathModel).GetCheatedAdditionalSpins(i);
				}
				pMediaController_NJ.SetBonusSpinCheatText(i,strText);
			}
		}
		
		public override void HandleToggleCheating(SlotEvent e)
		{
			base.HandleToggleCheating(e);
			
			// Turning cheating on or off always resets the bonus spin cheat to off.
			bCheatToggleSetBonusSpinsActive	= false;
			SetBonusSpinCheats();
		}
		
		private void Cheat_KillFreeSpins(ButtonEvent e)
		{
			// While reels spin, zero ends free spins after this spin; when idle one spin is left
			// so the next spin is the last.
			if (AreAnyReelsSpinning())
			{
				SetNumberOfFreeSpins(0);
			}
			else
			{
				SetNumberOfFreeSpins(1);
			}
		}
		
		public override void HandleCheatInput()
		{
			base.HandleCheatInput();
			// Palette input is ignored unless cheating is enabled.
			if (!PhantomGame.CONFIG_IsCheatingEnabled)	{ return; }
			
			pPalette_BonusSpinsActive.Update();
		}
		
		private void CheatNapoleonsFromLeft(ButtonEvent e)
        {
			int[][] cheatMapping	= new int[5][];
			
				cheatMapping[0] = new int[1];
				cheatMapping[1] = new int[1];
				cheatMapping[2] = new int[1];
				cheatMapping[3] = new int[1];
				cheatMapping[4] = new int[1];
			
			HydraReelSet bobby		= pListReelSets.At(GetAppropriateReelSet());

			// Symbol 1 is requested on every reel so the cheat lands Napoleons across all five
			// reels.
			cheatMapping[0][0]		= bobby.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(1);
			cheatMapping[1][0]		= bobby.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(1);
			cheatMapping[2][0]		= bobby.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(1);
			cheatMapping[3][0]		= bobby.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(1);
			cheatMapping[4][0]		= bobby.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(1);

			for (int i = 0 ; i < bobby.GetNumberOfReels() ; ++i)
			{
				// Stop the reel
				bobby.GetReel(i).SetReelPosition(cheatMapping[i][0]);
			}
			
			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(cheatMapping);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }
		
		#endregion

		/// <summary>
		/// Init all of the asset map managers.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			
			pAssetMap_NJ					= new NapoleonJosephineHydraHDAssetMap(atlas);
			assetMapManager.Add(pAssetMap_NJ);
			m_iNumberOfPaycharts			= 5;
		}

		/// <summary>
		/// This function inits all of the celebration objects that live in this game.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pMediaController_NJ.SetupCelebrations(pSlotCelebrationManager);
		}

        /// <summary>
        /// This function allocates all media controllers used in this game.
        /// </summary>
        protected override void CreateMediaControllers()
        {
            base.CreateMediaControllers();
            pMediaController_NJ				= new NapoleonJosephineHydraHDMediaController();
			pMediaController_NJ.NJAssetMap	= pAssetMap_NJ;
			pMediaController_NJ.GPlusDeluxeControlSprite	= pControlSprite_ReelScaling;
			pMediaController_NJ.AttachHydraBaseAssetMap(assetMap_HydraBase);
            pList_MediaControllers.Add(pMediaController_NJ);
        }

		/// <summary>
		/// This function sets up all the coords for the main game screen.
		/// </summary>
		protected override void InitBaseGameCoords()
		{
			// Setup the HydraBase
			base.InitBaseGameCoords();
			
			int widescreenIndex				= 0;
			// Only the first base coord is replaced with this game's rect.
			pList_HydraBaseCoords.ReplaceAt(0, pAssetMap_NJ.pCoords.GetRect(widescreenIndex));
		}

		#region Initialize Math

		/// <summary>
		/// This allocates the math stuff (math model, loader, etc)
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();
			// The loader is set in InitCoords, which must run before this.
			MathLoader	pLoader				= pMediaController_NJ.MathLoader;
			
			mathModel						= new NapoleonJosephineHydraHDMathModel();
			mathModel.SetMathLoader(pLoader);
			
			mathModel.InitMathVars();
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			// The payline config must exist before InitReelSets reads its shapes and colors.
			pPaylineConfigData	= new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("NapoleonJosphinePaylineConfiguration_50_Lines"));
		}

		#endregion
		
		#region Init Symbols and Reel Sets

		/// <summary>
		/// This function inits the ranks of symbols... lower is an unpaying symbol, higher being a higher paying symbol.
		/// </summary>
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();
			iSymbolRank[1]						= 0;
			iSymbolRank[2]						= 1;
			iSymbolRank[3]						= 2;
			iSymbolRank[4]						= 3;
			iSymbolRank[5]						= 4;
			iSymbolRank[6]						= 5;
			iSymbolRank[7]						= 6;
			iSymbolRank[8]						= 7;
		}

		/// <summary>
		/// This function init all of the arrays.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			pSymbols_Main				= new HydraSymbol[17];
	        pSymbols_Free				= new HydraSymbol[17];
	        HydraSymbol symbol;
			HydraSymbolCompositionInfo	pInfo;
			
			// Both arrays are filled in one pass so the main and free symbols share index, rank
			// and pays.
			for(int i = 0; i < 17; ++i )
	        {
				// Main Game Symbol
				pInfo					= pMediaController_NJ.GetCompositionInfoForBaseGameSymbol(i);
	            // Indices 0 to 11 are plain symbols; 12 to 16 are decorated symbols with text.
	            if (i <= 11)
	            {
					// Create a symbol
					symbol				= new HydraSymbol(i, pInfo.SymbolAnim, width: pInfo.Width, height: pInfo.Height);
				}
				else
				{
					// Create a symbol
					symbol				= new DecoratedHydraSymbol(pInfo.DecoratingFont, pInfo.DecoratedFontOffset, null, new PhantomRect(), i, pInfo.SymbolAnim, width: pInfo.Width, height: pInfo.Height);
					(symbol as DecoratedHydraSymbol).SetText(pInfo.DecoratingText);
				}
				// Index 0 is the wild; indices below 11 are flagged as substitutable.
				symbol.SetWildBehavior(i == 0, i < 11);
				symbol.SetIsBonusSymbol(IsBonusSymbol(i));
				// Only index 1 and indices 11 and above render pay behavior; this same flag is
				// reused for the free spin symbol.
				bool	pays			= (i == 1 || !(i < 11));
				symbol.SetRenderBehavior(pays, pays);
				// The pay table is read once and shared by the main and free spin symbols with the
				// same index.
				int[] pays_list			= mathModel.GetHydraSymbolPays(i);
				symbol.SetSymbolPay(pays_list);
	            symbol.SetSymbolRank(iSymbolRank [i]);
                pSymbols_Main[i]				= symbol;
		
				// Free Spins Symbol
				pInfo					= pMediaController_NJ.GetCompositionInfoForFreeSpinSymbol(i);
	            if (i <= 11)
	            {
					// Create a symbol
					symbol				= new HydraSymbol(i, pInfo.SymbolAnim, width: pInfo.Width, height: pInfo.Height);
				}
				else
				{
					// Create a symbol
					symbol				= new DecoratedHydraSymbol(pInfo.DecoratingFont, pInfo.DecoratedFontOffset, null, new PhantomRect(), i, pInfo.SymbolAnim, width: pInfo.Width, height: pInfo.Height);
					(symbol as DecoratedHydraSymbol).SetText(pInfo.DecoratingText);
				}
				symbol.SetWildBehavior(i == 0, i < 11);
				symbol.SetIsBonusSymbol(IsBonusSymbol(i));
				symbol.SetRenderBehavior(pays, pays);
				symbol.SetSymbolPay(pays_list);
	            symbol.SetSymbolRank(iSymbolRank [i]);
	            pSymbols_Free[i]				= symbol;
			}
		}

		/// <summary>
		/// This function sets the Reel Rects
		/// </summary>
		protected override void InitCoords()
		{
			base.InitCoords();
			
			PhantomRect[] reelRects				= new PhantomRect[iNumberOfReels];
	        for (int i = 0; i < iNumberOfReels; ++i)
	        {
				reelRects[i]					= pGPDMediaController.GetRectForReel(i);
			}
			pMediaController_NJ.ReelRects		= reelRects;
			pMediaController_NJ.MathLoader		= pAssetMap_NJ.mathLoader_NapoleonJosephineHydraHD;
			pMediaController_NJ.InitializeCheatButtonSprites();
		}
		
		/// <summary>
		/// This function sets the reel plate drawable
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable				= pMediaController_NJ.ReelplateTexture;
		}
		#endregion

		/// <summary>
		/// This function init the reel sets
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as HydraPhantomMathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as HydraPhantomMathModel).GetReelProbsForSet(1));
		}

		/// <summary>
		/// This function is responsible for creating the reel sets and adding them to the pListReelSets
		/// </summary>
		/// <param name="iSetID">integer id of the set</param>
		/// <param name="betPerLine">the denomination</param>
		/// <param name="symbols">the symbols that live in the reel set</param>
		/// <param name="paylines">the paylines</param>
		/// <param name="paylineColors">the colors of the paylines; usually determined by the paytable colors</param>
		/// <param name="reelProbs">the reel probabilities</param>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
	        HydraReelSet reelSet 			= null;
			float lineThickness				= 9f;
			
			// Both reel sets are built with the same coord index map.
			int[]	reelIDToCoordIndexMap	= new int[]{1};
			reelSet							= new NapoleonJosephineReelSet(reelIDToCoordIndexMap);

			// attach delegates
			reelSet .AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(GetHandlerFunctionForReelSet(iSetID)));

			//attach multiplier crap
			reelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
			// set basic info
			reelSet.SetReelSetID(iSetID);
			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);
			reelSet.SetBetPerLine(betPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			reelSet.SetMessageFont(assetMap_GPlus.pFont_MessageFont);

			// Add the payline renderer
			reelSet.AttachPaylineRenderer(GetPaylineRenderer());
			
			// Add reels
			for(int i = 0; i < iNumberOfReels; ++i)
			{
				PhantomRect pReelRect			= GetRectForReel(iSetID, i);
				// Small vertical nudge applied to every reel rect; it is in the same normalized
				// units as the cheat text offsets.
				pReelRect.y						+= 0.0017361111f;
				HydraSlotReel reel				= new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, pReelRect, true);
				reel.SetMinimumScalePosition(GetRectForAllReels(iSetID).Center());
				reelSet.Add(reel);
			}

			// Attach the render transform for symbols
			reelSet.SetRenderTransformForSymbols(rt_ControlSprite);
			
			// Set up the paylines of the reelset
			HydraPaylineRenderer paylineRenderer = GetPaylineRenderer();
			paylineRenderer.SetPaylineThickness(lineThickness);
			paylineRenderer.SetHighlighterThickness(lineThickness);
			reelSet.AttachPaylineRenderer(paylineRenderer);


			// Set 1 is the free spin set: it starts hidden and inactive and does not broadcast
			// line info until free spins swap to it.
			if (iSetID == 1)
			{
				reelSet.SetIsActive(false);
				reelSet.SetIsVisible(false);
				reelSet.SetDoBroadcastLineInfo(false);
			}
			else
			{
				reelSet.SetIsActive(true);
				reelSet.SetIsVisible(true);
				reelSet.SetDoBroadcastLineInfo(true);
			}
			
			// Init
			reelSet.Init();
			
			pListReelSets.Add(reelSet);
		}

		/// <summary>
		/// This function allocates the paycharts
		/// </summary>
		public override void InitPaycharts()
		{
			m_pPaychartObject 	= pMediaController_NJ.CreatePaychart(m_iNumberOfPaycharts, pGPDMediaController.ReelFrameTexture, pGPDMediaController.ReelFrameRect);
		}

		/// <summary>
		/// This function determines the rect for the reel
		/// </summary>
		/// <param name="iSetID">the set id it is being created for</param>
		/// <param name="iReelID">the reel id it is being created for</param>
		/// <returns></returns>
		protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			// Reel order on screen comes from this table; an ID outside 0 to 4 falls back to coord
			// 0.
			int coordID	= 0;
			switch(iReelID)
			{
				case 0:
				coordID	= 7;
				break;
				
				case 1:
				coordID	= 8;
				break;	
	
				case 2:
				coordID	= 5;
				break;	
	
				case 3:
				coordID	= 6;
				break;	
	
				case 4:
				coordID	= 9;
				break;
			}
			return pGPDMediaController.GetCoordRect(coordID);
		}

		#endregion

		#region Game Flow
        
        /// <summary>
        /// Resets variables that need to be reset every spin.
        /// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// clear fours in a row
			pMediaController_NJ.ClearExpandingNapoleons();
			pMediaController_NJ.FadeOutJosephineHitAnimations();
			pMediaController_NJ.FadeTriggerAnimation();
			
			// Also empties the wild lists so overlays are not reattached to symbols from an
			// earlier spin.
			RemoveWildOverlaysFromSymbols();
			
			pGPDMediaController.ResetAnticipationSoundToDefault();
		}
		
		/// <summary>
		/// This removes all overlays from the symbols and clears out the list that keeps track of symbols.
		/// </summary>
		private void RemoveWildOverlaysFromSymbols()
		{
			pMediaController_NJ.ClearWildAnimsFromSymbols();
			pList_ReelsThatNeedWildOverlays.Clear();
			pList_RowsThatNeedWildOverlays.Clear();
			pList_WildsThatNeedOverlays.Clear();
		}

        /// <summary>
        /// Called when a reel lands.  All identification information is sent in from the callback.
        /// </summary>
        /// <param name="iSetID">The set id of the reelset that the callback is coming from.</param>
        /// <param name="iReelID">The reel id of the reel that the callback is coming from.</param>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
	        // Cleared before the base call so the checks below can start a fresh anticipation on
	        // each landing.
	        m_bDoingAnticipation				= false;
			pGPDMediaController.StopAllAnticipations();
			
			base.HandleReelLandedEvent(iSetID, iReelID);
			// Anticipation sounds for a forming Napoleon line
			if (iReelID > 1 && iReelID < 4 && IsNapoleonPaylineFormingForwards(iReelID + 1) && !m_bDoingAnticipation)
			{
				pGPDMediaController.AnticipationSound	= assetMap_GPlusDeluxeSounds.pSample_AnticipationTwo;
				DoReelAnticipation(iSetID, iReelID + 1);
			}
			
			// The reversed check runs only after reel 3, looking ahead to reel 4.
			if (iReelID == 3 && IsNapoleonPaylineFormingReversed(iReelID + 1) && !m_bDoingAnticipation)
			{				
				pGPDMediaController.AnticipationSound	= assetMap_GPlusDeluxeSounds.pSample_AnticipationTwo;
				DoReelAnticipation(iSetID, iReelID + 1);
			}
			
			// Wilds are only collected here; overlays are attached after the spin in
			// PostSpinCleanup.
			PutAnimationsOnWildSymbols(iSetID, iReelID);
		}
		
		/// <summary>
		/// This function determines if there are any wilds on the current reel, and adds them to needing a wild overlay anim.
		/// </summary>
		/// <param name="_iSetId">CurrentReelSet</param>
		/// <param name="_iReelId">The current Reel</param>
		private void PutAnimationsOnWildSymbols(int _iSetId, int _iReelId)
		{
			// Look for wilds... then add to our list
			HydraReelSet pSet				= pListReelSets.At(_iSetId);
			int nRows						= -1;
			
			nRows							= pSet.GetNumberOfVisibleRowsForReel(_iReelId);
			// Check for wild on this reel
			HydraSymbol pSymbol				= null;
			// Visible rows are 1-based, matching the row indices used by the reel set.
			for (int i = 1; i <= nRows; ++i)
			{
				pSymbol						= pSet.GetHydraSymbolImage(_iReelId, i);
				if (pSymbol.SymbolIsWild())
				{
					AddWildToAffixOverlayTo(pSymbol, _iReelId, i);
				}
			}
		}
		
		/// <summary>
		/// This function adds a symbol to the lists of symbols needing an anim overlay.
		/// </summary>
		/// <param name="_pSymbol">The symbol.</param>
		/// <param name="_iReelId">	Reel Id number</param>
		/// <param name="_iRow">Row Id number</param>
		private void AddWildToAffixOverlayTo(HydraSymbol _pSymbol, int _iReelId, int _iRow)
		{
			// The three lists are kept parallel: the same index in each refers to the same wild.
			pList_ReelsThatNeedWildOverlays.Add(_iReelId);
			pList_RowsThatNeedWildOverlays.Add(_iRow);
			pList_WildsThatNeedOverlays.Add(_pSymbol);
		}

		/// <summary>
		/// This function plays the hit animations for the bonus symbols that landed on the reel.
		/// </summary>
		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);
			HydraReelSet pSet				= pListReelSets.At(iSetID);
	
			float hitTime		= PhantomUtil.PhantomGetTimeMS() + 350;
	
			// All bonus symbols on the reel share one hit start time 350 ms from now.
			for (int i = 1; i <= pSet.GetNumberOfVisibleRowsForReel(iReelID); ++i)
			{
				HydraSymbol symbol			= pSet.GetHydraSymbolImage(iReelID,i);
				
				if (symbol.IsBonusSymbol())
				{
					pMediaController_NJ.PlayJosephineHitAnimation(iReelID, hitTime, pSet.GetSymbolMidPosition(iReelID, i));
					// Indices above 11 are DecoratedHydraSymbol instances carrying text, so their
					// font sprite is also drawn as an overlay.
					if (symbol.GetIndex() > 11)
					{
						// Add as an overlay
						DecoratedHydraSymbol	pDecSym	= symbol as DecoratedHydraSymbol;
						if (pDecSym != null)
						{
							pMediaController_NJ.AddJosephineTextSpriteAsOverlay(pDecSym.GetDecoratorFontSprite());
						}
					}
				}
			}
		}
		
		/// <summary>
		/// This function is called during the Reel Stop Sequence so bonuses that need to happen before payouts can be handled here.
		/// </summary>
		/// <param name="theQueue">the Queue to add bonus information to</param>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
	        base.AddPrePayBonusRoundsToQueue(theQueue);
			// The expanding Napoleon pay is skipped on a spin that triggers free spins, so the
			// trigger presentation is not overlapped by bonus 900.
			if (DoAnyExpandedNapoleonPaysExist() && !DidAFreeSpinTriggerThisSpin())
			{
				AddNapoleonExpandingPayToQueue(theQueue);
			}
		}
		
		/// <summary>
		/// PostSpin Clean-up function.  Overridden call to base game clean up function to put the overlays on Wild symbols, or as we coin it, "Sizzle".
		/// </summary>
		protected override void PostSpinCleanup()
		{
			base.PostSpinCleanup();
			StopAllAnticipations();
			// Attaches overlays to the wilds gathered while the reels were landing.
			AffixWildOverlaysToWildSymbols();
			m_bDoingAnticipation			= false;
		}
		
		/// <summary>
		/// This function affixes the wild overlay animations to all tracked wild symbols.
		/// </summary>
		private void AffixWildOverlaysToWildSymbols()
		{
			HydraSymbol pSymbol;
			
			// Relies on the three lists being the same length; they are only added to together and
			// cleared together.
			for (int i = 0; i < pList_WildsThatNeedOverlays.Size(); ++i)
			{
				int iReelId						= pList_ReelsThatNeedWildOverlays.At(i);
				int iRow						= pList_RowsThatNeedWildOverlays.At(i);
				pSymbol							= pList_WildsThatNeedOverlays.At(i);
				
				pMediaController_NJ.AffixWildAnimToSymbol(pSymbol, iReelId, iRow);
			}
		}

        /// <summary>
        /// Adds the 5-of-a-kind Bonus Game
        /// </summary>
        /// <param name="theQueue">the queue to place the bonus in</param>
        protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)	{}
        
		/// <summary>
		/// This function adds the Napoleon expanding win to the queue.
		/// </summary>
		/// <param name="theQueue">the queue to push the napoleon 
		///bonus event onto</param>
		private void AddNapoleonExpandingPayToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation newInfo		= new BonusInformation();
			newInfo.bNeedsToShowPaylineInfo	= false;
			newInfo.bNeedToShowTriggeredText= false;
			newInfo.bHideHUDItems			= false;
			// 900 is the ID that InitBonus and UpdateBonus switch on for the expanding Napoleon
			// bonus.
			newInfo.iUniqueID				= 900;
			newInfo.eTaskType				= BonusRoundTasks.BONUS;
			newInfo.fTimeToShowTriggered	= 0.0f;
			newInfo.fTimeToTransitionOutOf	= 0.0f;
			
			AddBonusToQueue(newInfo, theQueue);
		}
		#endregion
		
		#region Animations and Bonus Playing Sequence

		/// <summary>
		/// This function is called right before the reels stop spinning, and handles sound, animation, and text.
		/// </summary>
		/// <param name="line">the winning line information</param>
		protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
		{
			base.SetTriggeredBonusSymbolsToAnimate(line);
			
			// Trigger animation plays only for bonus IDs 93 and 95.
			if (GetCurrentBonusID() == 93 || GetCurrentBonusID() == 95)
			{
				PhantomPoint[]		JosephinePos_d		= new PhantomPoint[line.symbolsOfInterest.Size()];
				
				HydraReelSet pSet						= pListReelSets.At(GetAppropriateReelSet());
				
				for (int i = 0; i < JosephinePos_d.Length; ++i)
				{
					SlotSymbolPosition	symbolPos		= (SlotSymbolPosition)line.symbolsOfInterest.At(i);
					JosephinePos_d[i]					= pSet.GetSymbolMidPosition(symbolPos.reel, symbolPos.row);
				}
				
				pMediaController_NJ.PlayTriggerAnimation(PhantomUtil.PhantomGetTimeMS(), JosephinePos_d);
    		}
		}
		
    	#region Bonus Handling

        /// <summary>
        /// This function kicks off the bonus, also setting timeout/timein.
        /// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			int currentBonusID					= GetCurrentBonusID();
			switch (currentBonusID)
			{
				// 1. Determine what type of bonus we are initializing.
				case 900:
					InitExpandingNapoleonsBonus();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// This function is constantly updated through the frame update, and handles the timing and actions for bonus types.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			int currentBonusID					= GetCurrentBonusID();
				switch (currentBonusID)
				{
					// Napoleon four's are handled first
					case 900:
						UpdateExpandingNapoleonsBonus();
						break;
						
					default:
						break;
				}
		}

		#endregion
		
		/// <summary>
		/// This function is used to init anything in the FS transition in.
		/// </summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			pMediaController_NJ.FadeTriggerAnimation();
			pMediaController_NJ.FadeOutJosephineHitAnimations();
		}

		/// <summary>
		/// This function is used to init anything in the FS transition out.
		/// </summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			pMediaController_NJ.FadeOutJosephineHitAnimations();
			pMediaController_NJ.ClearExpandingNapoleons();
		}

		#endregion
		
		#region Bonus Things

		/// <summary>
		/// This function starts the expanding Napoleon bonus for every reel and queues a timer for its duration.
		/// </summary>
		private void InitExpandingNapoleonsBonus()
		{
			int[]												nCount				= new int[iNumberOfReels];
			PhantomPoint[]										pMidPos				= new PhantomPoint[iNumberOfReels];
			
			// Uses the grid filled by DoAnyExpandedNapoleonPaysExist during the pre-pay check; it
			// must not be null here.
			for (int i = 0; i < nCount.Length; ++i)				{ nCount[i] = GetExpandedNapoleonCountOnReel(napoleonsOnReelSet[i]);							}
			for (int i = 0; i < nCount.Length; ++i)				{ pMidPos[i] = GetExpandedNapoleonMidPositionsOnReel(napoleonsOnReelSet[i], nCount[i], i);	}

			float fTimeToAdd;
			
			fTimeToAdd											= PhantomUtil.PhantomGetTimeMS();
			// With insta spins the media bonus is skipped and the timer waits no extra time.
			if (!bInstaSpinsEnabled)
			{
				fTimeToAdd										+= pMediaController_NJ.DoExpandingNapoleonBonus(nCount, pMidPos, fTimeToAdd);
			}

			// The bonus ends once this queued action completes; UpdateExpandingNapoleonsBonus
			// polls it.
			pSprite_BonusTimer.QueueDummyAction(fTimeToAdd, 1); // queue a dummy action for however much time we need to wait.
		}
		
		/// <summary>
		/// This function updates our Expanding Four's Bonus
		/// </summary>
		private void UpdateExpandingNapoleonsBonus()
		{
			// CheckPayoutStatus is called only after the timer's actions finish.
			if (pSprite_BonusTimer.ActionsComplete())			{ CheckPayoutStatus(); }
		}
		#endregion
		
		#region Update and Render
		
		/// <summary>
		/// This function is called once per frame, does animation, uses Phantom's Actions and does updates.
		/// </summary>
		public override void UpdateGame()
		{
			base.UpdateGame();
			// Must update every frame or the 900 bonus never finishes.
			pSprite_BonusTimer.Update();							// Update for timing of 4-in-a-row, etc.

			// Update our Expanding Napoleons
			pMediaController_NJ.UpdateNapoleonScalesAndPositions();
			
			// handle the wild animations on top of the wild symbols
			pMediaController_NJ.UpdateWildSymbols(pList_WildsThatNeedOverlays);
		}
		
		/// <summary>
		/// Renders the overlay layer above the symbols
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			// Expanding Napolean's visuals placement.
			pMediaController_NJ.RenderSymbolOverlayLayer();
		}
		
		/// <summary>
		/// Renders an overlay layer above the paylines
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
            // Render all Expanding Napoleons to the game overlay layer.
			pMediaController_NJ.RenderGameOverlay();
		}

		#endregion
		
		#region Free Spins Handling

		/// <summary>
		/// This function tells the game how many free spins are triggers.  It also grabs the bonus symbol multiplies and applies them.
		/// </summary>
		/// <param name="iSetID">the reel set to grab the free spin award information from</param>
		/// <returns></returns>
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			int reel, row, symbol;
			int extraSpins												= 0;
			// Every bonus symbol in view adds its own extra spins on top of the base award for the
			// count landed.
			for (reel = 0; reel < iNumberOfReels; ++reel)
			{
				// Rows are 1-based, 1..iNumberOfRows.
				for (row = 1; row <= iNumberOfRows; ++row)
				{
					symbol												= GetSymbolImageIndex(iSetID, reel, row);
					if (IsBonusSymbol(symbol))
					{
						extraSpins										+= (mathModel as NapoleonJosephineHydraHDMathModel).GetNumberOfAdditionalSpinsForSymbol(symbol);
					}
				}
			}
			
			return mathModel.GetNumberOfInitialFreeSpins(iNumberOfBonusSymbolsLanded) + extraSpins;
		}

		/// <summary>
		/// This function tells the game how many free spins are triggers via a retrigger.  It also grabs the bonus symbol multiplies and applies them.
		/// </summary>
		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			// Retriggers use the same rule, counted on the reel set now in play.
			return GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
		}

		#endregion
		
		#region FS Related 

		protected override void PlayFSIntroLoop(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pMediaController_NJ.PlayFSIntro();
			}
		}

		protected override void StopFSIntroLoop(float fTime)
		{
			pMediaController_NJ.StopFSIntro();
		}

		protected override void PlayFSOutroLoop(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pMediaController_NJ.PlayFSOutroSound(fTime);
			}
		}

		#endregion
		
		#region Utility Functions
		
		private bool DoAnyExpandedNapoleonPaysExist()
		{
			// Rebuilt every call so flags from an earlier spin never leak into this one;
			// InitExpandingNapoleonsBonus later reads this same grid, so this must run before the
			// 900 bonus starts.
			napoleonsOnReelSet							= CreateReelGridOfBools();
			HydraReelSet pSet							= pListReelSets.At(GetAppropriateReelSet());
			
			int[][]	pPaylineShapes						= pPaylineConfigData.GetPaylineShapes();
			int iMaxReel								= pSet.GetNumberOfReels() - 1;
			// Dummy paylines are evaluated from the landed symbols without paying anything; only
			// lines whose winning symbol is index 1 (Napoleon) are examined.
			PhantomArrayList<WinningLineInfo> pDummyLines	= pSet.GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
			
			for (int i = 0; i < pDummyLines.Size(); ++i)
			{
				WinningLineInfo lineInfo				= pDummyLines.At(i);
				if (lineInfo.GetWinningSymbol() == 1)
				{
					PhantomArrayList<HydraSymbol> pSymbolsOfInterest	= lineInfo.GetSymbolsInPayline();
					for (int x = 0; x < lineInfo.winningSymbolCount; ++x)
					{
						HydraSymbol pSymbol				= (HydraSymbol)pSymbolsOfInterest.At(x);
						int iReelID						= x;
						if (pSymbol.GetIndex() == 1)				// if it is a Napoleon, flag the grid for anim
						{
							// Backward paylines list their symbols from the last reel inward, so
							// position x maps to reel iMaxReel - x; e.g. with five reels x = 0 is
							// reel 4.
							if (lineInfo.isBackwardPayline)					{ iReelID = iMaxReel - x; 		}
							
							// Payline shapes hold the 1-based row for each reel, which is also the
							// index into the reel's bool column.
							int iLoc							= pPaylineShapes[lineInfo.paylineIndex][iReelID];
							
							napoleonsOnReelSet[iReelID][iLoc]	= true; 		// flag
							
							// Rows are 1-based, so row 1 has nothing above it; the loop below
							// stops at row 1 and never touches the unused slot 0.
							if (iLoc > 1) // we are in a row greater than the first, need to check above to see if it is a four in  a row
							{
								for(int loc = iLoc - 1; loc > 0; --loc)
								{
									if (pSet.GetSymbolImageIndex(iReelID, loc) == 1)
									{
										napoleonsOnReelSet[iReelID][loc]	= true;
									}
								}
							}
							
							// Scans downward from the flagged row to the last visible row; this
							// scan and the upward one mark every Napoleon on the reel even when it
							// is not contiguous with the payline row, so the count below is a
							// count of Napoleons on that reel, not of a single run.
							if (iLoc < pSet.GetNumberOfVisibleRowsForReel(iReelID))
							{
								for(int loc = iLoc + 1; loc <= pSet.GetNumberOfVisibleRowsForReel(iReelID); ++loc)
								{
									if (pSet.GetSymbolImageIndex(iReelID, loc) == 1)
									{
										napoleonsOnReelSet[iReelID][loc]	= true;
									}
								}
							}
						}
					}
				}
			}
			
			// Check to see if any reel actually has an expanded Napoleon
			for (int i = 0; i < napoleonsOnReelSet.Length; ++i)
			{
				// A reel qualifies only with two or more flagged Napoleons; a single flagged cell
				// is an ordinary line hit and does not start bonus 900.
				if (DoesReelContainExpandedNapoleon(napoleonsOnReelSet[i]))		{ return true;			}
			}
			
			return false;
		}
		
		private int GetExpandedNapoleonCountOnReel(bool[] grid)
		{
			int ret										= 0;
			// Starts at 1 because index 0 of each column is never a visible row.
			for (int i = 1; i < grid.Length; ++i)
			{
				if(grid[i])								{ ret++;				}
			}
			return ret;
		}
		
		private PhantomPoint GetExpandedNapoleonMidPositionsOnReel(bool[] _grid, int _nCount, int _iReelId)
		{
			// first grab the index of the mid-expanding-napoleon
			int iFirstId								= 1;
			int	iSecondId								= 1;
			HydraReelSet pSet							= pListReelSets.At(GetAppropriateReelSet());

			// Finds the topmost flagged row; if none is flagged iFirstId ends at grid.Length.
			for(iFirstId = 1; iFirstId < _grid.Length; ++iFirstId)
			{
				if (_grid[iFirstId])					{ break; 				}
			}

			// The span assumes the flagged rows are contiguous from iFirstId; e.g. count 3
			// starting at row 2 gives rows 2 to 4 and a midpoint halfway between rows 2 and 4.
			// Counts of 0 or 1 leave iSecondId at 1.
			switch(_nCount)
			{
				case 2:
					iSecondId							= iFirstId + 1;
					break;

				case 3:
					iSecondId							= iFirstId + 2;
					break;

				case 4:
					iSecondId							= iFirstId + 3;
					break;
			}

			// Midpoint halfway between the top and bottom symbol centers, used to place the
			// expanded Napoleon over the stack.
			PhantomPoint midPoint						= PhantomUtil.InterpolatePointsVertically(pSet.GetSymbolMidPosition(_iReelId, iFirstId), pSet.GetSymbolMidPosition(_iReelId, iSecondId), .5f);
			return midPoint;
		}
		
		private bool DidAFreeSpinTriggerThisSpin()
		{
			// Three or more bonus symbols in the base game count as a trigger; during free spins
			// this is always false.
			return iNumberOfBonusSymbolsLanded > 2 && !m_bDoingFreeSpins;
		} 
		
		private bool DoesReelContainExpandedNapoleon(bool[] grid)
		{
			return (GetExpandedNapoleonCountOnReel(grid) > 1);
		}
		
		private bool[][] CreateReelGridOfBools()
		{
			HydraReelSet pSet							= pListReelSets.At(GetAppropriateReelSet());
			bool[][] ret								= new bool[pSet.GetNumberOfReels()][];
			for (int i = 0; i < ret.Length; ++i)
			{
				// One extra slot so rows can be indexed 1..visible rows directly; slot 0 stays
				// false.
				ret[i]									= new bool[pSet.GetNumberOfVisibleRowsForReel(i) + 1];
				for (int j = 0; j < ret[i].Length; ++j)
				{
					ret[i][j]							= false;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// This function checks to see if a four in a row is forming, forward, so we can play sound and visual effects for the player.
		/// </summary>
		/// <param name="_iNextReel">The Reel we are at.</param>
		private bool IsNapoleonPaylineFormingForwards(int _iNextReel)
		{
			int iSym, iReel;
			int nNumInRow								= 0;
			int symbol									= 0;
			PhantomArrayList<HydraSymbol> pSymbols		= new PhantomArrayList<HydraSymbol> ();
			HydraReelSet pSet							= pListReelSets.At(GetAppropriateReelSet());
			
			for (int line = 0; line < pPaylineConfigData.GetPaylineShapes().Length; ++line)
			{
				pSymbols.Clear();
				// Only the reel 0 row of each line is checked first; lines not starting with a
				// Napoleon or wild are skipped.
				symbol								= pPaylineConfigData.GetPaylineShapes()[line][0];
				HydraSymbol hsymbol					= pSet.GetHydraSymbolImage(0,symbol);
				if (hsymbol.GetIndex() != 1 && !hsymbol.SymbolIsWild())	continue;
				nNumInRow = 1;
				
				for (iReel = 0; iReel < _iNextReel; ++iReel)
				{
					symbol							= pPaylineConfigData.GetPaylineShapes()[line][iReel];
					pSymbols.PushBack(pSet.GetHydraSymbolImage(iReel,symbol));
				}
	
				// Counts consecutive Napoleon or wild symbols from reel 1 onward; nNumInRow
				// already counts reel 0.
				for (iSym = 1; iSym < pSymbols.Size(); ++iSym)
				{
					hsymbol							= pSymbols.At(iSym);
					if (hsymbol.GetIndex() == 1 || hsymbol.SymbolIsWild())	{ ++nNumInRow; 			}
					else																	{ break;				}
				}
				
				// True only if every reel before _iNextReel matched, so the next reel could extend
				// the line.
				if (nNumInRow == _iNextReel)										{ return true;			}
			}
			return false;
		}
		
		/// <summary>
		/// This function checks to see if a payline is forming (on reverse reels)
		/// </summary>
		/// <param name="_iNextReel">Reel we are at</param>
		private bool IsNapoleonPaylineFormingReversed(int _iNextReel)
		{
			int iReel, iSym;
			int nNumInRow								= 0;
			int symbol									= 0;
			PhantomArrayList<HydraSymbol> pSymbols		= new PhantomArrayList<HydraSymbol> ();
			HydraReelSet pSet							= pListReelSets.At(GetAppropriateReelSet());
			
			HydraSymbol hsymbol;
			// Unlike the forward check, this loops only over the bet paylines,
			// m_iPaylinesBetCount.
			for (int line = 0; line < m_iPaylinesBetCount; ++line)
			{
				pSymbols.Clear();
				// The row is read from reel 0 of the shape but the symbol is taken from reel 1;
				// reels 0 and 1 are then counted as matched by starting nNumInRow at 2.
				symbol								= pPaylineConfigData.GetPaylineShapes()[line][0];
				hsymbol								= pSet.GetHydraSymbolImage(1,symbol);
				if (hsymbol.GetIndex() != 1 && !hsymbol.SymbolIsWild())	continue;
				nNumInRow							= 2;
				// Reels 0 and 1 are collected only so indices line up; counting starts at index 2.
				iReel								= 0;  // purposely starting at reel 0 to grab all symbols
				
				for (; iReel < _iNextReel; ++iReel)
				{
					symbol							= pPaylineConfigData.GetPaylineShapes()[line][iReel];
					pSymbols.PushBack(pSet.GetHydraSymbolImage(iReel,symbol));
				}
	
				// Continues the run from reel 2; a break ends it at the first non-matching symbol.
				for (iSym = 2; iSym < pSymbols.Size(); ++iSym)
				{
					hsymbol							= pSymbols.At(iSym);
					if (hsymbol.GetIndex() == 1 || hsymbol.SymbolIsWild())	{ ++nNumInRow; 			}
					else																	{ break;				}
				}
				
				if (nNumInRow == _iNextReel)										{ return true;			}
			}
			return false;
		}
		
		private bool IsBonusSymbol(int iSymbolID)
		{
			bool isBonusSymbol					= false;
			if(iSymbolID == 11 ||
				iSymbolID == 12 ||
				iSymbolID == 13 ||
				iSymbolID == 14 ||
				iSymbolID == 15 ||
				iSymbolID == 16)
			{
				isBonusSymbol					= true;
			}
			return isBonusSymbol;
		}
		
		#endregion

		/// <summary>
		/// This function gets the appropriate game intro music for napoleon josephine-- we have an in staged intro.
		/// </summary>
		/// <returns></returns>
		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_NJ.pSample_NAJ_SLOT_INTRO;
		}
	}
}
