/*
 * Configures this slot on the GPlus Deluxe Hydra base: 4 rows and 100 paylines, a main symbol set
 * and a free-spin symbol set built from the asset map, and this game's math model.
 * InitializeAssetMaps must run before InitMathModel and the symbol, texture and paychart setup,
 * because they all read assetMap_GreatTutMysteries. Free spins come from bonus symbols in a run
 * from reel 0 along a payline, where wilds extend the run. The number awarded is summed from each
 * run of 3, 4 or 5. Each reel that lands stops the next one, checks for bonus landings and may
 * start anticipation on the following reel. During free spins, payouts use the math model's
 * free-spin multiplier.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatTutMysteries{
using System;

public class GreatTutMysteriesSlotGame : HydraGPlusDeluxeSlotGame
{
	/// <summary>
	/// Assigned in InitializeAssetMaps. Every later init step that reads it needs that call to have
	/// run first.
	/// </summary>
	protected GreatTutMysteriesAssetMap assetMap_GreatTutMysteries;
	
	/// <summary>
	/// Both arrays are indexed by symbol id, and their size of 13 matches SYMBOL_COUNT.
	/// </summary>
	protected HydraSymbol [] pSymbols_Main = new HydraSymbol[13];
    protected HydraSymbol [] pSymbols_Free = new HydraSymbol[13];
	
	/// <summary>
	/// The same 500 ms value serves as the animation duration of each symbol and as the payline
	/// cycle interval.
	/// </summary>
	private const Single paylineCycleDuration = 500; //ms
	
	public GreatTutMysteriesSlotGame() : base()
	{
		
	}
	
	public override String GetSlotName()
	{
		return "Great Tutankhamen Mysteries";
	}
	
	public override void InitPreAssetVariables()
    {
		base.InitPreAssetVariables();
		
		// The bet count is set to all 100 lines, so every payline is always bet.
		iNumberOfRows = 4;
		m_iNumberOfPaylines = 100;
		m_iLinesPerBet = 2;
		m_iPaylinesBetCount = m_iNumberOfPaylines;
		
		m_iBetPerLine = CONFIG_defaultBetPerLine;
	}
	
	protected override void InitializeAssetMaps()
	{
		base.InitializeAssetMaps();
		assetMap_GreatTutMysteries = new GreatTutMysteriesAssetMap(atlas);
        assetMapManager.Add(assetMap_GreatTutMysteries);
	}
	
	public override void InitMathModel()
	{
		base.InitMathModel();
		// Replaces whatever model the base call set up. The loader must be attached before
		// InitMathVars, so assetMap_GreatTutMysteries must already hold ml_GreatTutMysteries.
		mathModel = new GreatTutMysteriesMathModel();
		mathModel.SetMathLoader(assetMap_GreatTutMysteries.ml_GreatTutMysteries);
		mathModel.InitMathVars();
	}
	
	protected override void InitSymbolRanks()
	{
		base.InitSymbolRanks();
		
        // Sets ranks only for the eight paying symbols from Cleopatra to Jack. The ten, the nine,
        // the wild, the mystery symbol and the bonus keep the ranks the base call gave them.
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_CLEOPATRA] = 0;
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_SPHYNX] = 1;
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_SNAKE] = 2;
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_CROOK] = 3;
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_ACE] = 4;
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_KING] = 5;
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_QUEEN] = 6;
        iSymbolRank[GreatTutMysteriesSlotEnums.SYMBOL_JACK] = 7;
	}
	
	public override void InitPaylineRenderer()
	{
		base.InitPaylineRenderer();
		// Payline shapes and colors come from the "GreatTutPaylineConfiguration" text asset in the
		// base asset map. InitReelSets and the bonus payline scans read both from
		// pPaylineConfigData.
		pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("GreatTutPaylineConfiguration"));
	}
	
	protected override HydraPaylineRenderer GetPaylineRenderer()
    {
        return new GreatTutPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable, assetMap_GPlusDeluxe.pAnim_GoldBox, pControlSprite_ReelScaling);
    }
	
	protected override void InitSymbolLists()
    {
        base.InitSymbolLists();

        Int32 iSymbolIndex = 0;

        // A single rectangle gives the width and height of every symbol in both sets.
        PhantomRect xRect = assetMap_GreatTutMysteries.cl_GreatTutMysteries.GetRect(GreatTutMysteriesSlotEnums.COORDS_Symbol173x119);
		
        for (iSymbolIndex = 0; iSymbolIndex < GreatTutMysteriesSlotEnums.SYMBOL_COUNT; iSymbolIndex++)
        {
            HydraSymbol pSymbol = new HydraSymbol(iSymbolIndex, assetMap_GreatTutMysteries.pAnims_Main[iSymbolIndex], xRect.w, xRect.h);
            pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbolIndex));
			
			// In the main set, the wild and the bonus keep their own animation length. In the free
			// set, further down, only the bonus is left out.
			if (iSymbolIndex != GreatTutMysteriesSlotEnums.SYMBOL_WILD && 
				iSymbolIndex != GreatTutMysteriesSlotEnums.SYMBOL_BONUS)
			{
				pSymbol.SetAnimationDuration(paylineCycleDuration);
			}
			
			// Overlay 0 plays the bonus animation. Overlay 1 is the hit animation and starts at
			// fade 0, so it is hidden. HandleBonusSymbolsLanding fetches the hit sprite by
			// position 1, so the order in which the overlays are added matters.
			if (iSymbolIndex == GreatTutMysteriesSlotEnums.SYMBOL_BONUS)
			{
				PhantomSprite pBonusSprite = new PhantomSprite();
				pBonusSprite.CreateFromAnimatingTileMap(assetMap_GreatTutMysteries.pAnim_Bonus);
				pSymbol.AddOverlayAnimationSprite(pBonusSprite);
				
				PhantomSprite pBonusHitSprite = new PhantomSprite();
				pBonusHitSprite.CreateFromAnimatingTileMap(assetMap_GreatTutMysteries.pAnim_BonusHit);
				pBonusHitSprite.SetFadeLevel(0.0f);
				pSymbol.AddOverlayAnimationSprite(pBonusHitSprite);
			}
			
            // Only the main set gets ranks. The free-set loop below never calls SetSymbolRank.
            pSymbol.SetSymbolRank(iSymbolRank[iSymbolIndex]);
            pSymbols_Main[iSymbolIndex] = pSymbol;
        }
		
		for (iSymbolIndex = 0; iSymbolIndex < GreatTutMysteriesSlotEnums.SYMBOL_COUNT; iSymbolIndex++)
        {
            HydraSymbol pSymbol = new HydraSymbol(iSymbolIndex, assetMap_GreatTutMysteries.pAnims_Free[iSymbolIndex], xRect.w, xRect.h);
			pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbolIndex));
			
			if (iSymbolIndex != GreatTutMysteriesSlotEnums.SYMBOL_BONUS)
			{
				pSymbol.SetAnimationDuration(paylineCycleDuration);
			}
			
			if (iSymbolIndex == GreatTutMysteriesSlotEnums.SYMBOL_BONUS)
			{
				PhantomSprite pBonusSprite = new PhantomSprite();
				pBonusSprite.CreateFromAnimatingTileMap(assetMap_GreatTutMysteries.pAnim_Bonus);
				pSymbol.AddOverlayAnimationSprite(pBonusSprite);
				
				PhantomSprite pBonusHitSprite = new PhantomSprite();
				pBonusHitSprite.CreateFromAnimatingTileMap(assetMap_GreatTutMysteries.pAnim_BonusHit);
				pBonusHitSprite.SetFadeLevel(0.0f);
				pSymbol.AddOverlayAnimationSprite(pBonusHitSprite);
			}

            pSymbols_Free[iSymbolIndex] = pSymbol;
        }
		
		// Both sets give the wild and the bonus the same wild, render and bonus flags. Any change
		// to one set needs the same change in the other to stay consistent.
		pSymbols_Main[GreatTutMysteriesSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
        pSymbols_Main[GreatTutMysteriesSlotEnums.SYMBOL_WILD].SetRenderBehavior(false, true);
		pSymbols_Main[GreatTutMysteriesSlotEnums.SYMBOL_BONUS].SetWildBehavior(false, true);
        pSymbols_Main[GreatTutMysteriesSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
        pSymbols_Main[GreatTutMysteriesSlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);

        pSymbols_Free[GreatTutMysteriesSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
        pSymbols_Free[GreatTutMysteriesSlotEnums.SYMBOL_WILD].SetRenderBehavior(false, true);
		pSymbols_Free[GreatTutMysteriesSlotEnums.SYMBOL_BONUS].SetWildBehavior(false, true);
        pSymbols_Free[GreatTutMysteriesSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
        pSymbols_Free[GreatTutMysteriesSlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
    }
	
	protected override void InitReelSets()
	{
		base.InitReelSets();
		
		// The two reel sets share payline shapes and colors but take their reel probabilities
		// separately for each set from the math model.
		InitReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel)mathModel).GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_MAIN));
        InitReelSet(HydraGPlusSlotEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel)mathModel).GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_FREE));
	}
    
    /// <summary>
    /// Each call also pushes the 500 ms rate to the base through SetBasePaylineCycleRate before
    /// returning it.
    /// </summary>
    public override Single GetPaylineCycleInterval()
	{
		SetBasePaylineCycleRate(paylineCycleDuration);
		return paylineCycleDuration;
	}
	
    protected override void InitReelSet(Int32 iSetID, Int64 betPerLine, HydraSymbol[] symbols, Int32[][] paylines, PhantomColor[] paylineColors, Int32[][] reelProbs)
    {
        base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

        HydraReelSet pTempReelSet = pListReelSets.At(iSetID);
		// The reel set stops using a constant payline cycle rate. Each payout asks
		// GetMultiplierForPayout for its multiplier through the attached delegate.
		pTempReelSet.SetUseConstantPaylineCycleRate(false);
        pTempReelSet.AttachGetMultiplierForPayoutDelegate(this.GetMultiplierForPayout);

        for (Int32 iReelIndex = 0; iReelIndex < pTempReelSet.GetNumberOfReels(); iReelIndex++)
        {
            HydraSlotReel pCurrReel = pTempReelSet.GetReel(iReelIndex);
            // Every reel in the set gets the same speed of 0.003f.
            pCurrReel.SetStandardNorvaTixSpeed(0.003f);
        }
    }
    
	/// <summary>
	/// During free spins the multiplier is entry 0 of FreeSpins_PayMultiplier. Otherwise the base
	/// value applies.
	/// </summary>
	public override Int32 GetMultiplierForPayout()
	{
		if (m_bDoingFreeSpins)
		{
			return ((GreatTutMysteriesMathModel)mathModel).GetFSMultiplier();
		}
		
		return base.GetMultiplierForPayout();
	}
	
	public override void InitPhantomTextures()
    {
        base.InitPhantomTextures();
        // The main game and free spins use the same reel plate texture.
        reelPlateDrawable = assetMap_GreatTutMysteries.pTexture_Reelplate;
		freeSpinReelPlateDrawable = assetMap_GreatTutMysteries.pTexture_Reelplate;
    }
    
	public override void InitPhantomSprites()
    {
        base.InitPhantomSprites();
    }
    
    public override void InitPaycharts()
    {
        base.InitPaycharts();
			// Pages are added in array order, Page1 to Page4, after the payglass is clipped to the
			// reel frame rectangle.
			m_pPaychartObject.SetPayglassDrawRect(assetMap_GreatTutMysteries.cl_GreatTutMysteries.GetRect(GreatTutMysteriesSlotEnums.COORDS_Reelframe));
			
			for(int i = 0; i < assetMap_GreatTutMysteries.pTextures_HelpScreen.Length; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_GreatTutMysteries.pTextures_HelpScreen[i]);
			}
    }
    
    protected override void InitCheatWindow()
    {
        base.InitCheatWindow();

        // One stop per reel, read as iCheatDefaultReelStops[j] for j below iNumberOfReels, so the
        // game needs five reels or fewer.
        Int32[] iCheatDefaultReelStops         = new Int32[] { 15, 112, 11, 49, 5};
        Int32 iCheatReelStopArrayHeight = 1;
        // Builds two identical free-spin sequences, each with one stop per reel.
        Int32[][][] iNextFreespinSequences = new Int32[2][][];
        Int32 iFSIterator;

        for (iFSIterator = 0; iFSIterator < 2; iFSIterator++)
        {
            iNextFreespinSequences[iFSIterator] = new Int32[iNumberOfReels][];

            for (Int32 j = 0; j < iNumberOfReels; j++)
            {
                iNextFreespinSequences[iFSIterator][j] = new Int32[iCheatReelStopArrayHeight];

                iNextFreespinSequences[iFSIterator][j][0] = iCheatDefaultReelStops[j];
            }
        }
		
		
        pCheatWindow.ActivateFreeSpinCheat(iNextFreespinSequences);
        pCheatWindow.AddCustomCheat("Bonus Symbols", TriggerRandomBonus, true);
		pCheatWindow.AddCustomCheat("Big Win Clumps", TriggerClumps, true);
        pCheatWindow.AddCustomCheat("Use up Freespins", ConsumeFreeSpins, true);
    }
    
    /// <summary>
    /// Picks a random stop for each reel of the current set that lands the bonus symbol, moves the
    /// reel there, and then hands all the stops to the cheat.
    /// </summary>
    private void TriggerRandomBonus(ButtonEvent e)
    {
        Int32 iReelIndex = 0;

        HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
        Int32[][] iNextReelStops = new Int32[pSet.GetNumberOfReels()][];
        for (iReelIndex = 0; iReelIndex < pSet.GetNumberOfReels(); iReelIndex++)
        {
            iNextReelStops[iReelIndex] = new Int32[1];
            iNextReelStops[iReelIndex][0] = pSet.GetReel(iReelIndex).GetRandomReelStopForDesiredLandingSymbol(GreatTutMysteriesSlotEnums.SYMBOL_BONUS);
            pSet.GetReel(iReelIndex).SetReelPosition(iNextReelStops[iReelIndex][0]);
        }
		
        pSet.CheatAllReels(iNextReelStops);
        pSet.SetReelsToCheat();
    }
	
		/// <summary>
		/// Uses fixed stops 31, 25, 28, 35 and 29 for reels 0 to 4, so the set needs at least five
		/// reels. Any further reel would keep stop 0.
		/// </summary>
		private void TriggerClumps(ButtonEvent e)
		{
					Int32 iReelIndex = 0;
				
					HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
					Int32[][] iNextReelStops = new Int32[pSet.GetNumberOfReels()][];
					for (iReelIndex = 0; iReelIndex < pSet.GetNumberOfReels(); iReelIndex++)
					{
						iNextReelStops[iReelIndex] = new Int32[1];
					}
					
					iNextReelStops[0][0] = 31;
					iNextReelStops[1][0] = 25;
					iNextReelStops[2][0] = 28;
					iNextReelStops[3][0] = 35;
					iNextReelStops[4][0] = 29;
				
					for(iReelIndex = 0; iReelIndex < pSet.GetNumberOfReels(); iReelIndex++)
					{
						pSet.GetReel(iReelIndex).SetReelPosition(iNextReelStops[iReelIndex][0]);
					}
					
					pSet.CheatAllReels(iNextReelStops);
					pSet.SetReelsToCheat();
		}
		
		/// <summary>
		/// Drops the remaining free spins to one, but only if any remain.
		/// </summary>
		private void ConsumeFreeSpins(ButtonEvent e)
		{
			if (FreeSpinsRemain())
			{
				SetNumberOfFreeSpins(1);
			}
		}
    
		public override void InitCelebrations()
		{
        base.InitCelebrations();
		((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).InitFreeSpinSamples(assetMap_GreatTutMysteries.pSample_MusicLoop, null, null);
    }

    public override PhantomSample GetIntroMusic()
    {
        return assetMap_GreatTutMysteries.pSample_SlotIntro;
    }
		
		protected override void PlayFSIntroLoop(Single fTime)
		{
			// Fades the start sample in at fTime with 150 as the fade argument. StopFSIntroLoop
			// fades out this same sample, so the two calls work as a pair.
			pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 150, assetMap_GreatTutMysteries.pSample_Start, true, 100);
		}
		protected override void StopFSIntroLoop(Single fTime)
		{
			pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime, 150, assetMap_GreatTutMysteries.pSample_Start, false);
		}
		protected override void PlayFSOutroLoop(Single fTime)
		{
			// The outro uses the end sample with false in the flag position where the intro passes
			// true.
			pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 150, assetMap_GreatTutMysteries.pSample_End, false, 100);
	}
		
	public override void InitBonusTriggered()
	{
        base.InitBonusTriggered();
		// Only the free-spin bonus sets the win offset and ends the landing animations. Other
		// bonus ids just get the base behaviour.
		if (GetCurrentBonusID() == HydraGPlusSlotEnums.BONUS_FREE_SPINS)
        {
			SetFreeSpinWinOffset();
			StopBonusLandingAnimations();
        }
	}
	
	protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, Int32 iSetID)
	{
        // Builds one winning line that marks every position in a bonus run of 3 or more on any
        // payline.
        PhantomArrayList<HydraSymbol> pHydraSymbolsToDrawInPayline = new PhantomArrayList<HydraSymbol>();
        HydraSymbol pHydraSymbolForWins = null;
        Int32 iReelID;
        Int32 iVisibleRow;
        Int32 iPaylinesCreated = pPaylineConfigData.GetPaylineShapes().Length;
        Int32 iPaylineIndex = 0;
        HydraReelSet pReelSet = pListReelSets.At(iSetID);
        WinningLineInfo winningLine = new WinningLineInfo();
        winningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
        // Flags each reel and row already marked, so a position shared by paylines that overlap is
        // added only once. For example, two paylines that both start on row 2 of reel 0 add that
        // symbol a single time.
        Boolean[][] boolWinningSymbols = new Boolean[iNumberOfReels][];
        for (iReelID = 0; iReelID < iNumberOfReels; iReelID++)
            boolWinningSymbols[iReelID] = new Boolean[iNumberOfRows];

        for (iPaylineIndex = 0; iPaylineIndex < iPaylinesCreated; iPaylineIndex++)
        {
					Int32 numBonusSymbols = BonusSymbolsOnPayline(pReelSet, iNumberOfReels, iPaylineIndex);
					
                    if (numBonusSymbols >= 3)
                    {
                        // The run always starts at reel 0, so only the first numBonusSymbols reels
                        // of the payline are marked.
                        for (iReelID = 0; iReelID < numBonusSymbols; iReelID++)
                        {
                            iVisibleRow = pPaylineConfigData.GetPaylineShapes()[iPaylineIndex][iReelID];
                            pHydraSymbolForWins = pReelSet.GetHydraSymbolImage(iReelID, iVisibleRow);

                            // Payline shape rows are read as one-based here, so row r sits in slot
                            // r-1.
                            if (boolWinningSymbols[iReelID][iVisibleRow-1] == false)
                            {
                                boolWinningSymbols[iReelID][iVisibleRow-1] = true;

                                winningLine.AddSymbolOfInterest(iReelID, iVisibleRow);
                                winningLine.SetWinningHydraSymbol(pHydraSymbolForWins);
                                pHydraSymbolsToDrawInPayline.Add(pHydraSymbolForWins);
                            }
                        }
                    }
        }

        // The count is the number of distinct marked positions, not the sum of the run lengths.
        winningLine.winningSymbolCount = pHydraSymbolsToDrawInPayline.Size();
        winningLine.SetSymbolsInPayline(pHydraSymbolsToDrawInPayline);
        winningLine.payboxColor = new PhantomColor(253.0f / 255.0f, 140.0f / 255.0f, 0.0f, 1.0f);
        winningLine.bUsePayboxes = false;

        // The line is always stored on pBonusInfo but is drawn on the reel set only when
        // requested.
        if (pBonusInfo.bNeedsToShowPaylineInfo)
        {
            pReelSet.AddWinningLine(winningLine);
        }
        pBonusInfo.line = winningLine;
	}
	
	public override String GetFreeSpinsPaidText(Int64 credits)
    {
        // Adds iFreeSpinWinOffset to the credits before formatting. The flag in third position is
        // true when the bet per line is 100 or more.
        return "Bonus Pay " + HydraUtil.GetMoneyStringFromPennies(credits + iFreeSpinWinOffset, true, m_iBetPerLine >= 100, true, 1);
    }
	
	protected override Boolean FreeSpinTriggerConditionsMet()
    {
        HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
		
        Int32 iPaylineIndex;
		Int32 iNumberOfPaylines = pPaylineConfigData.GetPaylineShapes().Length;
		
        // Returns at the first payline with a bonus run of 3 or more and does not check the rest.
        for (iPaylineIndex = 0; iPaylineIndex < iNumberOfPaylines; iPaylineIndex++)
        {
            if (BonusSymbolsOnPayline(pSet, iNumberOfReels, iPaylineIndex) >= 3)
            {
                return true;
            }
        }

        return false;
    }

    protected override Single GetAnticipationStopDelay()
    {
        return 750.0f;
    }

    protected override void DoReelAnticipation(Int32 iSetID, Int32 iReelID)
    {
        // Lowers the free-spin music to 50 during anticipation. StopAllAnticipations sets it back
        // to 100.
        base.DoReelAnticipation(iSetID, iReelID);

        if (pSlotCelebrationManager != null)
        {
            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetFreeSpinMusicVolume(50.0f);
        }
    }
    
    protected override void StopAllAnticipations()
    {
        base.StopAllAnticipations();

        if (pSlotCelebrationManager != null)
        {
            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetFreeSpinMusicVolume(100.0f);
        }
    }
	
	protected override Int32 GetNumberOfFreeSpinsAwarded(Int32 iSetID)
    {
        Int32 ThreeBonusSymbols = 0;
        Int32 FourBonusSymbols = 0;
		Int32 FiveBonusSymbols = 0;
		
		Int32 numBonusSymbols = 0;
		
        HydraReelSet pReelSet = pListReelSets.At(iSetID);

        Int32 iPaylinesCreated = pPaylineConfigData.GetPaylineShapes().Length;
        Int32 iPaylineIndex = 0;

        // Sorts each payline by the length of its run. Runs shorter than 3 count for nothing, and
        // a run cannot exceed iNumberOfReels. For example, two 3-runs and one 5-run pass (2, 0, 1)
        // to the math model.
        for (iPaylineIndex = 0; iPaylineIndex < iPaylinesCreated; iPaylineIndex++)
        {
			numBonusSymbols = BonusSymbolsOnPayline(pReelSet, iNumberOfReels, iPaylineIndex);
			
			if (numBonusSymbols == 3)
			{
				ThreeBonusSymbols++;
			}
			else if (numBonusSymbols == 4)
			{
				FourBonusSymbols++;
			}
			else if (numBonusSymbols == 5)
			{
				FiveBonusSymbols++;
			}
        }

        return ((GreatTutMysteriesMathModel)mathModel).GetNumberOfFreeSpins(ThreeBonusSymbols, FourBonusSymbols, FiveBonusSymbols);
	}

	protected override Int32 GetNumberOfRetriggerSpinsAwarded()
	{
		// A retrigger is counted the same way on whichever reel set is now in use.
		return GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
	}
	
	/// <summary>
	/// The override is left empty, so no five-of-a-kind bonus is ever queued.
	/// </summary>
	protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
	{
		
	}
	
	protected override PhantomRect GetRectForReel(Int32 iSetID, Int32 iReelID)
	{
		// Reels 0 to 4 take coordinate rectangles 5 to 9, and any other reel id falls back to the
		// base rectangle.
		switch(iReelID)
			{
				case 0:
					return assetMap_GreatTutMysteries.cl_GreatTutMysteries.GetRect(GreatTutMysteriesSlotEnums.COORDS_Reel1);
				case 1:
					return assetMap_GreatTutMysteries.cl_GreatTutMysteries.GetRect(GreatTutMysteriesSlotEnums.COORDS_Reel2);
				case 2:
					return assetMap_GreatTutMysteries.cl_GreatTutMysteries.GetRect(GreatTutMysteriesSlotEnums.COORDS_Reel3);
				case 3:
					return assetMap_GreatTutMysteries.cl_GreatTutMysteries.GetRect(GreatTutMysteriesSlotEnums.COORDS_Reel4);
				case 4:
					return assetMap_GreatTutMysteries.cl_GreatTutMysteries.GetRect(GreatTutMysteriesSlotEnums.COORDS_Reel5);
				default:
					return base.GetRectForReel(iSetID, iReelID);
			}
	}
	
	private void StopBonusLandingAnimations()
	{
        Int32 iReelIndex = 0;				
		Int32 iVisibleIndex = 0;
		
		HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
        for (iReelIndex = 0; iReelIndex < pReelSet.GetNumberOfReels(); iReelIndex++)
        {
            // The loop runs from 0 up to and including the visible row count, so it ends actions
            // on count + 1 positions per reel.
            for (iVisibleIndex = 0; iVisibleIndex <= pReelSet.GetNumberOfVisibleRowsForReel(iReelIndex); iVisibleIndex++)
            {
				HydraSymbol currSymb = pReelSet.GetHydraSymbolImage(iReelIndex, iVisibleIndex);
                currSymb.EndAllActions();
            }
        }
	}
	
	protected override void ResetSpinBasedVariables()
	{
		base.ResetSpinBasedVariables();
		// Ends bonus landing animations left over from the last spin before the next spin starts.
		StopBonusLandingAnimations();
	}
	
	////////////////
	// Bonus
	////////////////

	private Int32 BonusSymbolsOnPayline(HydraReelSet pSet, Int32 iReelID, Int32 payline)
	{
        // Counts the unbroken run of bonus or wild symbols from reel 0 along the payline and stops
        // at the first other symbol. The count is returned only if the run holds at least one
        // bonus, and 0 otherwise. For example, Wild, Bonus, Bonus, Ace gives 3, Wild, Wild, Wild
        // gives 0, and Bonus, Ace, Bonus gives 1.
        HydraSymbol pSymbol;
        Boolean bFoundBonus = false;
        Int32 iBonusSymCount = 0;
		
        // The second parameter is the number of reels to check, not a reel index. Callers pass
        // iNumberOfReels or the number of reels landed so far.
        for (Int32 iCurrentReel = 0; iCurrentReel < iReelID; iCurrentReel++)
        {
            Int32 iVisibleRow = pPaylineConfigData.GetPaylineShapes()[payline][iCurrentReel];
            pSymbol = pSet.GetHydraSymbolImage(iCurrentReel, iVisibleRow);

            if (pSymbol.GetIndex() == GreatTutMysteriesSlotEnums.SYMBOL_BONUS)
            {
                bFoundBonus = true;
            }

            if (pSymbol.GetIndex() == GreatTutMysteriesSlotEnums.SYMBOL_BONUS || pSymbol.GetIndex() == GreatTutMysteriesSlotEnums.SYMBOL_WILD)
			{
                iBonusSymCount++;
			}
            else
            {
                break;
            }
        }
		
        return bFoundBonus ? iBonusSymCount : 0;
	}

    private void HandleBonusSymbolsLanding(Int32 iSetID, Int32 iReelID)
    {
        Boolean StartLanding = false;
        HydraSymbol currSymbol;

        Int32 iPaylineIndex = 0;
        Int32 iNumPaylines = pPaylineConfigData.GetPaylineShapes().Length;
        Int32 numBonusSyms = 0;

        HydraReelSet pSet = pListReelSets.At(iSetID);

        for (iPaylineIndex = 0; iPaylineIndex < iNumPaylines; iPaylineIndex++)
        {
            numBonusSyms = BonusSymbolsOnPayline(pSet, iReelID + 1, iPaylineIndex);
            // A run equal to iReelID + 1 means it reaches the reel that just landed. For iReelID =
            // 1, reels 0 and 1 must both be bonus or wild, with at least one bonus.
            if (numBonusSyms == (iReelID + 1))
            {
                Int32 iVisibleRow = pPaylineConfigData.GetPaylineShapes()[iPaylineIndex][iReelID];
                currSymbol = pSet.GetHydraSymbolImage(iReelID, iVisibleRow);

                if (currSymbol.GetIndex() == GreatTutMysteriesSlotEnums.SYMBOL_BONUS)
                {
                    // The hit overlay shows fully, starts animating 350 ms from now and fades out
                    // 562.5 ms after that.
                    Single fTime = PhantomUtil.PhantomGetTimeMS() + 350.0f;
                    PhantomSprite hitSprite = currSymbol.GetOverlayAnimationSprites().At(1);
                    hitSprite.SetFadeLevel(1.0f);
                    hitSprite.QueueStartAnimation(fTime);
                    hitSprite.QueueFadeFromCurrent(fTime + 562.5f, 0.0f, 0.0f);
                }

                // The run also counts when the symbol on the landed reel is a wild, so a landing
                // can start without any hit animation.
                StartLanding = true;
            }
        }

        if (StartLanding)
		{
      PlayBonusLanding(iSetID, iReelID);
			
			// Records how many reels the longest qualifying run has reached so far.
			iNumberOfBonusSymbolsLanded = iReelID + 1;
			
			// Anticipation starts on the next reel only once at least reels 0 and 1 have landed,
			// and never past the last reel.
			if (iReelID + 1 < iNumberOfReels &&
					iReelID >= 1)
			{
			    DoReelAnticipation(iSetID, iReelID + 1);
			}
		}
    } //play bonus landing sounds if needed
	
	/// <summary>
	/// Stops the reels one after another: each landed reel ends its own anticipation and then asks
	/// the next reel to stop after fBaseReelStopTime. It then checks bonus landings, which can
	/// start anticipation on that next reel, and plays the reel-stop sound.
	/// </summary>
	public override void HandleReelLandedEvent(Int32 iSetID, Int32 iReelID)
	{
		if (m_bDoingAnticipation)
		{
            StopReelAnticipation(iSetID, iReelID);
		}


		// The last reel has no next reel to stop.
		if (iReelID < iNumberOfReels - 1)
		{
			pListReelSets.At(iSetID).StopReel(iReelID + 1, fBaseReelStopTime);
		}
		
		
		HandleBonusSymbolsLanding(iSetID, iReelID);
		
		PlayReelStop();
	}
}

}
