using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
    /// <summary>
    /// A class to handle the game logic for LadyGodiva
    /// </summary>
    public class LadyGodivaSlotGame : HydraBladeSlotGame
    {
        /// <summary>
        /// The unique LadyGodiva asset map used by this game.
        /// </summary>
        protected LadyGodivaAssetMap pAssetMap_LadyGodiva;

        /// <summary>
        /// The list of symbols used on the LadyGodiva reelset.
        /// </summary>
        protected HydraSymbol[] pSymbols_Main;

        /// <summary>
        /// A sprite to use for timers.
        /// </summary>
        protected PhantomSprite pSprite_Timer;

        /// <summary>
        /// A sprite to help queue sounds.
        /// </summary>
        protected PhantomSprite pSprite_Sounds;

        /// <summary>
        /// A sprite that stores the reelframe background image.
        /// </summary>
        protected PhantomSprite pSprite_ReelFrame;

        /// <summary>
        /// A sprite that stores the Winstack Frame background image.
        /// </summary>
        protected PhantomSprite pSprite_WinstackFrame;

        /// <summary>
        /// A sprite that stores the LadyGodiva Logo to be displayed toward the top of the entire screen.
        /// </summary>
        protected PhantomSprite pSprite_Logo;

        /// <summary>
        /// A sprite that stores the LadyGodiva bet meter background.
        /// </summary>
        protected PhantomSprite pSprite_WinMeter;

        /// <summary>
        /// A sprite that stores the LadyGodiva left panel.
        /// </summary>
        protected PhantomSprite pSprite_LeftPanel;

        /// <summary>
        /// A sprite that stores the LadyGodiva right panel.
        /// </summary>
        protected PhantomSprite pSprite_RightPanel;

        /// <summary>
        /// A sprite that stores the LadyGodiva left WaysToWin text.
        /// </summary>
        protected PhantomSprite pSprite_LeftWaysToWinText;

        /// <summary>
        /// A sprite that stores the LadyGodiva right WaysToWin text.
        /// </summary>
        protected PhantomSprite pSprite_RightWaysToWinText;

        /// <summary>
        /// A sprite that stores the LadyGodiva 'FreeSpinsAwarded' sprite.
        /// </summary>
        protected PhantomSprite pSprite_FreeSpinsAwarded;

        /// <summary>
        /// A sprite that stores the LadyGodiva 'TouchToStart' sprite.
        /// </summary>
        protected PhantomSprite pSprite_TouchToStart;

        /// <summary>
        /// A sprite that stores the LadyGodiva free spins awarded text number. Uses a special LadyGodiva font.
        /// </summary>
        protected PhantomSprite pSprite_FSAwardedText;

        /// <summary>
        /// A sprite that stores the LadyGodiva 'BonusTriggerText' image. Appears at the beginning of a Bonus Trigger.
        /// </summary>
        protected PhantomSprite pSprite_BonusTriggerText;

        /// <summary>
        /// A sprite that stores the LadyGodiva Bonus Guarantee logo.
        /// </summary>
        protected PhantomSprite pSprite_BonusGuarantee;

        /// <summary>
        /// A sprite that stores the LadyGodiva 'RetriggerFrame' image. Appears when the game retriggers.
        /// </summary>
        protected PhantomSprite pSprite_RetriggerFrame;

        /// <summary>
        /// A sprite that stores the LadyGodiva 'RetriggerText' image. Appears when the game retriggers.
        /// </summary>
        protected PhantomSprite pSprite_RetriggerText;

        /// <summary>
        /// A matrix of sprites to indicate when a bonus symbol hits.
        /// </summary>
        protected PhantomSprite[][] pSprites_BonusHit;

        /// <summary>
        /// A minor tracker to track how many bonus symbols have already landed.
        /// </summary>
        protected int iNumBonusSymbolsLanded;

        /// <summary>
        /// A tracker for how many free spins the player has been given.
        /// </summary>
        protected int iNumFreeSpinswon;

        /// <summary>
        /// A list that stores all symbols in the game.
        /// </summary>
        protected PhantomArrayList<HydraSymbol> pList_AllSymbolCombinations = new PhantomArrayList<HydraSymbol>();

        /// <summary>
        /// A list that stores all symbol positions
        /// </summary>
        protected PhantomArrayList<SlotSymbolPosition> pList_AllSymbolCombinationPositions = new PhantomArrayList<SlotSymbolPosition>();

        /// <summary>
        /// An offset to be used to generate the faked free spin victory amount.
        /// </summary>
        private long i64SpoofOffset;

        /// <summary>
        /// A bool to track whether the spoof offset is set currently.
        /// </summary>
        private bool bIsShowingSpoofOffset;

        /// <summary>
        /// A flag that indicates whether the next spin to pay will include free spin wins.
        /// </summary>
        private bool bNextPayoutIncludesFreeSpinWins;

        /// <summary>
        /// The base reelstop time for the Lady Godiva game.
        /// </summary>
        protected float fNormalReelStopTime = 250;

        /// <summary>
        /// Gets the name to display the game under.
        /// </summary>
        /// <returns>string - The name to use for identifying this game.</returns>
        public override string GetSlotName()
        {
            return "Lady Godiva";
        }

        /// <summary>
        /// Initializes all of the asset maps needed by this game.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            pAssetMap_LadyGodiva = new LadyGodivaAssetMap(atlas);

            assetMapManager.Add(pAssetMap_LadyGodiva);
        }

        /// <summary>
        /// Inits record keeping variables before any assets are loaded into memory.
        /// If you have a need to initialize a variable before any sprite allocation, this is where you should do it.
        /// The variables involved don't yet have any textures or animations associated with any of their symbols,
        /// so no graphical initialization should be done this point.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // The meters report 40 lines bet, although the reelsets run as ways-to-win games
            // (SetIsAnywayPayGame below).
            m_iNumberOfPaycharts = 4;
            m_iNumberOfPaylines = 40;
            m_iPaylinesBetCount = 40;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            // -1 marks "no free-spin count set yet". CountupFreeSpinsWon queues nothing while the
            // value is below 1.
            iNumFreeSpinswon = -1;

            pSprite_Timer = new PhantomSprite();
            pSprite_Sounds = new PhantomSprite();

            // Free spins awarded are counted up instantly in the meters. The visible count-up on
            // the awarded banner is queued separately in InitFSTransIn.
            bCountupFreeSpinsInstantly = true;

            SetBasePaylineCycleRate(GetPaylineCycleInterval());
        }

        /// <summary>
        /// Initialize the coordinates for this game.
        /// </summary>
        protected override void InitCoords()
        {
            base.InitCoords();

            CoordLoader pCoords = pAssetMap_LadyGodiva.pCoords;

            //Need to setup a clone of the reelframe coords to function as a zero height rectangle for when 
            //the ReelFrame scales off into the upper left and becomes a nontransparent button
            PhantomRect pReelFramePhantomRect = pCoords.GetRect("ReelFrame");
            // Slot 0 keeps the full reel frame rect. Slot 1 is a zero-height strip along its
            // bottom edge, used as the point the reels shrink toward when the frame scales away.
            // The rect must be cloned before it is changed, or slot 0 would change with it.
            pList_HydraBladeCoords[0] = pReelFramePhantomRect.Clone();
            pReelFramePhantomRect.y += pReelFramePhantomRect.h;
            pReelFramePhantomRect.h = 0;     //To make it zero height, since the actual height left here is useless.
            pList_HydraBladeCoords[1] = pReelFramePhantomRect.Clone();
            pList_HydraBladeCoords[2] = pCoords.GetRect("WinStackFrame");

            pList_HydraBladeCoords[3] = pCoords.GetRect("SidePanelLeft");
            pList_HydraBladeCoords[4] = pCoords.GetRect("SidePanelRight");
            pList_HydraBladeCoords[5] = pCoords.GetRect("WinStackReelFrame");

            pList_HydraBladeCoords[27] = pCoords.GetRect("MiniReelLineFontRect");

            pList_HydraBladeCoords[19] = pCoords.GetRect("PaysText");
            pList_HydraBladeCoords[20] = pCoords.GetRect("PaysFontRect");

            InitScalingVariables();
        }

        /// <summary>
        /// Initialize the game specific base game coordinates.
        /// </summary>
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            pList_HydraBaseCoords[0] = pAssetMap_LadyGodiva.pCoords.GetRect("ReelPlate");
        }

        /// <summary>
        /// Initialize the game specific paychart coordinates.
        /// </summary>
        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();

            CoordLoader pCoords = pAssetMap_LadyGodiva.pCoords;

            pList_HydraPaychartCoords[1] = pCoords.GetRect("ReturnToGame");
            pList_HydraPaychartCoords[0] = pCoords.GetRect("Previous");
            pList_HydraPaychartCoords[2] = pCoords.GetRect("NextButton");
            pList_HydraPaychartCoords[3] = pCoords.GetRect("ReturnToGame");
        }

        /// <summary>
        /// Initialize game specific coordinates that are important for the dashboard.
        /// </summary>
        protected override void InitDashboardCoords()
        {
            base.InitDashboardCoords();

            CoordLoader pCoords = pAssetMap_LadyGodiva.pCoords;

            pList_HydraBladeCoords[14] = pCoords.GetRect("WinMeter");
            pList_HydraBladeCoords[10] = pCoords.GetRect("BankrollMeter");
            pList_HydraBladeCoords[12] = pCoords.GetRect("TotalBetMeter");

            //Font Rects
            pList_HydraBladeCoords[11] = pCoords.GetRect("BankrollFontRect");
            pList_HydraBladeCoords[13] = pCoords.GetRect("TotalBetFontRect");

            pList_HydraBladeCoords[18] = pCoords.GetRect("HelpButton");
            pList_HydraBladeCoords[15] = pCoords.GetRect("WinFontRect");
        }

        /// <summary>
        /// Initialize the game specific dashboard objects.
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();

            if (CONFIG_UseInGameDashboard)
            {

                pDashboard.ActivateButton(0, 2, pAssetMap_LadyGodiva.pTextures_HelpButton, pAssetMap_LadyGodiva.pCoords.GetRect("HelpButton"), pAssetMap_LadyGodiva.pCoords.GetMidPoint("HelpButton"));

                //Base Configuration
                pDashboard.ActivateMeter(0, 2, pAssetMap_LadyGodiva.pFont_Meter, pAssetMap_LadyGodiva.pCoords.GetRect("BankrollFontRect"));
                pDashboard.ActivateDashElement(0, 7, pAssetMap_LadyGodiva.pTexture_BankrollMeter, pAssetMap_LadyGodiva.pCoords.GetMidPoint("BankrollMeter"));

                pDashboard.ActivateMeter(0, 3, pAssetMap_LadyGodiva.pFont_Meter, pAssetMap_LadyGodiva.pCoords.GetRect("TotalBetFontRect"));
                pDashboard.ActivateDashElement(0, 5, pAssetMap_LadyGodiva.pTexture_TotalBetMeter, pAssetMap_LadyGodiva.pCoords.GetMidPoint("TotalBetMeter"));

                //Free Spin Configuration
                pDashboard.ActivateMeter(1, 4, pAssetMap_LadyGodiva.pFont_Meter, pAssetMap_LadyGodiva.pCoords.GetRect("FSRemainingFontRect"));
                pDashboard.ActivateDashElement(1, 6, pAssetMap_LadyGodiva.pTexture_FreeSpinsRemaining, pAssetMap_LadyGodiva.pCoords.GetMidPoint("FreeSpinsRemaining"));


                pDashboard.ActivateMeter(1, 2, pAssetMap_LadyGodiva.pFont_Meter, pAssetMap_LadyGodiva.pCoords.GetRect("BankrollFontRect"));
                pDashboard.ActivateDashElement(1, 7, pAssetMap_LadyGodiva.pTexture_BankrollMeter, pAssetMap_LadyGodiva.pCoords.GetMidPoint("BankrollMeter"));

                pDashboard.ActivateMeter(1, 3, pAssetMap_LadyGodiva.pFont_Meter, pAssetMap_LadyGodiva.pCoords.GetRect("TotalBetFontRect"));
                pDashboard.ActivateDashElement(1, 5, pAssetMap_LadyGodiva.pTexture_TotalBetMeter, pAssetMap_LadyGodiva.pCoords.GetMidPoint("TotalBetMeter"));
            }
        }

        /// <summary>
        /// Inits the celebrations that players will see throughout the course of the GodivaGame.
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();

            HydraBladeSlotCelebrations pCelebrationManager = (HydraBladeSlotCelebrations)pSlotCelebrationManager;

            if (CONFIG_UseInGameDashboard)
            {
                PhantomRect pWinMeterRect = pAssetMap_LadyGodiva.pCoords.GetRect("WinMeter");
                PhantomRect pWinFontRect = pAssetMap_LadyGodiva.pCoords.GetRect("WinFontRect");
                // The win font is nudged slightly upward only for the celebration text. The rect
                // is a fresh copy from GetRect as used here, so the dashboard's own WinFontRect
                // lookup is separate.
                pWinFontRect.y -= 0.0041666667f;

                pCelebrationManager.AddWinMeterBackgroundTexture(pAssetMap_LadyGodiva.pTexture_WinMeter, pWinMeterRect);
                pCelebrationManager.InitWinFonts(pAssetMap_Blade.pFont_Meter, pAssetMap_Blade.pFont_Meter, pWinFontRect, pWinFontRect);
            }

            pCelebrationManager.InitFreeSpinSamples(pAssetMap_LadyGodiva.pSample_GodivaMusicIntro, null, null);
        }

        /// <summary>
        /// Inits the paycharts that are unique to GodivaGame.
        /// </summary>
        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());

            int i;
            for (i = 0; i < pAssetMap_LadyGodiva.pTextures_PayglassPage.Length; i++)
            {
                m_pPaychartObject.AddPaychartPage(pAssetMap_LadyGodiva.pTextures_PayglassPage[i]);
            }

            m_pPaychartObject.ActivateNavigationButton(0, pAssetMap_LadyGodiva.pTextures_BackButton, pAssetMap_LadyGodiva.pCoords.GetRect("Previous"), pAssetMap_LadyGodiva.pCoords.GetMidPoint("Previous"), assetMap_HydraBase.pSample_helpPrevious);
            m_pPaychartObject.ActivateNavigationButton(1, pAssetMap_LadyGodiva.pTextures_ReturnButton, pAssetMap_LadyGodiva.pCoords.GetRect("ReturnToGame"), pAssetMap_LadyGodiva.pCoords.GetMidPoint("ReturnToGame"), assetMap_HydraBase.pSample_helpReturnToGame);
            m_pPaychartObject.ActivateNavigationButton(2, pAssetMap_LadyGodiva.pTextures_NextButton, pAssetMap_LadyGodiva.pCoords.GetRect("NextButton"), pAssetMap_LadyGodiva.pCoords.GetMidPoint("NextButton"), assetMap_HydraBase.pSample_helpNext);
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }

        /// <summary>
        /// Inits the CheatWindow, which allows for the HydraMonkey testing plugin to have quick access to specific reel arrangements.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            int iNumReels = 6;

            //Create some cheats to allow quick access to specific reel arrangements
            //Free Spin Cheat
            int[][][] iFSCheatValues = new int[1][][];
            iFSCheatValues[0] = new int[iNumReels][];
            int i;
            for (i = 0; i < iNumReels; i++)
            {
                iFSCheatValues[0][i] = new int[1];
            }

            iFSCheatValues[0][0][0] = 26;
            iFSCheatValues[0][1][0] = 42;
            iFSCheatValues[0][2][0] = 57;
            iFSCheatValues[0][3][0] = 59;
            iFSCheatValues[0][4][0] = 43;
            iFSCheatValues[0][5][0] = 11;

            pCheatWindow.ActivateFreeSpinCheat(iFSCheatValues);

            //Big Win Cheat
            pCheatWindow.AddCustomCheat("Big Win", CheatBigWin, true);

            //Another Free Spin Cheat
            pCheatWindow.AddCustomCheat("50 Free spins", Cheat50FreeSpin, true);

            //Tons of godivas cheat
            pCheatWindow.AddCustomCheat("Godivas", CheatLotsaGodivas, true);
        }

        /// <summary>
        /// Gets the intro sample for this slot. This gets played when the game loads into memory in the Casino environment, and to test it in standalone mode.
        /// </summary>
        /// <returns>PhantomSample - The PhantomSample of the intro music asset.</returns>
        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_LadyGodiva.pSample_GodivaMusicIntro;
        }

        /// <summary>
        /// Initializes all of the textures that must be pointed towards at varying points throughout the game.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            reelPlateDrawable = pAssetMap_LadyGodiva.pTexture_ReelPlate;
            freeSpinReelPlateDrawable = pAssetMap_LadyGodiva.pTexture_ReelPlate;
        }

        /// <summary>
        /// Initializes all of the sprites needed for this game.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            CoordLoader pCoords = pAssetMap_LadyGodiva.pCoords;

            pSprite_ReelFrame = new PhantomSprite();
            pSprite_ReelFrame.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_ReelFrame);
            pSprite_ReelFrame.SetMidPosition(pCoords.GetMidPoint("ReelFrame"));

            pSprite_WinstackFrame = new PhantomSprite();
            pSprite_WinstackFrame.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_WinstackFrame);
            pSprite_WinstackFrame.SetMidPosition(pCoords.GetMidPoint("WinStackFrame"));

            pSprite_Logo = new PhantomSprite();
            pSprite_Logo.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_Logo);
            pSprite_Logo.SetMidPosition(pCoords.GetMidPoint("Logo"));

            pSprite_WinMeter = new PhantomSprite();

            pSprite_CreditMeterBackground = new PhantomSprite();

            pSprite_TotalBetBackground = new PhantomSprite();

            pSprite_LeftPanel = new PhantomSprite();
            pSprite_LeftPanel.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_SidePanel);
            pSprite_LeftPanel.SetMidPosition(pCoords.GetMidPoint("SidePanelLeft"));

            pSprite_RightPanel = new PhantomSprite();
            pSprite_RightPanel.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_SidePanel);
            pSprite_RightPanel.SetMidPosition(pCoords.GetMidPoint("SidePanelRight"));

            pSprite_LeftWaysToWinText = new PhantomSprite();
            pSprite_LeftWaysToWinText.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_WaysToWinText);
            pSprite_LeftWaysToWinText.SetMidPosition(pCoords.GetMidPoint("WaysToWinText_Left"));

            pSprite_RightWaysToWinText = new PhantomSprite();
            pSprite_RightWaysToWinText.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_WaysToWinText);
            pSprite_RightWaysToWinText.SetMidPosition(pCoords.GetMidPoint("WaysToWinText_Right"));

            pSprite_FreeSpinsAwarded = new PhantomSprite();
            pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_FreeSpinsAwarded);
            pSprite_FreeSpinsAwarded.SetMidPosition(pCoords.GetMidPoint("FSAwardedText"));
            pSprite_FreeSpinsAwarded.SetFadeLevel(0);

            pSprite_TouchToStart = new PhantomSprite();
            pSprite_TouchToStart.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_TouchAnyButton);
            pSprite_TouchToStart.SetMidPosition(pCoords.GetMidPoint("TouchToStart"));
            pSprite_TouchToStart.SetFadeLevel(0);

            pSprite_FSAwardedText = new PhantomSprite("", pAssetMap_LadyGodiva.pFont_FSAwardedFont);
            PhantomRect pTempRect = new PhantomRect(0.640625F, 0.05833333F, 0.075F, 0.0972222F);
            pSprite_FSAwardedText.SetMidPosition(pTempRect.Center());
            pSprite_FSAwardedText.SetScale(1);

            pSprite_BonusTriggerText = new PhantomSprite();
            pSprite_BonusTriggerText.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_BonusTriggerText);
            pSprite_BonusTriggerText.SetMidPosition(pCoords.GetMidPoint("BonusTriggerText"));
            pSprite_BonusTriggerText.SetFadeLevel(0);
            pSprite_BonusTriggerText.SetScale(0.7F);

            pSprite_RetriggerFrame = new PhantomSprite();
            pSprite_RetriggerFrame.CreateFromPhantomTexture(pAssetMap_LadyGodiva.pTexture_RetriggerFrame);
            pSprite_RetriggerFrame.SetMidPosition(pCoords.GetMidPoint("RetriggerFrame"));
            pSprite_RetriggerFrame.SetFadeLevel(0);

            pSprite_RetriggerText = new PhantomSprite("", pAssetMap_LadyGodiva.pFont_FSAwardedFont);
            pSprite_RetriggerText.SetMidPosition(pCoords.GetMidPoint("RetriggerFontRect"));
            pSprite_RetriggerText.SetFadeLevel(0);

            //Initialization of bonus guarantee location
            PhantomRect pBonusGuaranteeRect = pList_HydraBladeCoords[30];

            pSprite_BonusGuarantee = new PhantomSprite();
            pSprite_BonusGuarantee.CreateFromPhantomTexture(pAssetMap_Blade.pTexture_BonusGuarantee);
            pSprite_BonusGuarantee.SetMidPosition(pBonusGuaranteeRect.Center());
            pSprite_BonusGuarantee.SetFadeLevel(0);
        }

        /// <summary>
        /// Overrides the standard MathModel with a GodivaMathModel instead.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();

            mathModel = new LadyGodivaMathClass();
            mathModel.SetMathLoader(pAssetMap_LadyGodiva.pMaths);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Initializes the lists of symbols that exist in the game.
        /// </summary>
        protected override void InitSymbolLists()
        {
            int i;
            float fSymbolWidth = 0.11171875F;
            float fSymbolHeight = 0.15972222F;

            //Initialize the Symbols used in the main game and associate some custom settings with them

            pSymbols_Main = new HydraSymbol[25];

            HydraSymbol pSymbol = null;

            for (i = 0; i < 25; i++)
            {
                pSymbol = new HydraSymbol(i, pAssetMap_LadyGodiva.pAnims_BaseSymbols[i], fSymbolWidth, fSymbolHeight);
                pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                pSymbol.SetSymbolRank(iSymbolRank[i]);
                pSymbols_Main[i] = pSymbol;
            }

            //explicitly set rendering behavior of special symbols -- non-default rendering behavior
            pSymbols_Main[0].SetWildBehavior(true, true);

            // The bonus symbol counts as a scatter anywhere on the reels, without needing
            // adjacency, and is never wild.
            pSymbols_Main[24].SetRenderBehavior(true, true);
            pSymbols_Main[24].SetIsScatterSymbol(true);
            pSymbols_Main[24].SetScattersMustBeAdjacentBehavior(false);
            pSymbols_Main[24].SetIsBonusSymbol(true);
            pSymbols_Main[24].SetScatterCountingBehavior(false);
            pSymbols_Main[24].SetWildBehavior(false, false);

            pSymbols_Main[1].SetRenderBehavior(true, true);

            // Each of 21, 22 and 23 lists the other two as pieces, so the three are treated as one
            // tall symbol whichever piece is seen.
            pSymbols_Main[21].AddTallSymbolPiece(22);
            pSymbols_Main[21].AddTallSymbolPiece(23);
            pSymbols_Main[22].AddTallSymbolPiece(21);
            pSymbols_Main[22].AddTallSymbolPiece(23);
            pSymbols_Main[23].AddTallSymbolPiece(21);
            pSymbols_Main[23].AddTallSymbolPiece(22);
            pSymbols_Main[23].SetRenderBehavior(true, true);

        }

        /// <summary>
        /// Initializes the ranks that dictate which symbols get priority when assigning payouts.
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            //Symbol is ranked in order of its payouts
            iSymbolRank[24] = 0;
            iSymbolRank[1] = 1;
            iSymbolRank[21] = 1;
            iSymbolRank[22] = 1;
            iSymbolRank[23] = 1;
            iSymbolRank[2] = 2;
            iSymbolRank[3] = 3;
            iSymbolRank[5] = 4;
            iSymbolRank[6] = 5;
            iSymbolRank[4] = 6;
            iSymbolRank[7] = 7;
        }

        /// <summary>
        /// Initializes the reelsets, including every reel, that make the slot engine able to spin.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();

            //Only have 1 main reelset for this game
            int[][] reelProbs = ((LadyGodivaMathClass)mathModel).GetReelProbsForSet(0);

            // Both reelsets use the same symbols and the same reel strip probabilities from set 0.
            // Only set 0 is made active and visible, and it is the only one that broadcasts line
            // info.
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, null, null, reelProbs);
            InitReelSet(1, m_iBetPerLine, pSymbols_Main, null, null, reelProbs);

            pListReelSets[0].SetIsActive(true);
            pListReelSets[0].SetIsVisible(true);
            pListReelSets[0].SetDoBroadcastLineInfo(true);
        }

        /// <summary>
        /// Initializes a reelset with all of the reels, tests and paylines that make up the essential core of every game of Hydra-Blade.
        /// </summary>
        /// <param name="reelSetID">integer - This reelset's ID.</param>
        /// <param name="betPerLine">long - The initial betperline for every spin on this reelset.</param>
        /// <param name="symbols">HydraSymbol[] - The set of symbols that will be placed by default on every reel.</param>
        /// <param name="paylines">int[][] - The array of paylines that will dictate how the Slot Machine is played.</param>
        /// <param name="paylineColors">PhantomColor[] - The array that specifies the blend color of every payline when it is rendered.</param>
        /// <param name="reelProbs">int[][] - The array that specifies which reels spawn which symbols and with what frequency.</param>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            LadyGodivaReelSet pReelSet = new LadyGodivaReelSet();

            pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            pReelSet.SetReelSetID(reelSetID);
            pReelSet.SetBetPerLine(m_iBetPerLine);
            pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            int i;

            for (i = 0; i < 6; i++)
            {
                // Each reel shows 4 rows and is clipped to its own "ReelN" rect, with N counting
                // from 1.
                HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], 4, GetClipRectForReelOnSet(reelSetID, i), true);
                pReel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
                // Reels shrink toward the centre of the zero-height strip set in InitCoords.
                pReel.SetMinimumScalePosition(pList_HydraBladeCoords[1].Center());

                pReelSet.Add(pReel);
            }

            // The winstack is built only for set 0. Set 1 still attaches pWinstack, so it shares
            // the object made while set 0 was being set up, which means set 0 must be initialised
            // first.
            if (reelSetID == 0)
            {
                PhantomArrayList<PhantomRect> paWinstackRects = new PhantomArrayList<PhantomRect>();
                PhantomArrayList<PhantomRect> paBonusSymbolRects = new PhantomArrayList<PhantomRect>();

                //Winstack setup
                for (i = 0; i < pReelSet.GetNumberOfReels(); i++)
                {
                    paWinstackRects.Add(pAssetMap_LadyGodiva.pCoords.GetRect("WinStackReel" + (i + 1).ToString()));

                    PhantomRect pBonusRect = pAssetMap_LadyGodiva.pCoords.GetRect("WinStackBonusSymbol_0" + (i + 1).ToString());

                    paBonusSymbolRects.Add(pBonusRect);
                }

                CoordLoader pCoords = pAssetMap_LadyGodiva.pCoords;

                PhantomRect dimensions = new PhantomRect(0.2875F, 0.09722222F, 0.01015625F, 0.01458333F);  //A dimension paramater here does nothing now
                pWinstack = new LadyGodivaWinstack(pAssetMap_LadyGodiva.pTexture_WinstackMiniGridBackground, pCoords.GetRect("WinStackReelFrame"), 0.9F);
                pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, dimensions.Clone(), paWinstackRects, 4, pAssetMap_LadyGodiva.pTileMap_MiniReelText, 0.6F, pCoords.GetRect("MiniReelText"), 0, 1, 2);

                PhantomRect[] pRectArray = new PhantomRect[6];
                for (i = 0; i < pRectArray.Length; i++)
                {
                    int iToDisplayNumber = i + 1;
                    pRectArray[i] = pCoords.GetRect("WaysText_0" + iToDisplayNumber);
                }

                ((LadyGodivaWinstack)pWinstack).InitWinningSymbolArea(paBonusSymbolRects, 0.25F, pRectArray);
                pWinstack.InitPaysArea(pAssetMap_LadyGodiva.pFont_Pay, pCoords.GetRect("PaysFontRect"), 0.625F, pAssetMap_LadyGodiva.pTexture_PaysText, pCoords.GetRect("PaysText"));
                pWinstack.InitAnywayPayComponents(pAssetMap_Blade.pFont_Blue, 0.4F, pAssetMap_LadyGodiva.pTexture_WayText, pAssetMap_LadyGodiva.pTexture_WaysText);
                pWinstack.InitFeaturePaysComponents(pAssetMap_Blade.pFont_Blue, pCoords.GetRect("BonusTriggerText"), 0.6F, "Bonus Pay");

                // This runs for 31 symbols, more than the 25 on the reels, because free-spin
                // variants occupy indices 25 to 30 of pAnims_FreeSymbols.
                for (i = 0; i < 31; i++)
                {
                    pWinstack.SetWinstackAnimatingTilemapForSymbol(i, pAssetMap_LadyGodiva.pAnims_FreeSymbols[i].Clone(), i);
                }
            }

            //Initialize the clone paylines that connect to the winstack and are the ones that animate based on user input

            PhantomTexture pSymbolShadowTexture = pAssetMap_LadyGodiva.pTexture_SymbolShadow;
            PhantomTexture pSymbolOutlineTexture = pAssetMap_LadyGodiva.pTexture_SymbolOutline;

            PhantomPoint pShadowTextureOffset = new PhantomPoint(0.0048828125F, 0.008680556F);

            LadyGodivaSymbolScalingPaylineRenderer paylineRenderer = new LadyGodivaSymbolScalingPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), m_fPaylineCycleRate * 0.4F, pPoint_ReelframeMinCenter, pSymbolShadowTexture, pSymbolOutlineTexture, pSymbolShadowTexture, pShadowTextureOffset, pAssetMap_LadyGodiva.pAnims_BaseLadyGodiva3Anim, pAssetMap_LadyGodiva.pAnims_BaseWildAnim);

            paylineRenderer.SetCustomOutlineTextureForSymbol(pSymbols_Main[24], pAssetMap_LadyGodiva.pTexture_BonusSymbolOutline);
            paylineRenderer.SetCustomShadowTextureForSymbol(pSymbols_Main[24], pAssetMap_LadyGodiva.pTexture_BonusSymbolShadow);

            paylineRenderer.SetCustomOutlineTextureForSymbol(pSymbols_Main[1], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbolOutline);
            paylineRenderer.SetCustomShadowTextureForSymbol(pSymbols_Main[1], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbolShadow);

            paylineRenderer.SetCustomOutlineTextureForSymbol(pSymbols_Main[21], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbol3AOutline);
            paylineRenderer.SetCustomShadowTextureForSymbol(pSymbols_Main[21], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbol3AShadow);

            paylineRenderer.SetCustomOutlineTextureForSymbol(pSymbols_Main[23], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbol3COutline);
            paylineRenderer.SetCustomShadowTextureForSymbol(pSymbols_Main[23], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbol3CShadow);

            //Custom VOID textures for all special symbols with custom OUTLINE or SHADOW textures

            paylineRenderer.SetCustomVoidTextureForSymbol(pSymbols_Main[24], pAssetMap_LadyGodiva.pTexture_BonusSymbolShadow);
            paylineRenderer.SetCustomVoidTextureForSymbol(pSymbols_Main[1], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbolShadow);
            paylineRenderer.SetCustomVoidTextureForSymbol(pSymbols_Main[21], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbol3AShadow);
            paylineRenderer.SetCustomVoidTextureForSymbol(pSymbols_Main[23], pAssetMap_LadyGodiva.pTexture_LadyGodivaSymbol3CShadow);

            paylineRenderer.SetShouldAllClonedSymbolsAnimate(true);
            paylineRenderer.SetPaylineCycleRate(GetPaylineCycleInterval());
            pReelSet.AttachPaylineRenderer(paylineRenderer);

            //Initialize the reelset and determine what the set is initially capable of doing, win-wise

            pReelSet.SetIsActive(false);
            pReelSet.SetIsVisible(false);
            pReelSet.SetDoBroadcastLineInfo(false);
            pReelSet.SetIsAnywayPayGame(true, true, false);

            //Determine which symbols are able to win in regular payout matching. For this game, all symbols on the reel can win
            //EXCEPT the Godiva symbols indicated below (15, 16, 17, 11, 12, 13).
            PhantomArrayList < HydraSymbol > paryPayingSymbols = new PhantomArrayList <HydraSymbol>();

            // Only symbols 1 to 20 are added as paying symbols, minus 11 to 13 and 15 to 17. Wild
            // 0, the tall pieces 21 to 23 and the bonus 24 are left out.
            for (i = 1; i <= 20; i++)
            {
                if (i == 15 || i == 16 || i == 17 || i == 11 || i == 12 || i == 13)
                {
                    continue;
                }

                paryPayingSymbols.Add(pSymbols_Main[i].Clone(false));
            }

            pReelSet.SetPayingSymbols(paryPayingSymbols);

            //Set the winstack object for this reelset to fill with payouts that occur when this game is played
            pReelSet.AttachWinStack(pWinstack);
            pReelSet.Init();

            paylineRenderer.AssignReelSet(pReelSet);
            pListReelSets.Add(pReelSet);
        }

        /// <summary>
        /// Performs allocations and initializations for variables that need textures or animations to function properly.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            HydraReelSet pSet = pListReelSets.At(0);

            pSprites_BonusHit = new PhantomSprite[pSet.GetNumberOfReels()][];

            int i;
            for (i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                // Each reel gets one overlay more than it has visible rows, so indices 0 through
                // the row count are valid. Reset and update both walk that full range.
                pSprites_BonusHit[i] = new PhantomSprite[pSet.GetNumberOfVisibleRowsForReel(i) + 1];

                PhantomSprite pSprite;

                //Initialize + Position some hit overlays to be used when the special symbols hit
                for (int j = 0; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
                {
                    pSprite = new PhantomSprite();
                    pSprite.CreateFromAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_BaseBonusHitAnim.Clone());
                    pSprite.SetMidPosition(pSet.GetSymbolMidPosition(i, j));

                    pSprites_BonusHit[i][j] = pSprite;
                }

                //Positioning for the more readable, non-tiled overlays that are used in the actual game play
                for (int j = 0; j <= pSet.GetNumberOfVisibleRowsForReel(i) + 1; j++)
                {
                    pSprite = new PhantomSprite();
                    pSprite.CreateFromAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_BaseLadyGodiva3Anim.Clone());
                    pSprite.SetMidPosition(pSet.GetSymbolMidPosition(i, j));
                }
            }

            ResetBonusHitSpritesFadeLevels();
        }

        /// <summary>
        /// Renders sprites that live behind the symbol layer in transit. This is useful for all 2d sprites that
        /// should appear and be used before the game is played.
        /// </summary>
        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            pSprite_WinstackFrame.Draw();

            pSprite_RightPanel.Draw();
            pSprite_LeftPanel.Draw();

            pSprite_RightWaysToWinText.Draw();
            pSprite_LeftWaysToWinText.Draw();

            pWinstack.Draw();

            pSprite_Logo.Draw();

            pSprite_FreeSpinsAwarded.Draw();
            pSprite_TouchToStart.Draw();
            pSprite_BonusTriggerText.Draw();
            pSprite_FSAwardedText.Draw();

            DrawGlobalReelframeScalingSprite();
        }

        /// <summary>
        /// Gathers all sprites used within this game and updates them every frame.
        /// </summary>
        protected override void UpdateSprites()
        {
            base.UpdateSprites();

            pSprite_Timer.Update();
            pSprite_Sounds.Update();
            pSprite_WinstackFrame.Update();
            pSprite_LeftPanel.Update();
            pSprite_RightPanel.Update();

            pSprite_LeftWaysToWinText.Update();
            pSprite_RightWaysToWinText.Update();
            pSprite_Logo.Update();

            pSprite_TouchToStart.Update();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_FSAwardedText.Update();
            pSprite_BonusTriggerText.Update();

            pSprite_BonusGuarantee.Update();

            int i, j;
            for (i = 0; i < pSprites_BonusHit.Length; i++)
            {
                for (j = 0; j < pSprites_BonusHit[i].Length; j++)
                {
                    pSprites_BonusHit[i][j].Update();
                }
            }

            pSprite_RetriggerFrame.Update();
            pSprite_RetriggerText.Update();
        }

        /// <summary>
        /// Renders things that appear above the symbols in the game.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            int i, j;
            for (i = 0; i < pSprites_BonusHit.Length; i++)
            {
                for (j = 0; j < pSprites_BonusHit[i].Length; j++)
                {
                    pSprites_BonusHit[i][j].Draw();
                }
            }
        }

        /// <summary>
        /// Renders the overlay for the game itself.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            pSprite_RetriggerFrame.Draw();
            pSprite_RetriggerText.Draw();
            pSprite_BonusGuarantee.Draw();
        }

        /// <summary>
        /// Returns the sprite that scales appropriately for the reelframe.
        /// </summary>
        /// <returns></returns>
        protected override PhantomSprite GetGlobalReelframeScalingSprite()
        {
            return pSprite_ReelFrame;
        }

        /// <summary>
        /// Attempts to spin all reels on the currently active reelset, including queuing sounds and relevant sprites that may need to be shown
        /// during the start of a spin.
        /// </summary>
        public override void SpinActiveReels()
        {
            base.SpinActiveReels();
        }

        /// <summary>
        /// Who called this event to tell us the reelframe is done scaling up or what
        /// </summary>
        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
        {
            return SlotEventTypes.SPIN_ENDED;
        }

        /// <summary>
        /// Who called this event to tell us the reelframe is done scaling up or what
        /// </summary>
        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
        {
            return SlotEventTypes.SPIN_STARTED;
        }

        /// <summary>
        /// Updates the overall game sprites, based upon whether or not the global reelframe needs to be rescaled, and based upon whether or not the game 
        /// is currently on FreeSpins or not.
        /// </summary>
        public override void UpdateGame()
        {
            this.UpdateSlot();

            long curVal = pSlotCelebrationManager.GetCurrentValue();
            // The dashboard win value adds the spoofed free-spin offset only while
            // bIsShowingSpoofOffset is set. Otherwise it shows the celebration manager's value
            // unchanged.
            curVal += (bIsShowingSpoofOffset ? i64SpoofOffset : 0);

            // Spin and bet input are reported as enabled only while input is not disabled and the
            // reels are showing. Cash-out also needs OkToFireCashOut.
            SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, m_iBetPerLine, GetTotalBetAmount(true), m_iCredits, curVal, m_iNumberOfFreeSpins,
                !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS, m_eRenderState == RenderStates.SHOWING_REELS, false, m_strEncouragementText, !m_bDoingSkillStop,
                !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS, m_eGameState == GameStates.SPINNING_REELS, m_iNumberOfPaylines));

            pSprite_IntroMusicController.Update();
        }

        /// <summary>
        /// Resets counting-based variables between active game spins - some already reset through use of mathModel function calls.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            // During free spins or test free spins, the free-spin reel probabilities are reset.
            mathModel.ResetReelProbs(m_bDoingFreeSpins || bTestFreeSpins);

            slotAnalytics.Reset(m_bDoingFreeSpins);

            m_bNeedToCheckPayoutStatus = true;
            m_bDoingSkillStop = false;

            if (bIsShowingSpoofOffset)
            {
                ResetFreeSpinWinOffsetSpoofingVariables();
            }

            // Win totals and bonus queue flags are kept across free spins, so the session total
            // keeps building up. They are reset only in the base game.
            if (!m_bDoingFreeSpins)
            {
                m_bFilledPrepayoutBonusQueueThisSpin = false;
                m_bFilledPostpayoutBonusQueueThisSpin = false;

                m_i64FreeSpinWinAmount = 0;
                pSlotCelebrationManager.ResetWinAmount();
            }

            if (pWinstack != null)
            {
                pWinstack.ResetForNewSpin();
                pWinstack.SetBonusGuaranteeShouldAppear(false);
                MakeWinstackInvisible();
            }
            
            m_bPaidOutThisSpin = false;
            iNumBonusSymbolsLanded = 0;
            bHasRetriggered = false;
            m_nBonusTriggerSoundsPlayed = 0;
            m_bShownAllWinningPaylines = true;

            if (!m_bDoingFreeSpins)
            {
                pSprite_Logo.SetFadeLevel(1F);
            }

            pList_AllSymbolCombinations.Clear();
            pList_AllSymbolCombinationPositions.Clear();
            iNumFreeSpinswon = -1;
        }

        /// <summary>
        /// A helper to reset variables that were needed to control and alter the total amount awarded when victory is achieved in FreeSpins.
        /// </summary>
        private void ResetFreeSpinWinOffsetSpoofingVariables()
        {
            i64SpoofOffset = 0;
            bIsShowingSpoofOffset = false;
            ((LadyGodivaReelSet)pListReelSets[GetAppropriateReelSet()]).SetFSOffsetSpoof(0);
        }

        /// <summary>
        /// Resets the bonus hit overlays to be completely transparent.
        /// </summary>
        private void ResetBonusHitSpritesFadeLevels()
        {
            int i, j;

            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

            for (i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                for (j = 0; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
                {
                    pSprites_BonusHit[i][j].SetFadeLevel(0);
                }
            }
        }

        /// <summary>
        /// Handles the behavior that occurs whenever a reel lands.
        /// </summary>
        /// <param name="reelSetID">integer - The ID of the reelset that this reel lives on.</param>
        /// <param name="reelID">integer - The ID of the reel that has landed.</param>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);

            for (int i = 1; i < 5; i++)
            {
                // Rows 1 to 4 are scanned, so row 0 and the row past the last visible one never
                // play a hit animation even though pSprites_BonusHit has slots for them.
                if (GetSymbolImageIndex(reelSetID, reelID, i) == 24)
                {
                    // Bonus symbols on reels 0 to 3 always animate. Reel 4 animates only once at
                    // least one bonus has already landed, and reel 5 only once at least two have,
                    // so the later reels light up only while the trigger is still reachable.
                    if (reelID <= 3)
                    {
                        PlayBonusHitAnimation(reelID, i);
                    }
                    else if (reelID == 4 && iNumBonusSymbolsLanded > 0)
                    {
                        PlayBonusHitAnimation(reelID, i);
                    }
                    else if (reelID == 5 && iNumBonusSymbolsLanded > 1)
                    {
                        PlayBonusHitAnimation(reelID, i);
                    }
                }
            }

            bool bIsLastReel = reelID == 5;

            if (!bIsLastReel)
            {
                // Each landed reel triggers the stop of the next one fNormalReelStopTime later, so
                // reels stop strictly left to right. Reel 5 is the last index, and stopping reel 6
                // would be out of range for a six-reel set.
                pListReelSets[reelSetID].StopReel(reelID + 1, fNormalReelStopTime);
            }
        }

        /// <summary>
        /// Plays the animation that indicates a bonus symbol has landed.
        /// </summary>
        /// <param name="reelID">integer - The reel that the bonus symbol landed on.</param>
        /// <param name="rowID">integer - The stop position of the bonus symbol.</param>
        private void PlayBonusHitAnimation(int reelID, int rowID)
        {
            if (!bInstaSpinsEnabled)
            {
                float fHitTime = PhantomUtil.PhantomGetTimeMS();
                // The fade, the animation and the sound all start 400 ms after landing, so they
                // begin together, a little after the reel comes to rest.
                fHitTime += 400.0F;
                // The overlay fades from 0 to 1 at once. ResetBonusHitSpritesFadeLevels puts it
                // back to 0 when the payout is set.
                pSprites_BonusHit[reelID][rowID].QueueFade(fHitTime, 0, 1, 0);
                pSprites_BonusHit[reelID][rowID].QueueStartAnimation(fHitTime);

                // iNumBonusSymbolsLanded selects the trigger sound before it is incremented, so
                // the first hit plays entry 0, the second entry 1, and so on. More hits in one
                // spin than there are entries in pSamples_BladeBonusTrigs would run past the end
                // of that array.
                pSprite_Timer.QueuePlaySound(fHitTime, pAssetMap_Blade.pSamples_BladeBonusTrigs[iNumBonusSymbolsLanded]);
            }

            // The count rises even with insta-spins, because it is used as the sound index here
            // and to decide whether later reels animate their hits.
            iNumBonusSymbolsLanded++;
        }

        /// <summary>
        /// Handles the general operation of revealing and showing the winstack and all of the celebratory functions
        /// that need to add up to produce a payout.
        /// </summary>
        /// <param name="lWinAmount">long - The amount that will be displayed for celebrations when the spin is scored.</param>
        protected override void HandleWinningSpin(long lWinAmount)
        {
            base.HandleWinningSpin(lWinAmount);

            pSprite_Logo.SetFadeLevel(0);
        }

        /// <summary>
        /// Handles adding FreeSpin victory information to the qualifier list.
        /// </summary>
        /// <param name="line"></param>
        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            base.AddFreeSpinWinInfoToRelevantPaylineList(line);
            
            // SetSlotToPayout reads this flag to attach the free-spin win offset to the next
            // payout only.
            bNextPayoutIncludesFreeSpinWins = true;
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // The spoofed offset is handed to the reelset only for the payout that follows a
            // free-spin win entry, and the flag is cleared so later payouts use no offset.
            // ResetSpinBasedVariables clears the offset again at the next spin.
            if (bNextPayoutIncludesFreeSpinWins)
            {
                bIsShowingSpoofOffset = true;
                ((LadyGodivaReelSet)pListReelSets[GetAppropriateReelSet()]).SetFSOffsetSpoof(i64SpoofOffset);
                bNextPayoutIncludesFreeSpinWins = false;
            }

            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);

            // Hit overlays are hidden once payout begins, so they do not stay over the
            // winning-symbol display.
            ResetBonusHitSpritesFadeLevels();
        }

        /// <summary>
        /// Adds bonus rounds to the task queue that need to be displayed before payouts actually occur.
        /// </summary>
        /// <param name="theQueue">PayoutTaskQueue - A queue, sorted by priority, that contains payout tasks that need to be executed.</param>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            // Six or more bonus symbols broadcast special event 3 in both the base game and free
            // spins, before any trigger or retrigger is queued.
            if (GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) >= 6)
            {
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(3, 1));
                UnityEngine.Debug.Log("Achievement Broadcast: #25 Hit the 50 Free Spins Bonus. Special Event, ID = 3, Incr. = 1");
            }

            if (m_bDoingFreeSpins || bTestFreeSpins)
            {
                // During free spins, three or more bonus symbols add a retrigger. Test free spins
                // never retrigger and never trigger from the base game.
                if (GameDoesRetriggerFreeSpins() && GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) > 2 && !bTestFreeSpins)
                {
                    bHasRetriggered = true;
                    AddRetriggerBonusToQueue(theQueue);
                }
            }
            else if (GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) >= 3 && !bTestFreeSpins)
            {
                // The trigger display is queued ahead of the all-combinations display, so the
                // trigger is shown before wins. Both rounds are only queued here, so their order
                // in the queue is the order they are added.
                AddShowFreespinTriggerBeforeAllWinningCombinationsBonus(theQueue);
                pAssetMap_Blade.pSample_Bells.Play();
            }

            // The all-combinations round is queued on every spin, but it only runs when
            // combinations were recorded and insta-spins are off.
            AddShowAllWinningCombinationsBonusToQueue(theQueue);
        }

        /// <summary>
        /// Adds a bonus round to clan up the bonus hit animations
        /// </summary>
        /// <param name="theQueue">PayoutTaskQueue - A queue, sorted by priority, that contains payout tasks that need to be executed.</param>
        private void AddCleanupBonusHitsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();

            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowFreeSpinsRemainText = false;
            bonusInfo.bNeedToShowTriggeredText = false;

            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            // ID 101 is not one of the IDs that InitBonus or UpdateBonus handle, so only base
            // behaviour applies to it.
            bonusInfo.iUniqueID = 101;

            bonusInfo.fTimeToShowTriggered = 1.0F;
            bonusInfo.fTimeToTransitionOutOf = 1.0F;

            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Adds a bonus round to show freespin trigger before all other winning combinations are displayed
        /// </summary>
        /// <param name="theQueue">PayoutTaskQueue - A queue, sorted by priority, that contains payout tasks that need to be executed.</param>
        private void AddShowFreespinTriggerBeforeAllWinningCombinationsBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();

            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowFreeSpinsRemainText = false;
            bonusInfo.bNeedToShowTriggeredText = false;

            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 98;

            bonusInfo.fTimeToShowTriggered = 1.0F;
            // With insta-spins the transition-out drops to 10 so the trigger display hardly holds
            // up the spin.
            bonusInfo.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 10.0F : 1500.0F;
            bonusInfo.m_bUsePayoutTaskQueue = false;

            SetWinningLinesForBonus(bonusInfo, GetAppropriateReelSet());

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddRetriggerBonusToQueue(theQueue);
        }

        /// <summary>
        /// Helper function that adds a bonus round that displays all of the winning symbols landed on the wincombinations list.
        /// </summary>
        /// <param name="theQueue">PayoutTaskQueue - The Summarized list of task that need to be processed to play bonus rounds.</param>
        private void SetupShowAllWinningSymbolsBonus(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();

            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowFreeSpinsRemainText = false;
            bonusInfo.bNeedToShowTriggeredText = false;

            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 99;

            bonusInfo.fTimeToShowTriggered = 1.0F;
            bonusInfo.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 10.0F : 1000.0F;
            bonusInfo.m_bUsePayoutTaskQueue = false;

            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            //add custom payline logic here
            bonusInfo.line.winningSymbolCount = pList_AllSymbolCombinations.Size();
            bonusInfo.line.SetSymbolsInPayline(pList_AllSymbolCombinations);

            int i;
            for (i = 0; i < pList_AllSymbolCombinationPositions.Size(); i++)
            {
                bonusInfo.line.AddSymbolOfInterest(pList_AllSymbolCombinationPositions[i].reel, pList_AllSymbolCombinationPositions[i].row);
            }
            
            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Adds a bonus round that displays all winning symbols that landed.
        /// </summary>
        /// <param name="theQueue"></param>
        private void AddShowAllWinningCombinationsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The round is skipped when no winning combination was recorded, so an empty payline
            // is never queued.
            if (pList_AllSymbolCombinations.Size() > 0 && !bInstaSpinsEnabled)
            {
                SetupShowAllWinningSymbolsBonus(theQueue);
            }
        }

        /// <summary>
        /// Control how the winning symbols are handled when processing payouts on this slot game.
        /// </summary>
        /// <param name="line">WinningLineInfo - The winning line entry that needs to dictate which symbols are highlighted.</param>
        protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            // Bonus 98, the free-spin trigger display, also builds a payline from the line so the
            // triggering symbols are drawn. Bonuses 97, 92 and 93 deliberately animate nothing.
            if (GetCurrentBonusID() == 98)
            {
                base.SetTriggeredBonusSymbolsToAnimate(line);
                pListReelSets[GetAppropriateReelSet()].CreatePayline(line);
            }
            else if (GetCurrentBonusID() == 97 || GetCurrentBonusID() == 92)
            {

            }
            else if (GetCurrentBonusID() == 93)
            {

            }
            else
            {
                base.SetTriggeredBonusSymbolsToAnimate(line);
            }
        }

        /// <summary>
        /// Inits the current bonus round.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            // Only bonus IDs 98 and 99 have game-specific init and update here. Any other ID
            // relies on the base class alone.
            if (GetCurrentBonusID() == 99)
            {
                InitShowAllCombinationsBonus();
            }
            else if (GetCurrentBonusID() == 98)
            {
                InitShowFSTriggerBonus();
            }
        }

        /// <summary>
        /// Updates the current bonus round.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            if (GetCurrentBonusID() == 99)
            {
                UpdateShowAllCombinationsBonus();
            }
            else if(GetCurrentBonusID() == 98)
            {
                UpdateShowFSTriggerBonus();
            }
        }

        /// <summary>
        /// Inits the Show All Combinations Bonus.
        /// </summary>
        private void InitShowAllCombinationsBonus()
        {
            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                // The wait before payout can continue is one and a half payline cycles. With
                // insta-spins nothing is queued, so ActionsComplete lets it pass at once.
                fTime += m_fPaylineCycleRate * 1.5F;
                pSprite_Timer.QueueDummyAction(fTime, 1);
            }
        }

        /// <summary>
        /// Updates the Show All Combinations Bonus.
        /// </summary>
        private void UpdateShowAllCombinationsBonus()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Init the Bonus that shows the free spin trigger.
        /// </summary>
        private void InitShowFSTriggerBonus()
        {
            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                fTime += m_fPaylineCycleRate * 1.5F;
                pSprite_Timer.QueueDummyAction(fTime, 1);
            }
        }

        /// <summary>
        /// Update the Bonus that shows the free spin trigger.
        /// </summary>
        private void UpdateShowFSTriggerBonus()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Determines whether the game enters a bonus round that transitions from the main body of the reelframe into the Winstack frame.
        /// </summary>
        /// <returns>bool - True if the FS Trasition in should occur, otherwise false.</returns>
        protected override bool GameDoesDoTransIn()
        {
            return true;
        }

        /// <summary>
        /// Initializes the transition that occurs when the game has entered free spins from base game.
        /// </summary>
        protected override void InitFSTransIn()
        {
            base.InitFSTransIn();

            // SetFreeSpinWinOffset must run first, because i64SpoofOffset is copied from
            // iFreeSpinWinOffset just below.
            SetFreeSpinWinOffset();
            // The bonus guarantee offset is the bonus symbol's pay for the number of bonus symbols
            // landed, times the total bet. For example, a pay of 5 with a total bet of 200 gives
            // 1000. The count is taken from the bonus symbols still showing on the reels from the
            // triggering spin.
            long lBonusGuaranteeOffset = (long)pSymbols_Main[24].GetSymbolPay(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet())) * GetTotalBetAmount(false);
            SetBonusGuaranteeOffset(lBonusGuaranteeOffset);

            // This copy is held until the next free-spin payout. SetSlotToPayout then passes it to
            // the reelset.
            i64SpoofOffset = iFreeSpinWinOffset;

            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                //Bonus Rounds at the first bonus round in a freespin scenario:
                //Fade out Logo, Zoom Out ReelFrame, Fade in BonusTriggerText, Zoom back to normal, Fade back out to nothing.

                pSprite_Logo.QueueFade(fTime, 1, 0, 0);

                pSprite_BonusTriggerText.QueueFade(fTime, 0, 1, 150);

                BeginGlobalReelframeScaleFromCurrentScale(fTime, GetGlobalScaleMin(), GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()));

                // The trigger banner is held for 2 seconds before it gives way to the awarded
                // count.
                fTime += 2000;

                pSprite_BonusTriggerText.QueueFade(fTime, 1, 0, 150);

                pSprite_FreeSpinsAwarded.QueueFade(fTime, 0, 1, 150);
                pSprite_FSAwardedText.QueueFade(fTime, 0, 1, 150);
                pSprite_TouchToStart.QueueFade(fTime, 0, 1, 150);

                // CountupFreeSpinsWon queues one text change per spin won and returns the time
                // after the last one, so the Touch To Start fade-out and the timer wait line up
                // with the end of the count.
                iNumFreeSpinswon = GetNumberOfFreeSpinsAwarded();
                fTime = CountupFreeSpinsWon(fTime);

                pSprite_TouchToStart.QueueFade(fTime, 1, 0, 150);

                // UpdateFSTransIn moves on only once this dummy action, and every timer action
                // queued before it, has run.
                pSprite_Timer.QueueDummyAction(fTime, 1);
                // This later time is never read again in this method.
                fTime += 500.0F;
            }
        }

        /// <summary>
        /// A method to calculate the offset to use when the bonus guarantee kicks in.
        /// </summary>
        private void CalculateBonusGuaranteeOffset()
        {
            int i;
            long lBonusLackWinningInfoOffset = 0;

            PhantomArrayList<WinningLineInfo> paylinesThatScored = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);

            //Make sure to add in alternative wins for Bonus Guarantee!!!
            for (i = 0; i < paylinesThatScored.Size(); i++)
            {
                if (paylinesThatScored[i].paylineIndex == -1)
                {
                    lBonusLackWinningInfoOffset += paylinesThatScored[i].creditsWon;
                }
            }

            SetBonusGuaranteeOffset(lBonusLackWinningInfoOffset);
        }

        /// <summary>
        /// Updates the transition that occurs when the game has entered free spins from base game.
        /// </summary>
        protected override void UpdateFSTransIn()
        {
            base.UpdateFSTransIn();

            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Behavior that controls how free spins are counted up after they have been earned.
        /// </summary>
        /// <param name="fTime"></param>
        /// <returns></returns>
        protected float CountupFreeSpinsWon(float fTime)
        {
            int i;

            int iFastestSoundIndex = 0;
            int iMidFastIndex = 1;
            int iMidSlowIndex = 2;
            int iSlowestSoundIndex = 3;

            bool[] bSoundFlags = new bool[4];

            float fRandomizedDisplayCountupSpeed;

            // The per-step interval shrinks as the award grows, so a larger award counts up
            // faster. For example, 10 spins take 10 × 125 ms = 1.25 s, and 50 spins take 50 × 25
            // ms = 1.25 s.
            if (iNumFreeSpinswon <= 10)
            {
                fRandomizedDisplayCountupSpeed = 125.0F;

                bSoundFlags[iFastestSoundIndex] = true;
            }
            else if (iNumFreeSpinswon <= 15)
            {
                fRandomizedDisplayCountupSpeed = 83.33F;

                bSoundFlags[iMidFastIndex] = true;
            }
            else if (iNumFreeSpinswon <= 20)
            {
                fRandomizedDisplayCountupSpeed = (125F * (1F / 2F));

                bSoundFlags[iMidSlowIndex] = true;
            }
            else if (iNumFreeSpinswon <= 50)
            {
                fRandomizedDisplayCountupSpeed = (125F * (1F / 5F));

                bSoundFlags[iSlowestSoundIndex] = true;
            }
            else
            {
                fRandomizedDisplayCountupSpeed = (125F * (1F / 5F));
            }            

            // iNumFreeSpinswon starts at -1 and is reset to -1 every spin. While it is below 1,
            // this loop queues nothing and the count-up returns fTime unchanged.
            for (i = 1; i <= iNumFreeSpinswon; i++)
            {
                pSprite_FSAwardedText.QueueChangeText(fTime, i.ToString());

                if (bSoundFlags[iFastestSoundIndex])
                {
                    pSprite_FSAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
                }
                else if (bSoundFlags[iMidFastIndex] || bSoundFlags[iMidSlowIndex])
                {
                    // In the middle tiers a tick plays on every second step, so quick steps do not
                    // run the sounds together.
                    if (i % 2 == 0)
                    {
                        pSprite_FSAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
                    }
                }
                else if(bSoundFlags[iSlowestSoundIndex] && i % 6 == 0)
                {
                    pSprite_FSAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
                }

                fTime += fRandomizedDisplayCountupSpeed;
            }

            return fTime;
        }

        /// <summary>
        /// Override with the return value or how we should determine we can advance from click to continue
        /// </summary>
        /// <returns></returns>
        protected override bool GameDoesClickToContinue()
        {
            return true;
        }

        /// <summary>
        /// Question the behavior and existence of this ability in the current slot game.
        /// </summary>
        protected override void InitFSClickToContinue()
        {
            base.InitFSClickToContinue();

            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                fTime += 500.0F;

                pSprite_Timer.QueueDummyAction(fTime, 1);
            }
        }

        /// <summary>
        /// Handles the behavior that allows us to transition from click to actual free spin gameplay.
        /// </summary>
        protected override void UpdateFSClickToContinue()
        {
            base.UpdateFSClickToContinue();

            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_Timer.ActionsComplete())
            {
                //Logic to animate the Touch To Start graphic
                if (pSprite_TouchToStart.ActionsComplete() && !bInstaSpinsEnabled)
                {
                    pSprite_TouchToStart.QueueFade(fTime, 0, 1, 150);
                    fTime += 1250.0F;
                    pSprite_TouchToStart.QueueFade(fTime, 1, 0, 150);
                    fTime += 250.0F;
                    pSprite_TouchToStart.QueueDummyAction(fTime, 1);
                }

                //We have passed all of the delay and now we can do something to advance to free spins based on user input.
                if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                {
                    //Start fading the stuff out now
                    if (!bInstaSpinsEnabled)
                    {
                        // Any blink still queued is cleared first, so the fade-out is not
                        // overridden by a pending fade-in.
                        pSprite_TouchToStart.ClearActionsQueue();
                        pSprite_TouchToStart.QueueFade(fTime, 1, 0, 250);
                        pSprite_FreeSpinsAwarded.QueueFade(fTime, 1, 0, 250);
                        pSprite_FSAwardedText.QueueFade(fTime, 1, 0, 250);

                        pSlotCelebrationManager.StartFreeSpinMusic();
                        // Free-spin music is started and then stopped with a 5000 ms argument, so
                        // the intro sting runs for that long.
                        pSlotCelebrationManager.StopFreeSpinMusic(5000.0F);
                    }

                    CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// Returns the value to whether or not this game performs a free spin trans out events
        /// </summary>
        /// <returns></returns>
        protected override bool GameDoesDoTransOut()
        {
            return true;
        }

        /// <summary>
        /// Initializes the bonus round when free spins end and we need to return to the main game.
        /// </summary>
        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();

            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                
                pAssetMap_LadyGodiva.pSample_GodivaMusicEnd.Play();

                //Delay 2 seconds until game shows the new totals and returns to normal!
                pSprite_Timer.QueueDummyAction(fTime + 2000.0F, 1);

                if (bUseBonusGuarantee)
                {
                    pSprite_BonusGuarantee.SetFadeLevel(1);
                    pAssetMap_Blade.pSample_Bells.Play();
                }
            }
        }

        /// <summary>
        /// Updates the bonus round that occurs when free spins end and we need to return to the main game.
        /// </summary>
        protected override void UpdateFSTransOut()
        {
            base.UpdateFSTransOut();

            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_Timer.ActionsComplete())
            {
                // The special events 0 and 1 are broadcast once at the end of every free-spin
                // session. Event 2 is sent only when that session's win amount is at least 10000.
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                UnityEngine.Debug.Log("Achievement Broadcast: #22 Complete 15 Bonus Rounds Special Event, ID = 0, Incr = 1");
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
                UnityEngine.Debug.Log("Achievement Broadcast: #23 Complete 30 Bonus Rounds Special Event, ID = 1, Incr = 1");

                if (m_i64FreeSpinWinAmount >= 10000)
                {
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(2, 1));
                    UnityEngine.Debug.Log("Achievement Broadcast: #24 Earn $10,000 or More in a Bonus,  Special Event, ID = 2, Incr. = 1");
                }

                // The bonus guarantee badge fades out only 1 s after payout status is checked, so
                // it stays visible while the returned totals show.
                CheckPayoutStatus();

                fTime += 1000.0F;
                pSprite_BonusGuarantee.QueueFade(fTime, 1, 0, 0);
            }
        }

        /// <summary>
        /// Initializes the bonus round that occurs when a Retrigger happens in free spins.
        /// </summary>
        protected override void InitFSRetrigger()
        {
            // Retrigger spins are added before the banner plays, so the free-spin meter already
            // counts them.
            int iNumSpinsAwarded = GetNumberOfRetriggerSpinsAwarded();

            AdjustNumberOfFreeSpins(iNumSpinsAwarded, true);

            pAssetMap_Blade.pSample_Bells.Play();

            if (!bInstaSpinsEnabled)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();

                pSprite_RetriggerFrame.QueueFade(fTime, 0, 1, 150);

                pSprite_RetriggerText.QueueFade(fTime, 0, 1, 150);
                // The award count is fetched again from the bonus symbols on the reels, which is
                // the same source as iNumSpinsAwarded above.
                pSprite_RetriggerText.QueueChangeText(fTime, GetNumberOfRetriggerSpinsAwarded().ToString());

                fTime += 2500.0F;

                pSprite_Timer.QueueDummyAction(fTime, 1);
            }
        }

        /// <summary>
        /// Updates the bonus round that occurs when a Retrigger happens in free spins.
        /// </summary>
        protected override void UpdateFSRetrigger()
        {
            base.UpdateFSRetrigger();

            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_Timer.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_RetriggerFrame.QueueFade(fTime, 1, 0, 150);
                    pSprite_RetriggerText.QueueFade(fTime, 1, 0, 150);
                }

                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Change the various variables to prepare the reelset for the scenario of landing FreeSpins
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            HydraReelSet pSet = pListReelSets[0];

            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                HydraSlotReel pReel = pSet.GetReel(i);

                HydraSymbol[] pMapping = pReel.pListSymbols;

                // In free spins, symbols 11 to 13 and 15 to 17 switch to the free-spin art at
                // indices 25 to 30 and turn wild. CalibrateNormalSpins reverses both changes, so
                // the two methods must stay in step.
                pMapping[15].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[28]);
                pMapping[16].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[29]);
                pMapping[17].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[30]);

                pMapping[11].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[25]);
                pMapping[12].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[26]);
                pMapping[13].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[27]);

                pMapping[15].SetWildBehavior(true, true);
                pMapping[16].SetWildBehavior(true, true);
                pMapping[17].SetWildBehavior(true, true);

                pMapping[11].SetWildBehavior(true, true);
                pMapping[12].SetWildBehavior(true, true);
                pMapping[13].SetWildBehavior(true, true);
            }

            ((LadyGodivaReelSet)pSet).ClearEquivalentQueenAndJackSymbolLists();
        }

        /// <summary>
        /// Change the various variables to prepare the reelset for the scenario of landing non-FreeSpins.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            HydraReelSet pSet = pListReelSets[0];

            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                HydraSlotReel pReel = pSet.GetReel(i);

                HydraSymbol[] pMapping = pReel.pListSymbols;

                pMapping[15].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[15]);
                pMapping[16].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[16]);
                pMapping[17].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[17]);

                pMapping[11].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[11]);
                pMapping[12].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[12]);
                pMapping[13].SetAnimatingTileMap(pAssetMap_LadyGodiva.pAnims_FreeSymbols[13]);

                pMapping[15].SetWildBehavior(false, false);
                pMapping[16].SetWildBehavior(false, false);
                pMapping[17].SetWildBehavior(false, false);

                pMapping[11].SetWildBehavior(false, false);
                pMapping[12].SetWildBehavior(false, false);
                pMapping[13].SetWildBehavior(false, false);
            }

            // In normal spins, 10 to 13 are grouped as Queen equivalents and 14 to 17 as Jack
            // equivalents.
            PhantomArrayList<int> paQueenIndiciesToContain = new PhantomArrayList<int>();
            paQueenIndiciesToContain.Add(10);
            paQueenIndiciesToContain.Add(11);
            paQueenIndiciesToContain.Add(12);
            paQueenIndiciesToContain.Add(13);

            PhantomArrayList<int> paJackIndiciesToContain = new PhantomArrayList<int>();
            paJackIndiciesToContain.Add(14);
            paJackIndiciesToContain.Add(15);
            paJackIndiciesToContain.Add(16);
            paJackIndiciesToContain.Add(17);

            ((LadyGodivaReelSet)pSet).ChangeEquivalentQueenSymbols(paQueenIndiciesToContain);
            ((LadyGodivaReelSet)pSet).ChangeEquivalentJackSymbols(paJackIndiciesToContain);
        }

        /// <summary>
        /// Returns the reelset from the list of active reelsets that controls payout operations.
        /// </summary>
        /// <returns>integer - The reelset that will control payout operations.</returns>
        protected override int GetAppropriateReelSet()
        {
            // Set 0 always drives payouts, reel-landed logic and the cheats.
            return 0;
        }

        /// <summary>
        /// Returns the color that each paytext in the FreeSpins paybox should display as.
        /// </summary>
        /// <returns></returns>
        protected override PhantomColor GetColorForBonusPaybox()
        {
            return new PhantomColor(0.98F, 0.0F, 0.482F, 1.0F);
        }

        /// <summary>
        /// Returns the rect that controls reel clipping at the mask layer for the LadyGodiva game.
        /// </summary>
        /// <param name="iSetID"></param>
        /// <param name="iReelID"></param>
        /// <returns>PhantomRect - The rect that controls the clipping (visible play area) of the specified reel on the specified reelset.</returns>
        private PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            return pAssetMap_LadyGodiva.pCoords.GetRect("Reel" + (iReelID + 1).ToString());
        }

        /// <summary>
        /// Gets the number of FreeSpins that a player will have when given free spins via scatter in standard game.
        /// </summary>
        /// <returns>integer - The number of free spins earned by making the Bonus Feature trigger.</returns>
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            int iNumberScattersOnReel = GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet());

            return mathModel.GetNumberOfInitialFreeSpins(iNumberScattersOnReel);
        }

        /// <summary>
        /// Returns the number of free spins earned when the player retriggers mid-freeSpins
        /// </summary>
        /// <returns>integer - The number of free spins earned by making the Bonus Feature trigger.</returns>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            return GetNumberOfFreeSpinsAwarded();
        }

        /// <summary>
        /// Returns whether or not the game can retrigger mid-freespins
        /// </summary>
        /// <returns>bool - Whether or not the game will ever allow for retriggering the free spins dynamic.</returns>
        protected override bool GameDoesRetriggerFreeSpins()
        {
            return true;
        }

        /// <summary>
        /// Returns the string that contains the localized representation of how much the Freespins suggest that we have paid out to the player.
        /// This is not reality, but is only a part of the eventual math for this game under certain circumstances.
        /// </summary>
        /// <param name="credits">long - The total amount of credits held by the player at this time. Used to compute the payout in credits.</param>
        /// <returns>string - The localized representation of the amount paid out.</returns>
        public override string GetFreeSpinsPaidText(long credits)
        {
            // Displayed free-spin pay adds iFreeSpinWinOffset to the credits. Cents are passed in,
            // and the third argument switches on when the bet per line is at least 100.
            return "Free Spins Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies((credits + iFreeSpinWinOffset), (m_iBetPerLine >= 100), true, 1);
        }

        /// <summary>
        /// Processor for the BigWin Cheat Function on the CheatWindow - controls reel layout and SlotMachine cheat function call.
        /// </summary>
        /// <param name="e">ButtonEvent - The contextual information about the button click event that triggered this method.</param>
        private void CheatBigWin(ButtonEvent e)
        {
            int[][] col = new int[6][];
            col[0] = new int[1];
            col[1] = new int[1];
            col[2] = new int[1];
            col[3] = new int[1];
            col[4] = new int[1];
            col[5] = new int[1];

            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

            col[0][0] = 40;
            col[1][0] = 29;
            col[2][0] = 55;
            col[3][0] = 61;
            col[4][0] = 32;
            col[5][0] = 72;

            for (int i = 0; i < 6; i++)
            {
                // Each reel is moved to its stop position straight away, and the same positions
                // are queued as the cheat result for the next spin.
                pSet.GetReel(i).SetReelPosition(col[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(col);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Processor for the 50FreeSpin Cheat Function on the CheatWindow - controls reel layout and SlotMachine cheat function call.
        /// </summary>
        /// <param name="e">ButtonEvent - The contextual information about the button click event that triggered this method.</param>
        private void Cheat50FreeSpin(ButtonEvent e)
        {
            int[][] col = new int[6][];
            col[0] = new int[1];
            col[1] = new int[1];
            col[2] = new int[1];
            col[3] = new int[1];
            col[4] = new int[1];
            col[5] = new int[1];

            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

            col[0][0] = 26;
            col[1][0] = 41;
            col[2][0] = 68;
            col[3][0] = 19;
            col[4][0] = 43;
            col[5][0] = 76;

            for (int i = 0; i < 6; i++)
            {
                pSet.GetReel(i).SetReelPosition(col[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(col);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Processor for the LotsaGodivas Cheat Function on the CheatWindow - controls reel layout and SlotMachine cheat function call.
        /// </summary>
        /// <param name="e">ButtonEvent - The contextual information about the button click event that triggered this method.</param>
        private void CheatLotsaGodivas(ButtonEvent e)
        {
            int[][] col = new int[6][];
            col[0] = new int[1];
            col[1] = new int[1];
            col[2] = new int[1];
            col[3] = new int[1];
            col[4] = new int[1];
            col[5] = new int[1];

            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

            col[0][0] = 50;
            col[1][0] = 2;
            col[2][0] = 4;
            col[3][0] = 5;
            col[4][0] = 14;
            col[5][0] = 86;

            for (int i = 0; i < 6; i++)
            {
                pSet.GetReel(i).SetReelPosition(col[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(col);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }
    }
}
