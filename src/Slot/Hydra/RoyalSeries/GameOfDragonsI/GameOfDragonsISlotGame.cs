/*
 * Runs one five-reel, 30-line slot with a scatter bonus, free spins and three tiers of progressive
 * jackpot. It builds assets, math, symbols, reels, infotexts and cheats through base-class hooks.
 * It also drives payouts and the win-line display. A spin's progressive tier is chosen in
 * AddPrePayBonusRoundsToQueue by counting progressive symbols reel by reel from the left, and is
 * stored in iCurrentProgressiveType. InitProgressivePayBonus, HandleShowWinningLine and
 * InitBonusTriggered all read that stored tier later. Two infotexts, one for the main game and one
 * for free spins, are switched on and off as spins start, win and retrigger.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
    public class GameOfDragonsISlotGame : HydraRoyalSeriesSlotGame
    {
        protected int iProgressiveCount;
        protected GameOfDragonsIAssetMap assetMap_GameOfDragonsI = null;

        protected HydraInfotext pInfoText_Main = null;
        protected HydraInfotext pInfoText_Free = null;

        /// <summary>
        /// Progressive tier of the latest progressive bonus: 0 for five reels, 1 for four, 2 for
        /// three. It starts at -1 and is only overwritten, never reset, in this class, so it must
        /// be set in AddPrePayBonusRoundsToQueue before any reader uses it as an index.
        /// </summary>
        protected int iCurrentProgressiveType = -1;

        /// <summary>
        /// Indexed by symbol ID, 0 to 18. Every array here that is keyed by symbol, such as the
        /// anim tilemaps, pays, ranks and the letters in GetSymbolsStringRepresentation, assumes
        /// the same 19 entries.
        /// </summary>
        public HydraSymbol[] pSymbols_Main = new HydraSymbol[19];

        #region Delegates

        /// <summary>
        /// Has the same signature as IsSymbolEligibleForProgressive, which is the method passed
        /// through it to SetWinningLinesForProgressive.
        /// </summary>
        private delegate bool DelegateIsProgressiveSymbol(int iSymbolType);

        #endregion

        public GameOfDragonsISlotGame()
        {
        }

        public override string GetSlotName()
        {
            return "Game of Dragons I";
        }

        #region Game Construction Methods

        protected override void InitializeAssetMaps()
        {
	        base.InitializeAssetMaps();

	        // The game asset map is added to the manager so that later init steps can read its
	        // textures, fonts, tilemaps and math loader.
	        assetMap_GameOfDragonsI = new GameOfDragonsIAssetMap(atlas);
	        assetMapManager.Add(assetMap_GameOfDragonsI);
        }

        public override void InitAllOtherAssets()
        {
	        base.InitAllOtherAssets();

	        // Replaces the shared series bonus-triggered sample with this game's own sample, after
	        // the base has set the default.
	        this.assetMap_RoyalSeries.pSample_BONUS_TRIGGERED = this.assetMap_GameOfDragonsI.pSample_BONUS_TRIGGERED;
        }

        public override void InitPhantomTextures()
        {
	        base.InitPhantomTextures();

	        this.reelPlateDrawable = this.assetMap_GameOfDragonsI.pTexture_ReelPlateDrawable;
	        this.freeSpinReelPlateDrawable = this.assetMap_GameOfDragonsI.pTexture_FSReelPlateDrawable;
        }

        public override void InitPaycharts()
        {
	        base.InitPaycharts();

	        // Each help-page texture becomes one paychart page, in array order.
	        for(int ii = 0; ii < assetMap_GameOfDragonsI.pTextures_HelpPages.Length; ii++)
	        {
		        this.m_pPaychartObject.AddPaychartPage(assetMap_GameOfDragonsI.pTextures_HelpPages[ii]);
	        }
        }

        public override void InitMathModel()
        {
	        base.InitMathModel();

	        // The base model is replaced by this game's math class. The math loader must be
	        // attached before InitMathVars reads it.
	        this.mathModel = new GameOfDragonsIMathClass();

	        this.mathModel.SetMathLoader(assetMap_GameOfDragonsI.mathLoader_GC);
	        this.mathModel.InitMathVars();
        }

        public override void InitPaylineRenderer()
        {
	        base.InitPaylineRenderer();

	        this.pPaylineConfiguration = new PaylineConfiguration_30_Lines_RoyalSeries();
        }
 
        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Only reel set 0 is built here, from the main symbols, the 30-line shapes and
            // colours, and the reel probabilities of set 0.
            InitReelSet(0, this.m_iBetPerLine, this.pSymbols_Main, this.pPaylineConfiguration.GetPaylineShapes(), this.pPaylineConfiguration.GetPaylineColors(), (this.mathModel as HydraRoyalSeriesMathClass).GetReelProbsForSet(0));

            // Every reel set, including any the base created, gets GetMultiplierForPayout as its
            // payout multiplier source, so free spins pay times five across all of them.
            for (int ii = 0; ii < this.pListReelSets.Size(); ii++)
            {
                HydraReelSet pReelSet = this.pListReelSets.At(ii);
                pReelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
            }
        }

        public override void InitInfotexts()
        {
            base.InitInfotexts();

            // The main infotext is refreshed when a spin starts.
            this.pInfoText_Main = new HydraInfotext(1, 3);
            this.pInfoText_Main.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);

            PhantomSprite tempSprite = new PhantomSprite();
            tempSprite.CreateFromTileMap(assetMap_GameOfDragonsI.pTileMap_InfoText);
            tempSprite.SetMidPosition(this.pList_RoyalBaseCoords.At(18).Center());

            // Adds five entries that share one sprite. EnterNewInfotext selects the tile by entry
            // index, so entry 2 fades in tile 2 of the info-text tilemap.
            for (int ii = 0; ii < 5; ++ii)
            {
                this.pInfoText_Main.AddInfotextSpriteAndTransitionDelegates(tempSprite, this.EnterNewInfotext, null);
            }

            // The free-spin infotext has a single static texture with no-op transitions. It starts
            // disabled and is turned on in ResetSpinBasedVariables during free spins.
            this.pInfoText_Free = new HydraInfotext(1, 1);

            tempSprite = new PhantomSprite();
            tempSprite.CreateFromPhantomTexture(assetMap_GameOfDragonsI.pTexture_FSInfotext);
            tempSprite.SetMidPosition(this.pList_RoyalBaseCoords.At(18).Center());

            this.pInfoText_Free.AddInfotextSpriteAndTransitionDelegates(tempSprite, this.DoNothingForInfotext, this.DoNothingForInfotext);

            this.pInfoText_Free.SetEnabled(false);
        }

        protected override void InitSymbolLists()
        {
	        // Builds all 19 symbols with their anim tilemap, size, pays and rank. InitSymbolRanks
	        // must already have filled iSymbolRank.
	        for (int i = 0; i < 19; ++i)
	        {
		        HydraSymbol tempSym = new HydraSymbol(i, this.assetMap_GameOfDragonsI.pAnimTilemaps_Main[i], 0.12421875f, 0.1875f);
		        tempSym.SetSymbolPay(this.mathModel.GetHydraSymbolPays(i));

                tempSym.SetSymbolRank(this.iSymbolRank[i]);

		        this.pSymbols_Main[i] = tempSym;
	        }

	        // Symbol 0 is set up as the wild.
	        this.pSymbols_Main[0].SetWildBehavior(true, true);
	        this.pSymbols_Main[0].SetPaylineMultiplierBehavior(1, false);
	        this.pSymbols_Main[0].SetUsesMultiplierWithMaxPay(false);

	        // Symbol 18 is set up as the bonus scatter, the same ID that GetScatterPaySymbol
	        // returns and that FreeSpinTriggerConditionsMet counts.
	        this.pSymbols_Main[18].SetIsBonusSymbol(true);
	        this.pSymbols_Main[18].SetWildBehavior(false, false);
	        this.pSymbols_Main[18].SetIsScatterSymbol(true);
	        this.pSymbols_Main[18].SetRenderBehavior(true, true);

	        // Pairs symbols 6–11 with 12–17 as tall-symbol pieces. For example, ii = 6 links 6 and
	        // 12, and ii = 11 links 11 and 17. Each partner 12–17 takes the pays of its partner
	        // 6–11, and these are the symbols IsSymbolEligibleForProgressive accepts.
	        for (int ii = 6; ii <= 11; ++ii)
	        {
		        this.pSymbols_Main[ii].AddTallSymbolPiece(ii + 6);
		        this.pSymbols_Main[ii + 6].AddTallSymbolPiece(ii);
		        this.pSymbols_Main[ii + 6].SetIsBonusSymbol(false);
		        this.pSymbols_Main[ii + 6].SetWildBehavior(false, true);
		        this.pSymbols_Main[ii + 6].SetIsScatterSymbol(false);
		        this.pSymbols_Main[ii + 6].SetRenderBehavior(true, true);
		        this.pSymbols_Main[ii + 6].SetSymbolPay(this.mathModel.GetHydraSymbolPays(ii));
	        }
        }

        protected override void InitSymbolRanks()
        {
	        base.InitSymbolRanks();

	        // Writes into the base array in place. Ranks 12 and 13 copy those of their tall
	        // partners 6 and 7, while other entries keep the base values.
	        int[] ranks = this.iSymbolRank;
	        ranks[0] = 0;
	        ranks[1] = 1;
	        ranks[2] = 2;
	        ranks[3] = 3;

	        ranks[4] = 4;
	        ranks[5] = 5;
	        ranks[6] = 6;
	        ranks[7] = 7;

	        ranks[12] = 6;
	        ranks[13] = 7;
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

	        // 30 paylines, all bet, and six paychart pages.
	        this.m_iNumberOfPaylines = 30;
	        this.m_iPaylinesBetCount = 30;

	        this.m_iNumberOfPaycharts = 6;

	        this.m_iPaylinesBetCount = this.m_iNumberOfPaylines;

	        // Bet per line starts from the shared config default.
	        this.m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

	        // The symbol-name sprite starts empty and hidden. HandleShowWinningLine fills in its
	        // text and fades it in.
	        this.pSprite_PayDetailsSymbolFont.CreateFromText(string.Empty, GetSymbolFont());
	        this.pSprite_PayDetailsSymbolFont.SetMidPosition(this.pList_RoyalBaseCoords.At(31).Center());
	        this.pSprite_PayDetailsSymbolFont.SetDrawWithinWidth(this.pList_RoyalBaseCoords.At(31).w);
	        this.pSprite_PayDetailsSymbolFont.SetFadeLevel(0.0f);

	        // Both detail fonts are nudged down by 0.0125 from their current positions, so running
	        // this more than once would shift them further.
	        this.pSprite_PayDetailsCountFont.SetMidPositionXY(this.pSprite_PayDetailsCountFont.GetMidPosition().x, this.pSprite_PayDetailsCountFont.GetMidPosition().y - 0.0125f);
	        this.pSprite_PayDetailsSymbolFont.SetMidPositionXY(this.pSprite_PayDetailsSymbolFont.GetMidPosition().x, this.pSprite_PayDetailsSymbolFont.GetMidPosition().y - 0.0125f);

	        // The free-spin and retrigger counters share one tilemap and start hidden.
	        // GetFreeSpinsAwardedTile picks the tile.
	        this.pSprite_FreeSpinsAwardedNumbers.CreateFromTileMap(assetMap_GameOfDragonsI.pTileMap_FSAwarded);
	        this.pSprite_FreeSpinsAwardedNumbers.SetMidPosition(this.pList_RoyalBaseCoords.At(28).Center());
	        this.pSprite_FreeSpinsAwardedNumbers.SetFadeLevel(0.0f);

	        this.pSprite_RetriggerAwardedNumbers.CreateFromTileMap(assetMap_GameOfDragonsI.pTileMap_FSAwarded);
	        this.pSprite_RetriggerAwardedNumbers.SetMidPosition(this.pList_RoyalBaseCoords.At(29).Center());
	        this.pSprite_RetriggerAwardedNumbers.SetFadeLevel(0.0f);
        }

        protected override void InitCheatWindow()
        {
	        base.InitCheatWindow();

	        int iScreenInDex, iReel;
	        // One free-spin cheat screen with a single stop per reel. The array is sized by
	        // iNumberOfReels, but five stops are written, so this needs at least five reels.
	        int[][][] iFreeSpinCheatScreens = new int[1][][];

	        for (iScreenInDex = 0; iScreenInDex < 1; ++iScreenInDex)
	        {
		        iFreeSpinCheatScreens[iScreenInDex] = new int[this.iNumberOfReels][];

		        for (iReel = 0; iReel < this.iNumberOfReels; ++iReel)
			        iFreeSpinCheatScreens[iScreenInDex][iReel] = new int [1];
	        }

	        iFreeSpinCheatScreens[0][0][0] = 200;
	        iFreeSpinCheatScreens[0][1][0] = 47;
	        iFreeSpinCheatScreens[0][2][0] = 18;
	        iFreeSpinCheatScreens[0][3][0] = 53;
	        iFreeSpinCheatScreens[0][4][0] = 23;

	        // Registers the free-spin screen and three custom progressive cheats, each bound to
	        // one of the handlers below.
	        this.pCheatWindow.ActivateFreeSpinCheat(iFreeSpinCheatScreens);
	        this.pCheatWindow.AddCustomCheat("Minor Progressive", new HydraPhantomButton.HandleButtonEvent(CheatMinorProgressive), true);
	        this.pCheatWindow.AddCustomCheat("Major Progressive", new HydraPhantomButton.HandleButtonEvent(CheatMajorProgressive), true);
	        this.pCheatWindow.AddCustomCheat("Grand Progressive", new HydraPhantomButton.HandleButtonEvent(CheatGrandProgressive), true);
        }

        /// <summary>
        /// Moves each reel to a fixed stop and then tells the reel set to use those stops on the
        /// next spin. The three progressive cheats differ only in the stops for reels 3 and 4.
        /// iCheats holds five entries while the loop runs to GetNumberOfReels, so a set with more
        /// than five reels would index past it.
        /// </summary>
        private void CheatMinorProgressive(ButtonEvent e)
        {
	        int iReelIndex;
	        int[][] iCheats = new int[5][];
	        HydraReelSet pSet = this.pListReelSets.At(GetAppropriateReelSet());

	        iCheats[0] = new int[1];
	        iCheats[1] = new int[1];
	        iCheats[2] = new int[1];
	        iCheats[3] = new int[1];
	        iCheats[4] = new int[1];
	        iCheats[0][0] = 190;
	        iCheats[1][0] = 113;
	        iCheats[2][0] = 65;
	        iCheats[3][0] = 0;
	        iCheats[4][0] = 0;

	        // The reel positions are set directly before CheatAllReels, so the reels also sit at
	        // the cheat stops right away.
	        for (iReelIndex = 0; iReelIndex < pSet.GetNumberOfReels(); ++iReelIndex)
		        pSet.GetReel(iReelIndex).SetReelPosition(iCheats[iReelIndex][0]);

	        pSet.CheatAllReels(iCheats);
	        pSet.SetReelsToCheat();
        }
        private void CheatMajorProgressive(ButtonEvent e)
        {
	        int iReelIndex;
	        int[][] iCheats = new int[5][];
	        HydraReelSet pSet = this.pListReelSets.At(GetAppropriateReelSet());

	        iCheats[0] = new int[1];
	        iCheats[1] = new int[1];
	        iCheats[2] = new int[1];
	        iCheats[3] = new int[1];
	        iCheats[4] = new int[1];
	        iCheats[0][0] = 190;
	        iCheats[1][0] = 113;
	        iCheats[2][0] = 65;
	        iCheats[3][0] = 23;
	        iCheats[4][0] = 0;

	        for (iReelIndex = 0; iReelIndex < pSet.GetNumberOfReels(); ++iReelIndex)
		        pSet.GetReel(iReelIndex).SetReelPosition(iCheats[iReelIndex][0]);

	        pSet.CheatAllReels(iCheats);
	        pSet.SetReelsToCheat();
        }
        private void CheatGrandProgressive(ButtonEvent e)
        {
	        int iReelIndex;
	        int[][] iCheats = new int[5][];
	        HydraReelSet pSet = this.pListReelSets.At(GetAppropriateReelSet());

	        iCheats[0] = new int[1];
	        iCheats[1] = new int[1];
	        iCheats[2] = new int[1];
	        iCheats[3] = new int[1];
	        iCheats[4] = new int[1];
	        iCheats[0][0] = 190;
	        iCheats[1][0] = 113;
	        iCheats[2][0] = 65;
	        iCheats[3][0] = 23;
	        iCheats[4][0] = 11;

	        for (iReelIndex = 0; iReelIndex < pSet.GetNumberOfReels(); ++iReelIndex)
		        pSet.GetReel(iReelIndex).SetReelPosition(iCheats[iReelIndex][0]);

	        pSet.CheatAllReels(iCheats);
	        pSet.SetReelsToCheat();
        }

        public override void InitBonusTriggered()
        {
	        base.InitBonusTriggered();

	        // The ID of the bonus being started decides whether an achievement special event is
	        // sent.
	        int iUniqueBonusID = this.GetCurrentBonusID();

	        // Bonus 97 counts one step toward the retrigger achievement on each start.
	        if (iUniqueBonusID == 97)
	        {
		        // Special Event for freespins retrigger achievement
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SpecialEvents.EVENT_1, 1));

                Debug.Log("Achievement Broadcast: #24 Retrigger the bonus 5 times.  Special Event, ID = 0, Incr. = 1");
	        }
	        else if (iUniqueBonusID == 110)
	        {
		        WinningLineInfo pWinLine;

		        pWinLine = this.m_CurrentBonusStack.Last().line;

		        // Special Event for Grand Progressive Win
		        if (pWinLine != null)
		        {
			        if(this.iCurrentProgressiveType == 0)
			        {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SpecialEvents.EVENT_2, 1));

                        Debug.Log("Achievement Broadcast: #25 Win the Grand Progressive.  Special Event, ID = 1, Incr. = 1");
			        }
		        }
	        }
        }

        protected override void InitFSRetrigger()
        {
	        base.InitFSRetrigger();

	        // Both infotexts are hidden while a retrigger is presented. ResetSpinBasedVariables
	        // turns the right one back on at the next spin.
	        this.pInfoText_Main.SetEnabled(false);
	        this.pInfoText_Free.SetEnabled(false);
        }

        protected override void InitProgressivePayBonus()
        {
            // The payout is read before the reset, since the reset overwrites the same slot. With
            // a stored value of 500 and a bet per line of 25, the bonus win is 12500, and then the
            // tier returns to its math-model reset value.
            int iCurrentProgressive = this.iCurrentProgressiveType;
            this.m_i64BonusWinAmount = GetProgressivePayout(iCurrentProgressive);

            ResetProgressiveAwardValue(iCurrentProgressive);

            CheckPayoutStatus();
        }

        protected override PhantomFont GetPayDetailsFont()
        {
	        return this.assetMap_GameOfDragonsI.pFont_InfoBoxWin;
        }

        protected PhantomFont GetSymbolFont()
        {
	        return this.assetMap_GameOfDragonsI.pFont_SymbolFont;
        }

        protected override string GetSymbolsStringRepresentation(int iSymbolInput)
        {
	        // One string per symbol ID 0–18, shown in the symbol font. An ID outside that range
	        // throws IndexOutOfRangeException.
	        string[] strSymbols = new string[]
	        {
		        "A",
		        "B",
		        "C",
		        "D",
		        "E",
		        "F",
		        "G",
		        "I",
		        "K",
		        "M",
		        "O",
		        "Q",
		        "H",
		        "J",
		        "L",
		        "N",
		        "P",
		        "R",
		        "S"
	        };

	        return strSymbols[iSymbolInput];
        }

        private void AdjustDetailsFontPositions()
        {
	        // Recentres the pay-details text on base coord 32 and drops it by 0.0125. Callers run
	        // this before setting text, and some then move the text again.
	        this.pSprite_PayDetailsFont.SetMidPosition(this.pList_RoyalBaseCoords.At(32).Center());
	        this.pSprite_PayDetailsFont.SetMidPositionXY(this.pSprite_PayDetailsFont.GetMidPosition().x, this.pSprite_PayDetailsFont.GetMidPosition().y - 0.0125f);
        }

        protected override int GetScatterPaySymbol()
        {
	        return 18;
        }

        #endregion

        #region Methods

        public override void RenderInfoBox()
	    {
		    base.RenderInfoBox();

		    this.pInfoText_Main.Update();
		    this.pInfoText_Main.Draw();

		    this.pInfoText_Free.Update();
		    this.pInfoText_Free.Draw();
	    }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Exactly one infotext is enabled per spin: the main one in the base game and the free
            // one during free spins.
            this.pInfoText_Main.SetEnabled(!this.m_bDoingFreeSpins);
	        this.pInfoText_Free.SetEnabled(this.m_bDoingFreeSpins);
        }

        protected override void HandleWinningSpin(long lWinAmount)
        {
	        base.HandleWinningSpin(lWinAmount);

	        // A winning spin hides both infotexts so the win display can use the info box.
	        this.pInfoText_Main.SetEnabled(false);
	        this.pInfoText_Free.SetEnabled(false);
        }

        protected override bool FreeSpinTriggerConditionsMet()
        {
            // Free spins trigger, or retrigger, on three or more bonus symbols on the reel set in
            // play.
            int iNumberOfTriggerSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet());

	        return iNumberOfTriggerSymbols >= 3;
        }

        protected int GetNumberOfProgressiveSymbolsOnReelsThatWillTriggerBonus(int iSetID)
	    {
            int iNumberOfSymbols = 0;

            // Passes iNumberOfReels as the reel index of GetNumberOfProgressiveSymbolsOnReel, so
            // the count covers that single reel index and not all reels.
            iNumberOfSymbols = GetNumberOfProgressiveSymbolsOnReel(iSetID, this.iNumberOfReels);

            return iNumberOfSymbols;
        }

        protected override bool IsSymbolEligibleForProgressive(int iSymbolImageIndex)
        {
	        bool bEligible = false;

	        // Only symbols 12–17, the tall pieces paired with 6–11 in InitSymbolLists, count
	        // toward a progressive.
	        switch (iSymbolImageIndex)
	        {
		        case 12:
		        case 13:
		        case 14:
		        case 15:
		        case 16:
		        case 17:
			        bEligible = true;
			        break;
	        }

	        return bEligible;
        }

        private float EnterNewInfotext(PhantomSprite infoTextSprite, float fStartTime, int iInfoTextIndex)
        {
	        // Queues a fade of the shared sprite, then shows the tile whose index matches the
	        // infotext entry. Returning 0 adds no extra duration.
	        infoTextSprite.QueueFade(fStartTime, 0f, 1f, 0f);
	        infoTextSprite.SetCurrentTile(iInfoTextIndex);

	        return 0f;
        }

        private float DoNothingForInfotext(PhantomSprite infoTextSprite, float fStartTime, int iInfoTextIndex)
        {
	        return 0f;
        }

        public override int GetMultiplierForPayout()
        {
	        // Free-spin wins are multiplied by five, and the base game uses the base multiplier.
	        // Each reel set gets this method as its multiplier source in InitReelSets.
	        if (this.m_bDoingFreeSpins)
	        {
		        return 5;
	        }

	        return base.GetMultiplierForPayout();
        }

        protected override void HandleShowWinningLine(SlotEvent e)
        {
	        SlotEventShowWinningLine pShowWinningLineEvent = e as SlotEventShowWinningLine;

	        // All three progressive banners are hidden first, so at most one is visible after this
	        // handler runs.
	        for (int ii = 0; ii < 3; ++ii)
	        {
		        this.pSprites_ProgressiveAwardedLevel[ii].SetFadeLevel(0.0f);
		        this.pSprites_ProgressiveAwardedBackgrounds[ii].SetFadeLevel(0.0f);
	        }

	        // Every field comes from the line currently being shown, given by currentShowingIndex.
	        int winningLineIndex = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).paylineIndex;
	        long creditsWon = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).creditsWon;
	        HydraSymbol pHydraPayoutSymbol = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).GetWinningHydraSymbol();
	        int symbolType = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).GetWinningSymbol();
	        int winningSymbolCount = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).winningSymbolCount;
	        int iMultiplier = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).iPaylineMultiplier;

	        // A non-negative index is a real payline. Negative indexes are the scatter, bonus and
	        // progressive lines handled in the else branch.
	        if (winningLineIndex >= 0)
	        {	
		        this.pSprite_ScatterPay.SetFadeLevel(0.0f);
		        this.pSprite_InitiatingSpin.SetFadeLevel(0.0f);
		        this.pSprite_BonusPay.SetFadeLevel(0.0f);

                this.pSprite_WinOnLine.SetFadeLevel(1.0f);
                this.pSprite_WinOnLineFont.SetFadeLevel(1.0f);
                this.pSprite_WinOnLineFont.SetText((winningLineIndex + 1).ToString());

                this.pSprite_PayDetailsCountFont.SetFadeLevel(1.0f);
                this.pSprite_PayDetailsCountFont.SetText(winningSymbolCount.ToString());

                this.pSprite_PayDetailsSymbolFont.SetFadeLevel(1.0f);
                this.pSprite_PayDetailsSymbolFont.SetText(GetSymbolsStringRepresentation(symbolType));

                this.pSprite_PayDetailsFont.SetFadeLevel(1.0f);
                AdjustDetailsFontPositions();
                this.pSprite_PayDetailsFont.SetText(GetLinePayTextForPayline(winningLineIndex, creditsWon, iMultiplier, symbolType, winningSymbolCount));

                if(iMultiplier == 1)
                {
	                this.pSprite_PayDetailsFont.SetMidPositionXY(this.pSprite_PayDetailsFont.GetMidPosition().x, this.pSprite_PayDetailsFont.GetMidPosition().y);
                }
	        }
	        else
	        {
		        // Non-payline wins are labelled with the scatter symbol, 18, instead of the line's
		        // own symbol.
		        symbolType = GetScatterPaySymbol();

		        if (DoesGameHaveProgressivePayout())
		        {
			        // A winning symbol in 12–17 marks the progressive line built by
			        // SetWinningLinesForProgressive. Its banner is chosen by
			        // iCurrentProgressiveType, which must already be 0, 1 or 2.
			        if (IsSymbolEligibleForProgressive(pHydraPayoutSymbol.GetIndex()))
			        {
				        this.pSprites_ProgressiveAwardedLevel[this.iCurrentProgressiveType].SetFadeLevel(1.0f);
				        this.pSprites_ProgressiveAwardedBackgrounds[this.iCurrentProgressiveType].SetFadeLevel(1.0f);

				        this.pSprite_WinOnLine.SetFadeLevel(0.0f);
				        this.pSprite_WinOnLineFont.SetFadeLevel(0.0f);

				        this.pSprite_ScatterPay.SetFadeLevel(0.0f);
				        this.pSprite_InitiatingSpin.SetFadeLevel(0.0f);
				        this.pSprite_BonusPay.SetFadeLevel(0.0f);
				        this.pSprite_PayDetailsCountFont.SetFadeLevel(0.0f);
				        this.pSprite_PayDetailsSymbolFont.SetFadeLevel(0.0f);

				        this.pSprite_PayDetailsFont.SetFadeLevel(1.0f);
				        AdjustDetailsFontPositions();
				        // The amount text is centred on base coord 35 with the same 0.0125 drop.
				        // The second flag of the money string is true when the bet per line is 100
				        // or more.
				        this.pSprite_PayDetailsFont.SetMidPositionXY(this.pList_RoyalBaseCoords.At(35).Center().x, this.pList_RoyalBaseCoords.At(35).Center().y - 0.0125f);
				        this.pSprite_PayDetailsFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, (m_iBetPerLine >= 100), true, 1));
			        }
			        else
			        {
				        this.pSprite_WinOnLine.SetFadeLevel(0.0f);
				        this.pSprite_WinOnLineFont.SetFadeLevel(0.0f);

				        this.pSprite_PayDetailsFont.SetFadeLevel(1.0f);
				        AdjustDetailsFontPositions();

				        if (symbolType != -1)
				        {
					        this.pSprite_PayDetailsFont.SetText(GetLinePayTextForPayline(winningLineIndex, creditsWon, iMultiplier, symbolType, winningSymbolCount));
				        }

				        // Just after free spins end, the line type chooses the label. A FREE_SPINS
				        // line shows the initiating-spin label, and its amount is replaced by
				        // iFreeSpinWinOffset. A SPECIFIC_SYMBOLS line shows the bonus-pay label.
				        if (this.bJustTransitionedOutOfFS)
				        {
					        if (pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).winningLineType == WinningLineTypes.FREE_SPINS)
					        {
                                pSprite_InitiatingSpin.SetFadeLevel(1.0f);
						        pSprite_BonusPay.SetFadeLevel(0.0f);

						        creditsWon = this.iFreeSpinWinOffset;
					        }
					        else if (pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					        {
						        pSprite_BonusPay.SetFadeLevel(1.0f);
						        pSprite_InitiatingSpin.SetFadeLevel(0.0f);
					        }

					        this.pSprite_ScatterPay.SetFadeLevel(0.0f);
					        this.pSprite_PayDetailsCountFont.SetFadeLevel(0.0f);
					        this.pSprite_PayDetailsSymbolFont.SetFadeLevel(0.0f);

					        this.pSprite_PayDetailsFont.SetMidPosition(this.pList_RoyalBaseCoords.At(35).Center());
					        this.pSprite_PayDetailsFont.SetMidPositionXY(this.pSprite_PayDetailsFont.GetMidPosition().x, this.pSprite_PayDetailsFont.GetMidPosition().y - 0.0125f);
					        this.pSprite_PayDetailsFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, (m_iBetPerLine >= 100), true, 1));
				        }
				        else
				        {
					        this.pSprite_InitiatingSpin.SetFadeLevel(0.0f);
					        this.pSprite_BonusPay.SetFadeLevel(0.0f);

					        this.pSprite_ScatterPay.SetFadeLevel(1.0f);
					        this.pSprite_PayDetailsCountFont.SetFadeLevel(1.0f);
					        this.pSprite_PayDetailsCountFont.SetText(winningSymbolCount.ToString());
					        this.pSprite_PayDetailsSymbolFont.SetFadeLevel(1.0f);
					        this.pSprite_PayDetailsSymbolFont.SetText(GetSymbolsStringRepresentation(symbolType));
				        }
			        }
		        }
		        else
		        {
			        this.pSprite_WinOnLine.SetFadeLevel(0.0f);
			        this.pSprite_WinOnLineFont.SetFadeLevel(0.0f);

			        this.pSprite_PayDetailsFont.SetFadeLevel(1.0f);
			        AdjustDetailsFontPositions();

			        if (symbolType != -1)
			        {
				        this.pSprite_PayDetailsFont.SetText(GetLinePayTextForPayline(winningLineIndex, creditsWon, iMultiplier, symbolType, winningSymbolCount));
			        }

			        if (this.bJustTransitionedOutOfFS)
			        {
				        if (pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).winningLineType == WinningLineTypes.FREE_SPINS)
				        {
					        this.pSprite_InitiatingSpin.SetFadeLevel(1.0f);
					        this.pSprite_BonusPay.SetFadeLevel(0.0f);
				        }
				        else if (pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex).winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				        {
					        this.pSprite_BonusPay.SetFadeLevel(1.0f);
					        this.pSprite_InitiatingSpin.SetFadeLevel(0.0f);
				        }

				        this.pSprite_ScatterPay.SetFadeLevel(0.0f);
				        this.pSprite_PayDetailsCountFont.SetFadeLevel(0.0f);
				        this.pSprite_PayDetailsSymbolFont.SetFadeLevel(0.0f);

				        AdjustDetailsFontPositions();
				        this.pSprite_PayDetailsFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(creditsWon, (m_iBetPerLine >= 100), true, 1));
			        }
			        else
			        {
				        this.pSprite_InitiatingSpin.SetFadeLevel(0.0f);
				        this.pSprite_BonusPay.SetFadeLevel(0.0f);

				        this.pSprite_ScatterPay.SetFadeLevel(1.0f);
				        this.pSprite_PayDetailsCountFont.SetFadeLevel(1.0f);
				        this.pSprite_PayDetailsCountFont.SetText(winningSymbolCount.ToString());
				        this.pSprite_PayDetailsSymbolFont.SetFadeLevel(1.0f);
				        this.pSprite_PayDetailsSymbolFont.SetText(GetSymbolsStringRepresentation(symbolType));
			        }
		        }
	        }
        }

        /// <summary>
        /// Counts progressive symbols reel by reel from reel 0 and stops at the first reel with
        /// none. For example, one symbol on reels 0, 1 and 2 and none on reel 3 gives 3, even if
        /// reel 4 has one. With one symbol per reel, the result ranges from 0 to the number of
        /// reels.
        /// </summary>
        protected virtual int GetTotalNumberOfProgressiveSymbolsOnReels(int iSetID)
	    {
		    int iNumberOfSymbols = 0;
            int ii = 0;
            bool bHaveAtLeastOneSymbolPerReel = true;
            int iNumberOfSymbolsOnReel = 0;

            for ( ii = 0; ii < pListReelSets[iSetID].GetNumberOfReels() && bHaveAtLeastOneSymbolPerReel; ii++)
            {
                iNumberOfSymbolsOnReel = GetNumberOfProgressiveSymbolsOnReel(iSetID, ii);

                if (iNumberOfSymbolsOnReel > 0)
                {
                    iNumberOfSymbols += iNumberOfSymbolsOnReel;
                }
                else
                {
                    bHaveAtLeastOneSymbolPerReel = false;
                    break;
                }
            }

            return iNumberOfSymbols;
	    }

	    /// <summary>
	    /// Scans visible rows 1 to N; row 0 is skipped. With 3 visible rows it checks rows 1, 2 and
	    /// 3. When OneTriggerSymbolPerReelMax is true, the count is 0 or 1.
	    /// </summary>
	    protected int GetNumberOfProgressiveSymbolsOnReel(int iSetID, int iReelID)
	    {
            int iNumberOfSymbols = 0;
            int ii = 0;

            for (ii = 1; ii < (pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelID) + 1); ii++)
            {
                HydraSymbol tempSymbolImage = this.pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, ii);

                if (IsSymbolEligibleForProgressive(tempSymbolImage.GetIndex()))
                {
                    iNumberOfSymbols++;
                    if (OneTriggerSymbolPerReelMax())
                    {
                        break;
                    }
                }
            }

            return iNumberOfSymbols;
	    }

	    /// <summary>
	    /// Returns null when the reel has no progressive symbol. Otherwise it returns the first
	    /// match when one per reel is the maximum, or the last match when it is not.
	    /// </summary>
	    protected HydraSymbol GetProgressiveSymbolOnReel(int iSetID, int iReelID)
	    {
		    HydraSymbol theProgressiveSym = null;

		    for (int ii = 1; ii < (pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelID) + 1); ii++)
		    {
			    HydraSymbol tempSymbolImage = this.pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, ii);

			    if (IsSymbolEligibleForProgressive(tempSymbolImage.GetIndex()))
			    {
				    theProgressiveSym = tempSymbolImage;
				    if (OneTriggerSymbolPerReelMax())
				    {
					    break;
				    }
			    }
		    }

		    return theProgressiveSym;
	    }

	    /// <summary>
	    /// Yields exactly one entry per reel in reel order, with null for a reel that has no
	    /// progressive symbol. AddPrePayBonusRoundsToQueue relies on those nulls to find where the
	    /// leftmost run ends.
	    /// </summary>
	    protected PhantomArrayList<HydraSymbol> GetProgressiveSymbolsOnReels(int iSetID)
	    {
            PhantomArrayList<HydraSymbol> pProgSyms = new PhantomArrayList<HydraSymbol>();
            int ii = 0;

            for (ii = 0; ii < (pListReelSets[iSetID].GetNumberOfReels()); ii++)
            {
                pProgSyms.Add(GetProgressiveSymbolOnReel(iSetID, ii));
            }

            return pProgSyms;
	    }

        protected override bool DoesGameHaveProgressivePayout()
        {
	        return true;
        }

        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            float timeToShow = 0f;

            if (iBonusID == 96)
            {
                // For bonus 96, the trigger is shown for the length of the scatter symbol
                // animation, or for 10 seconds when insta-spins are on. Other bonuses use the base
                // timing.
                timeToShow = this.bInstaSpinsEnabled ? 10f : this.pSymbols_Main[18].GetAnimationDuration();
            }
            else
            {
                timeToShow = base.GetTimeToShowTriggeredForBonus(iBonusID);
            }

            return timeToShow;
        }

        protected override bool DoesGameSpoofFreeSpinWinOffsetCountup()
        {
        	return true;
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
	        // A retrigger is queued before any progressive and only during free spins.
	        // bHasRetriggered records it for later steps.
	        if (FreeSpinTriggerConditionsMet() && this.m_bDoingFreeSpins)
	        {
		        this.bHasRetriggered = true;
		        AddRetriggerBonusToQueue(theQueue);
	        }

	        if (DoesGameHaveProgressivePayout())
	        {
		        int iNumberOfProgressivesOnReels = GetTotalNumberOfProgressiveSymbolsOnReels(GetAppropriateReelSet());

		        // A progressive needs at least three consecutive reels from the left. Counts 5, 4
		        // and 3 map to tiers 0, 1 and 2. Any other count above 2 leaves
		        // iCurrentProgressiveType at its previous value.
		        if (iNumberOfProgressivesOnReels > 2)
		        {
			        switch(iNumberOfProgressivesOnReels)
			        {
				        case 5:
					        this.iCurrentProgressiveType = 0;
					        break;
				        case 4:
					        this.iCurrentProgressiveType = 1;
					        break;
				        case 3:
					        this.iCurrentProgressiveType = 2;
					        break;
				        default:
					        break;
			        }

			        PhantomArrayList<HydraSymbol> pProgressives = GetProgressiveSymbolsOnReels(GetAppropriateReelSet());

			        // Keeps the leftmost run of reels that have a progressive symbol and stops at
			        // the first null. Its size, 3 to 5 for a qualifying count, limits which reels
			        // SetWinningLinesForProgressive marks.
			        PhantomArrayList<HydraSymbol> tempSyms = new PhantomArrayList<HydraSymbol>();
                    bool bContinue = true;
			        for (int ii = 0; ii < pProgressives.Size() && bContinue; ++ii)
			        {
				        if (pProgressives[ii] != null)
				        {
                            if (bContinue)
                            {
                                tempSyms.Add(pProgressives[ii]);
                            }
				        }
				        else
				        {
					        bContinue = false;
					        break;
				        }
			        }

			        // The progressive is queued as bonus 110. It has no trigger display or
			        // transition time, leaves the HUD visible, shows payline info and pays through
			        // the payout task queue.
			        BonusInformation bInfo = new BonusInformation();
			        bInfo.eTaskType = BonusRoundTasks.BONUS;
			        bInfo.iUniqueID = 110;
			        bInfo.bHideHUDItems = false;
			        bInfo.bNeedsToShowPaylineInfo = true;
			        bInfo.fTimeToShowTriggered = 0f;
			        bInfo.fTimeToTransitionOutOf = 0f;
			        bInfo.m_bUsePayoutTaskQueue = true;

			        // SetWinningLinesForProgressive replaces bInfo.line with a new line of type
			        // SPECIFIC_SYMBOLS. That type is the one HandleShowWinningLine sees.
			        bInfo.line.winningLineType = WinningLineTypes.BONUS;
			        SetWinningLinesForProgressive(bInfo, tempSyms, GetAppropriateReelSet(), this.IsSymbolEligibleForProgressive);

			        AddBonusToQueue(bInfo, theQueue);
		        }
	        }
        }

        /// <summary>
        /// Builds one line covering every eligible symbol on the reels whose index is below the
        /// size of winningSymbols. Because that list is the leftmost run, a symbol on a reel after
        /// the run is skipped. The last eligible symbol found becomes the line's winning symbol.
        /// </summary>
        private void SetWinningLinesForProgressive(BonusInformation pBonusInfo, PhantomArrayList<HydraSymbol> winningSymbols, int iSetID, DelegateIsProgressiveSymbol IsSpecificSymbol)
	    {
		    PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
            HydraSymbol tempSymbolImage = null;
		    HydraReelSet pSet = this.pListReelSets.At(iSetID);
		    int ii, jj;

		    WinningLineInfo line = new WinningLineInfo();

		    line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

		    // Rows are scanned 1 to N in each reel, the same 1-based range as
		    // GetNumberOfProgressiveSymbolsOnReel.
		    for (ii = 0; ii < pSet.GetNumberOfReels(); ++ii)
		    {
			    for (jj = 1; jj < (pSet.GetNumberOfVisibleRowsForReel(ii) + 1); ++jj)
			    {
				    tempSymbolImage = pSet.GetHydraSymbolImage(ii, jj);

				    if (IsSymbolEligibleForProgressive(tempSymbolImage.GetIndex()))
				    {
					    if (ii < winningSymbols.Size())
					    {
						    line.AddSymbolOfInterest(ii, jj);
						    line.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(SlotTypes.UNITY_5X3);
						    line.SetWinningHydraSymbol(tempSymbolImage);
						    symbolsInPayline.Add(tempSymbolImage);
					    }
				    }
			    }
		    }

		    line.winningSymbolCount = symbolsInPayline.Size();

		    line.SetSymbolsInPayline(symbolsInPayline);
		    // Payboxes are switched off, so only the marked symbols of interest highlight the win.
		    line.SetUsesPayboxes(false);

		    // The line is also added to the reel set's winning lines, so it is presented together
		    // with the other wins of the spin.
		    pSet.AddWinningLine(line);

		    pBonusInfo.line = line;
		    pBonusInfo.line.winningSymbolCount = line.winningSymbolCount;
		    pBonusInfo.line.payboxColor = line.payboxColor;
		    pBonusInfo.line.SetWinningHydraSymbol(line.GetWinningHydraSymbol());
		    pBonusInfo.line.SetSymbolsInPayline(line.GetSymbolsInPayline());
		    // Records the winning symbol's type on the line that the bonus now holds.
		    pBonusInfo.line.winningSymbolTypes.Add(line.GetWinningSymbol());
	    }

        protected override int GetProgressiveAwardLevelFromWinningLineInfo(WinningLineInfo tempLine)
        {
	        int ii;
	        PhantomArrayList<HydraSymbol> symbolsInPayline = tempLine.GetSymbolsInPayline();
	        HydraSymbol tempSydBol = null;
	        // Finds the first non-wild symbol on the line and derives the award level from its
	        // index. If every symbol is wild, the loop ends on the last symbol, which is then
	        // used.
	        for (ii = 0; ii < symbolsInPayline.Size(); ++ii)
	        {
		        tempSydBol = symbolsInPayline.At(ii);

		        if(!tempSydBol.SymbolIsWild())
		        {
			        break;
		        }
	        }

	        return GetProgressiveAwardLevelFromSymbolIndex(tempSydBol.GetIndex());
        }

	    private bool IsProgressivePossibleOnPayline(WinningLineInfo payline)
	    {
		    // True for an eligible symbol that fills five positions, or four when that symbol is a
		    // scatter.
		    return (IsSymbolEligibleForProgressive(payline.GetWinningSymbol()) && (payline.winningSymbolCount == 5 || (payline.winningSymbolCount == 4 && payline.GetWinningHydraSymbol().IsScatterSymbol())));
	    }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Marks the spin as paid and ends any skill stop before any totals are computed.
            this.m_bPaidOutThisSpin = true;
            this.m_bDoingSkillStop = false;

            // Payline payouts are computed before scatter payouts. GetTotalWinAmount then reads
            // both results.
            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }

            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

	        // When anti-cheat is on, the tracked bet per line is compared with the live value, and
	        // the result is recorded as spin analytics.
	        if (SlotGame.CONFIG_AntiCheatEnabled)
	        {
		        this.valueTracker.DoComparisonOnValue(this.betPerLineTrackerHandle, this.m_iBetPerLine);
		        this.slotAnalytics.RecordIsSpinClean(this.betPerLineTrackerHandle.GetIsSecure());
	        }

	        long iWinAmount = GetTotalWinAmount();

            // The payout event is built before SetTempWinningLines runs, but it is broadcast only
            // after that step.
            SlotEventPayout pPayoutEvent = new SlotEventPayout(iWinAmount, GetTotalBetAmount(true), this.m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin());

            if (this.bDoWeNeedToSetTempWinningLines)
	        {
		        SetTempWinningLines();
	        }

            SlotEventDispatcher.Broadcast(pPayoutEvent);

            // Session stats are updated only for base-game spins, never for free spins.
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            // A positive total goes to HandleWinningSpin, which hides the infotexts; a zero total
            // goes to HandleLosingSpin.
            if (iWinAmount > 0)
            {
                HandleWinningSpin(iWinAmount);
            }
            else
            {
                HandleLosingSpin();
            }

            // Stamps the time at payout, which the state update timer measures from.
            this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        protected override bool DoesGameInstantlyCountUpFreeSpins()
	    {
		    return true;
	    }

        protected override int GetFreeSpinsAwardedTile(int numOfFreeSpins)
	    {
            // Only an award of 8 free spins has a counter tile, tile 0. Any other count returns
            // -1.
            if (numOfFreeSpins == 8)
            {
		        return 0;
            }
            else
            {
                return -1;
            }
	    }

        private long GetProgressivePayout(int iProgressiveLevel)
        {
	        // Scales the stored tier value by bet per line. iProgressiveLevel must be 0, 1 or 2,
	        // which rules out the initial -1.
	        return this.i64CurrentProgressiveValues[iProgressiveLevel] * this.m_iBetPerLine;
        }

        private void ResetProgressiveAwardValue(int iProgressiveLevel)
        {
            // Restores the paid tier to the reset value from the math model, so its next award
            // starts over from that value.
            this.i64CurrentProgressiveValues[iProgressiveLevel] = (this.mathModel as HydraRoyalSeriesMathClass).GetProgressiveResetValue(iProgressiveLevel);
        }

        #endregion
    }

}
