/*
 * Runs a five-reel, 40-line slot game on top of the HydraBlade base. It loads its asset map,
 * coordinates, symbols, two reel sets (main and free spins), the winstack and its sprites, then
 * counts bonus symbols as each reel lands. Based on that count, bonus entries go on the base
 * class's queues, and InitBonus and UpdateBonus dispatch on the current bonus ID to per-bonus
 * Init/Update pairs. Most steps queue fades on sprites and a dummy action on pSprite_Timer; the
 * matching Update waits for that timer before calling CheckPayoutStatus to move on. During free
 * spins, red Zeus symbols on the last reel turn other cells in their rows into FSZEUS_RED symbols.
 */
using System;
using RENNOTIA.Foundation.Slot.Hydra;

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
    public class GreatZeusSlotGame : HydraBladeSlotGame
    {
        #region SPRITE_VARIABLE_DECLARATIONS
        /// <summary>
        /// Game-specific asset map that supplies every coordinate, texture, animation, sample and
        /// the math loader used below. Nearly every Init method here dereferences it, so
        /// InitializeAssetMaps must have run before any of them.
        /// </summary>
        protected GreatZeusAssetMap pAssetMap_GZ;
        /// <summary>
        /// Single 40-line layout whose shapes and colours are handed to both reel sets.
        /// GetSlotSymbolPositionsForPayline also reads its shapes to turn a payline index into
        /// reel/row positions.
        /// </summary>
        protected PaylineConfiguration pPaylineConfig;
        /// <summary>
        /// Main and free-spin symbol tables. InitSymbolLists stores the same HydraSymbol instance
        /// at each index of both arrays, except the free table's retrigger entry, which gets its
        /// own decorated symbol. Changing a shared symbol through either array therefore changes it
        /// for both reel sets.
        /// </summary>
        protected HydraSymbol[] pSymbols_Main = null;
        protected HydraSymbol[] pSymbols_Free = null;
        /// <summary>
        /// Never drawn; it only carries dummy actions whose completion marks the end of a timed
        /// bonus step. The Update methods of the intro, trans-in, Zeus creation, trans-out and
        /// bonus guarantee steps poll its ActionsComplete.
        /// </summary>
        protected PhantomSprite pSprite_Timer;
        /// <summary>
        /// Holds timed sound plays. UpdateTransInBonus also waits until its queue is empty before
        /// starting the free-spin music, so the dummy action queued after the intro sound delays
        /// that music.
        /// </summary>
        protected PhantomSprite pSprite_Sounds;
        /// <summary>
        /// Its dummy action ends when the latest bonus-hit animation should be finished.
        /// AddPrePayBonusRoundsToQueue queues a wait bonus while it is still running, and
        /// UpdateFinishHitAnimsBonus advances once it completes.
        /// </summary>
        protected PhantomSprite pSprite_BonusHitTimer;

        /// <summary>
        /// The two reel frames swap roles with m_bDoingFreeSpins. One is returned by
        /// GetGlobalReelframeScalingSprite, and the other by GetNonGlobalScalingReelframeSprite,
        /// which keeps it pinned at the minimum global scale.
        /// </summary>
        protected PhantomSprite pSprite_BaseReelFrame;
        protected PhantomSprite pSprite_FSReelFrame;
        protected PhantomSprite pSprite_WinstackPanel;
        protected PhantomSprite pSprite_LeftPanel;
        protected PhantomSprite pSprite_LinesLeft;
        protected PhantomSprite pSprite_LineCountLeft;
        protected PhantomSprite pSprite_RightPanel;
        protected PhantomSprite pSprite_LinesRight;
        protected PhantomSprite pSprite_LineCountRight;
        protected PhantomSprite pSprite_Logo;
        protected PhantomSprite pSprite_FreeSpinsAwarded;
        protected PhantomSprite pSprite_TouchToStart;
        protected PhantomSprite pSprite_WinstackFreeSpinsText;

        protected PhantomSprite pSprite_TransInBackground;
        protected PhantomSprite pSprite_TransInUnderlay;
        protected PhantomSprite pSprite_OnReelFive;
        protected PhantomSprite pSprite_TransInRedZeus;
        protected PhantomSprite pSprite_TransInLightning;
        protected PhantomSprite pSprite_AddsMoreZeus;
        /// <summary>
        /// Four free-spin Zeus sprites shown during the trans-in bonus, each placed at its own
        /// FSZeus81Percent coordinate.
        /// </summary>
        protected PhantomSprite[] pSprites_TransInFSZeus;
        protected PhantomSprite pSprite_ForTheRemainder;
        protected PhantomSprite pSprite_BonusGuarantee;

        protected PhantomSprite pSprite_TotalZeusAdded;
        protected PhantomSprite pSprite_ZeusAddedInfotext;
        protected PhantomSprite pSprite_ZeusAddedText;

        protected PhantomSprite pSprite_MiniTotalZeusAdded;
        protected PhantomSprite pSprite_MiniZeusAddedText;

        protected PhantomSprite pSprite_ReelOverlay;
        /// <summary>
        /// Both arrays are indexed by row of the last reel. They are sized rows + 1 so that row
        /// numbers, which start at 1 in this code, can be used directly as indices. Index 0 exists
        /// but is not queued by the Zeus creation code.
        /// </summary>
        protected PhantomSprite[] pSprites_RedZeusOverlay;
        protected PhantomSprite[] pSprites_FSRedZeusLightnings;

        /// <summary>
        /// Zeus overlay sprites created per converted cell during the Zeus creation bonus.
        /// UpdateZeusCreationBonus clears them once the cells have really been changed.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_FSZeusOverlays;
        /// <summary>
        /// Row numbers, counted from 1, whose red Zeus on the last reel will convert at least one
        /// cell. The list is rebuilt on every InitZeusCreationBonus.
        /// </summary>
        protected PhantomArrayList<int> pList_ChangedRowOverlays;
        /// <summary>
        /// Reel/row cells that UpdateZeusCreationBonus turns into FSZEUS_RED once the timer
        /// completes. The list is cleared after the change so entries never carry into the next
        /// Zeus creation.
        /// </summary>
        protected PhantomArrayList<SlotSymbolPosition> pList_SymbolPositionsToChange;

        protected PhantomSprite pSprite_TransOutOverlay;

        /// <summary>
        /// Per-reel, per-row hit flash sprites. Each reel has rows + 1 entries so that row numbers
        /// 1..N index directly; the flashes are used only outside free spins.
        /// </summary>
        protected PhantomSprite[][] pSprites_BonusHit;
        /// <summary>
        /// Counts reels, not symbols: a reel adds one when it shows at least one bonus symbol, even
        /// if it shows several. ResetSpinBasedVariables sets it back to zero each spin. It then
        /// chooses the intro or extra-spin bonus, the hit sound and the free spins awarded.
        /// </summary>
        protected int iNumBonusSymbolsLanded = 0;
        protected int iFreeSpinsTotal = 0;
        /// <summary>
        /// Set when an extra-spin bonus is queued or starts. AddPostPayBonusRoundsToQueue checks it
        /// so that a spin which retriggers does not also queue the transition out, even if the spin
        /// counter reads zero at that point.
        /// </summary>
        protected bool bDidRetrigger = false;

        /// <summary>
        /// Count-up drivers for the "free spins awarded" winstack text and the "Zeus added" text.
        /// Each one writes into the sprite it was built with in InitPostAssetVariables.
        /// </summary>
        protected CreditAccumulator pAccum_FSAwarded;
        protected CreditAccumulator pAccum_ZeusAdded;
        #endregion // SPRITE_VARIABLE_DECLARATIONS

        #region MEMBER_VARIABLES
        /// <summary>
        /// Both rects come from the same 80% free-spin frame coordinate. The underlay rect is used
        /// as the clip rect while the oversized white underlay is drawn in RenderGameOverlay.
        /// </summary>
        protected PhantomRect pRect_ReelOverlay;
        protected PhantomRect pRect_TransInUnderlay;

        /// <summary>
        /// Running total of Zeus symbols added during the current free-spin session. It is only
        /// incremented when insta spins are off, and is reset in InitPreAssetVariables and
        /// ResetFreeSpinSpecificVariables.
        /// </summary>
        protected int iTotalFreeSpinsZeusSymbols = 0;

        protected bool bScaleDownReelsDuringFreeSpins = false;

        /// <summary>
        /// Dummy paylines for set 0. UpdateBonusTriggeredState pops and draws one of these per
        /// payline interval during the BONUS_HIT_INFO_WINS step.
        /// </summary>
        protected PhantomArrayList<WinningLineInfo> pList_SpoofWinningLines;
        protected bool bWaitingForBonusGuaranteeToFade = false;
        #endregion // MEMBER_VARIABLES

        #region MEMBER_CONSTANTS
        /// <summary>
        /// Delay passed to StopReel when one reel's landing triggers the stop of the next reel.
        /// </summary>
        protected float fNormalReelStopTime = 250f;
        /// <summary>
        /// Peak fade level the reel overlay reaches during the Zeus creation bonus. The same value
        /// is used as the start level when it fades out again.
        /// </summary>
        protected float fOverlayFade = 0.7f;
        #endregion // MEMBER_CONSTANTS

        #region INITIALIZATION
        public GreatZeusSlotGame() : base()
        {
        }

        // returns the name
        public override string GetSlotName()
        {
            return "Great Zeus";
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // The map is stored in pAssetMap_GZ before it is registered, and all later lookups
            // read that field directly.
            pAssetMap_GZ = new GreatZeusAssetMap(atlas);
            assetMapManager.Add(pAssetMap_GZ);
        }

        /// <summary>
        /// Initializes anything that should run before the asset maps initialize
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Five paychart pages and 40 lines, all bet. The two line-count sprites built in
            // InitPhantomSprites use the same fixed text "40".
            m_iNumberOfPaycharts = 5;
            m_iNumberOfPaylines = 40;
            m_iPaylinesBetCount = 40;
            fDashboardTextDefaultSize = 1f;

            // Also reset in ResetFreeSpinSpecificVariables; clearing it here makes a fresh game
            // start its Zeus count at zero.
            iTotalFreeSpinsZeusSymbols = 0;

            // set min bet /////////////////////////////////////////////////////////
            m_iBetPerLine = CONFIG_defaultBetPerLine;

            // Helper sprites used only for timing and sound queues. They are created here, before
            // the asset-driven sprites, because nothing about them depends on assets.
            pSprite_Timer = new PhantomSprite();
            pSprite_Sounds = new PhantomSprite();
            pSprite_BonusHitTimer = new PhantomSprite();

            pPaylineConfig = new PaylineConfiguration_40_Lines_Blade();

                bCountupFreeSpinsInstantly = true;

            pList_FSZeusOverlays = new PhantomArrayList<PhantomSprite>();
            pList_SymbolPositionsToChange = new PhantomArrayList<SlotSymbolPosition>();

            pList_SpoofWinningLines = new PhantomArrayList<WinningLineInfo>();

            // GetPaylineCycleInterval returns 1000 ms, or 5 ms when insta spins are on. The value
            // is read once here, so toggling insta spins later does not change the base rate set
            // by this call.
            SetBasePaylineCycleRate(GetPaylineCycleInterval());
        }
        #endregion // INITIALIZATION

        #region COORDS
        protected override void InitCoords()
        {
            base.InitCoords();

            CoordLoader pCoords = pAssetMap_GZ.pCoords;

            // REEL_FRAME takes the full frame rect. GLOBAL_REEL_CENTER is then made from the same
            // rect moved down by its own height and given zero height. For example, y = 0.1 and h
            // = 0.6 become y = 0.7 and h = 0, so its Center() lies on the frame edge at y + h.
            PhantomRect refRect = pCoords.GetRect("ReelFrame_100Percent");
            pList_HydraBladeCoords[(int) COORD_TYPES_BLADE.REEL_FRAME] = refRect.Clone();
            refRect.y += refRect.h;
            refRect.h = 0f;
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.GLOBAL_REEL_CENTER] = refRect.Clone();

            // Winstack readout, side panels, pays area and mini-reel bonus text positions are
            // filled from named coordinates. The blade base and winstack read them by
            // COORD_TYPES_BLADE index.
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.WINSTACK_READOUT] = pCoords.GetRect("WinStackPanel");
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.PANEL_LEFT] = pCoords.GetRect("LeftPanel");
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.PANEL_RIGHT] = pCoords.GetRect("LinesRight");

            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.GG_PAYS_TEXT_AREA] = pCoords.GetRect("Pays");
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.GG_READOUT_WINPAY_TEXT] = pCoords.GetRect("WinStackPaysFontRect");

            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.PANEL_FREE_SPINS_TEXT] = pCoords.GetRect("MiniReelBonusText");

            // bonus stuff
            InitScalingVariables();
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            CoordLoader pCoords = pAssetMap_GZ.pCoords;

            // The reel plate rect is stored here; InitPaycharts later reads it through
            // GetReelPlateDrawRect for the payglass draw area.
            pList_HydraBaseCoords[(int) COORD_TYPES_BASE.REEL_PLATE] = pCoords.GetRect("ReelPlate");
        }

        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();

            CoordLoader pCoords = pAssetMap_GZ.pCoords;

            // Both the close and the return click rects use the same "ReturnToGame" coordinate.
            pList_HydraPaychartCoords[(int)COORD_TYPES_PAYCHART.CLOSE_BUTTON_CLICKRECT] = pCoords.GetRect("ReturnToGame");
            pList_HydraPaychartCoords[(int)COORD_TYPES_PAYCHART.BACK_BUTTON_CLICKRECT] = pCoords.GetRect("PreviousButton");
            pList_HydraPaychartCoords[(int)COORD_TYPES_PAYCHART.NEXT_BUTTON_CLICKRECT] = pCoords.GetRect("NextButton");
            pList_HydraPaychartCoords[(int)COORD_TYPES_PAYCHART.RETURN_BUTTON_CLICKRECT] = pCoords.GetRect("ReturnToGame");
        }

        /// <summary>
        /// Builds the help paychart. Pages are added in the order of pTextures_PayglassPage, the
        /// glass is drawn over the reel plate rect, and back, close and forward buttons each get
        /// their texture, click rect, midpoint and sound.
        /// </summary>
        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
            
            for (int i = 0; i < pAssetMap_GZ.pTextures_PayglassPage.Length; i++)
            {
                m_pPaychartObject.AddPaychartPage(pAssetMap_GZ.pTextures_PayglassPage[i]);
            }

            // setup the back button
            m_pPaychartObject.ActivateNavigationButton((int) Hydra.NAV_BUTTON_SPOTS.BACK,
                    pAssetMap_GZ.pTextures_BackButton,
                    pAssetMap_GZ.pCoords.GetRect("PreviousButton"),
                    pAssetMap_GZ.pCoords.GetMidPoint("PreviousButton"),
                    assetMap_HydraBase.pSample_helpPrevious);

            // setup the return button
            m_pPaychartObject.ActivateNavigationButton((int) Hydra.NAV_BUTTON_SPOTS.CLOSE,
                    pAssetMap_GZ.pTextures_ReturnButton,
                    pAssetMap_GZ.pCoords.GetRect("ReturnToGame"),
                    pAssetMap_GZ.pCoords.GetMidPoint("ReturnToGame"),
                    assetMap_HydraBase.pSample_helpReturnToGame);

            // setup the next button
            m_pPaychartObject.ActivateNavigationButton((int) Hydra.NAV_BUTTON_SPOTS.FORWARD,
                    pAssetMap_GZ.pTextures_NextButton,
                    pAssetMap_GZ.pCoords.GetRect("NextButton"),
                    pAssetMap_GZ.pCoords.GetMidPoint("NextButton"),
                    assetMap_HydraBase.pSample_helpNext);

            // Sound played when the paychart opens, separate from the per-button navigation
            // sounds.
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }

        protected override void InitDashboardCoords()
        {
            base.InitDashboardCoords();

            CoordLoader pCoords = pAssetMap_GZ.pCoords;

            // The bankroll and total bet font rects move by -1/240 in y, about -0.0042, while the
            // win font rect moves by +1/6. Only these copies are adjusted before being stored.
            PhantomRect rectBankroll = pCoords.GetRect("BankrollMeterFontRect");
            rectBankroll.y -= (1.0f / 240f);

            PhantomRect rectTotalBet = pCoords.GetRect("TotalBetMeterFontRect");
            rectTotalBet.y -= (1.0f / 240f);

            PhantomRect rectWin = pCoords.GetRect("WinMeterFontRect");
            rectWin.y += (1.0f / 6f);

            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.METER_BANKROLL_AREA] = pCoords.GetRect("BankrollMeter");
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.METER_BANKROLL_FONTRECT] = rectBankroll;

            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.METER_TOTALBET_AREA] = pCoords.GetRect("TotalBetMeter");
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.METER_TOTALBET_FONTRECT] = rectTotalBet;

            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.BUTTON_HELP] = pCoords.GetRect("HelpButton");
            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.BUTTON_DENOM] = pCoords.GetRect("DenomButton");

            pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.METER_WIN_FONTRECT] = rectWin;
        }

        protected override void InitDashboard()
        {
            base.InitDashboard();

            // Help, denom and free-spin meter elements are added only when the in-game dashboard
            // is enabled. Otherwise only what the base InitDashboard sets up is present.
            if (CONFIG_UseInGameDashboard)
            {
                // normal game icons
                pDashboard.ActivateButton((int)DASHBOARD_ELEMENTS.LAYER_NORMALGAME, (int)DASHBOARD_ELEMENTS.ID_BUTTON_HELP,
                    pAssetMap_GZ.pTextures_HelpButton,
                    pAssetMap_GZ.pCoords.GetRect("HelpButton"),
                    pAssetMap_GZ.pCoords.GetMidPoint("HelpButton"));

                // The denom button reuses the BUTTON_DENOM rect stored in InitDashboardCoords, so
                // that method must run before this one.
                pDashboard.ActivateButton((int)DASHBOARD_ELEMENTS.LAYER_NORMALGAME, (int)DASHBOARD_ELEMENTS.ID_BUTTON_DENOM,
                    pAssetMap_GZ.pTextures_DenomButton,
                    pList_HydraBladeCoords[(int) COORD_TYPES_BLADE.BUTTON_DENOM],
                    pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.BUTTON_DENOM].Center());

                // free spins meter
                pDashboard.ActivateMeter((int)DASHBOARD_ELEMENTS.LAYER_FREESPINSGAME, (int)DASHBOARD_ELEMENTS.ID_METER_FREESPINS,
                    pAssetMap_GZ.pFont_Meter,
                    pAssetMap_GZ.pCoords.GetRect("FreeSpinsRemainingFontRect"));

                pDashboard.ActivateDashElement((int)DASHBOARD_ELEMENTS.LAYER_FREESPINSGAME,
                    (int)DASHBOARD_ELEMENTS.ID_BUTTON_FREESPINS,
                    pAssetMap_GZ.pTexture_FreeSpinsRemainingMeter,
                    pAssetMap_GZ.pCoords.GetMidPoint("FreeSpinsRemaining"));
            }
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // The result of this cast is used without a null check, so the celebration manager has
            // to be a HydraBladeSlotCelebrations. The same holds for the later casts in
            // GetTimeToShowTriggeredForBonus and the bonus-triggered methods.
            HydraBladeSlotCelebrations pSlotCelebManager = pSlotCelebrationManager as HydraBladeSlotCelebrations;

            if (CONFIG_UseInGameDashboard)
            {
                PhantomRect rectBG = pAssetMap_GZ.pCoords.GetRect("WinMeter");
                PhantomRect rectFont = pAssetMap_GZ.pCoords.GetRect("WinMeterFontRect");
                // The win font rect is moved up by 1/240 here, while InitDashboardCoords moved its
                // own copy down by 1/6. The two copies serve different elements.
                rectFont.y -= (1.0f / 240f);
                pSlotCelebManager.AddWinMeterBackgroundTexture(pAssetMap_GZ.pTexture_WinMeter, rectBG);
                pSlotCelebManager.InitWinFonts(pAssetMap_Blade.pFont_Meter,
                    pAssetMap_Blade.pFont_Meter,
                    rectFont, rectFont);
            }

            // Registers the free-spin loop sample. UpdateTransInBonus checks whether this same
            // sample IsPlaying before asking the manager to start free-spin music, so the music is
            // not restarted.
            pSlotCelebManager.InitFreeSpinSamples(pAssetMap_GZ.pSample_GreatZeusFSLoop, null, null);
            pSlotCelebManager.SetFreeSpinMusicFadeInDuration(500f);
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // The two free-spin cheats return at once unless m_bDoingFreeSpins is set.
            pCheatWindow.AddCustomCheat("Max Free Spins", CheatMaxFreeSpins, false);
            pCheatWindow.AddCustomCheat("Red Zeus Symbols", CheatRedZeus, true);
            pCheatWindow.AddCustomCheat("Respin Symbol", CheatRespinSymbol, true);
        }

        /// <summary>
        /// tells the model to load the assets that it will need.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // Plates for the base game and free spins; which one shows is left to the base class's
            // reel plate fading.
            reelPlateDrawable = pAssetMap_GZ.pTexture_Reelplate;
            freeSpinReelPlateDrawable = pAssetMap_GZ.pTexture_FSReelplate;
        }

        /// <summary>
        /// tells the model to create the sprites it will need to draw
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            CoordLoader pCoords = pAssetMap_GZ.pCoords;

            ///////////////////////////////////////
            // BACKGROUND IMAGES
            pSprite_CreditMeterBackground = new PhantomSprite();
            // Meter backgrounds are centred on the meter area rects stored in InitDashboardCoords,
            // so coordinates must be initialised before sprites.
            pSprite_CreditMeterBackground.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_CreditsMeter);
            pSprite_CreditMeterBackground.SetMidPosition(pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.METER_BANKROLL_AREA].Center());

            pSprite_TotalBetBackground = new PhantomSprite();
            pSprite_TotalBetBackground.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_TotalBetMeter);
            pSprite_TotalBetBackground.SetMidPosition(pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.METER_TOTALBET_AREA].Center());

            pSprite_BaseReelFrame = new PhantomSprite();
            pSprite_BaseReelFrame.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_BSReelFrame);
            pSprite_BaseReelFrame.SetMidPosition(pCoords.GetMidPoint("ReelFrame_100Percent"));

            pSprite_FSReelFrame = new PhantomSprite();
            pSprite_FSReelFrame.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_FSReelFrame);
            pSprite_FSReelFrame.SetMidPosition(pCoords.GetMidPoint("FSReelFrame_100Percent"));
            // The free-spin frame starts hidden. UpdateFreeSpinsTriggeredState and
            // UpdateTransitionOutOfFreeSpinMode switch the fade levels of the two frames directly.
            pSprite_FSReelFrame.SetFadeLevel(0f);

            pSprite_WinstackPanel = new PhantomSprite();
            pSprite_WinstackPanel.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_WinstackPanel);
            pSprite_WinstackPanel.SetMidPosition(pCoords.GetMidPoint("WinStackPanel"));

            pSprite_LeftPanel = new PhantomSprite();
            pSprite_LeftPanel.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_LeftPanel);
            pSprite_LeftPanel.SetMidPosition(pCoords.GetMidPoint("LeftPanel"));

            pSprite_LinesLeft = new PhantomSprite();
            pSprite_LinesLeft.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_Lines);
            pSprite_LinesLeft.SetMidPosition(pCoords.GetMidPoint("LinesLeft"));

            pSprite_LineCountLeft = new PhantomSprite();
            pSprite_LineCountLeft.CreateFromText("40", pAssetMap_GZ.pFont_Lines);
            pSprite_LineCountLeft.SetMidPosition(pCoords.GetMidPoint("LinesFontRectLeft"));
            // The text is constrained to the width of its font rect, so a wider string would be
            // drawn within that width.
            pSprite_LineCountLeft.SetDrawWithinWidth(pCoords.GetRect("LinesFontRectLeft").w);

            pSprite_RightPanel = new PhantomSprite();
            pSprite_RightPanel.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_RightPanel);
            pSprite_RightPanel.SetMidPosition(pCoords.GetMidPoint("RightPanel"));

            pSprite_LinesRight = new PhantomSprite();
            pSprite_LinesRight.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_Lines);
            pSprite_LinesRight.SetMidPosition(pCoords.GetMidPoint("LinesRight"));

            pSprite_LineCountRight = new PhantomSprite();
            pSprite_LineCountRight.CreateFromText("40", pAssetMap_GZ.pFont_Lines);
            pSprite_LineCountRight.SetMidPosition(pCoords.GetMidPoint("LinesFontRectRight"));
            pSprite_LineCountRight.SetDrawWithinWidth(pCoords.GetRect("LinesFontRectRight").w);

            pSprite_Logo = new PhantomSprite();
            pSprite_Logo.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_Logo);
            pSprite_Logo.SetMidPosition(pCoords.GetMidPoint("Infotext"));

            ///////////////////////////////////////
            // BONUS INIT STUFF
            pSprite_TransInBackground = new PhantomSprite();
            // Trans-in sprites all start at fade 0 and become visible only through fades queued by
            // FadeInTransInComponents and InitTransInBonus. ResetTransInGraphics returns them to
            // fade 0.
            pSprite_TransInBackground.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_IntroTransFrame);
            pSprite_TransInBackground.SetMidPosition(pCoords.GetMidPoint("IntroTransFrame"));
            pSprite_TransInBackground.SetFadeLevel(0f);

            pSprite_OnReelFive = new PhantomSprite();
            pSprite_OnReelFive.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_OnReelFive);
            pSprite_OnReelFive.SetMidPosition(pCoords.GetMidPoint("OnReel5"));
            pSprite_OnReelFive.SetFadeLevel(0f);

            pSprite_TransInRedZeus = new PhantomSprite();
            pSprite_TransInRedZeus.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnims_BaseSymbols[(int) SYMBOL_TYPES.ANIM_OVERLAY_FSZEUS_RED]);
            pSprite_TransInRedZeus.SetMidPosition(pCoords.GetMidPoint("FSZeusRed"));
            pSprite_TransInRedZeus.SetFadeLevel(0f);

            pSprite_TransInLightning = new PhantomSprite();
            pSprite_TransInLightning.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnim_LightningStrike);
            pSprite_TransInLightning.SetMidPosition(pCoords.GetMidPoint("LightningStrikeAnim74Percent"));
            pSprite_TransInLightning.SetFadeLevel(0f);
            // The lightning is drawn at 0.74 scale to match its "74Percent" coordinate.
            pSprite_TransInLightning.SetScale(0.74f);

            pSprite_AddsMoreZeus = new PhantomSprite();
            pSprite_AddsMoreZeus.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_AddsMoreZeus);
            pSprite_AddsMoreZeus.SetMidPosition(pCoords.GetMidPoint("AddsMoreZeus"));
            pSprite_AddsMoreZeus.SetFadeLevel(0f);

            // The four sprites read coordinate names built from i + 1, so "FSZeus81Percent_01"
            // through "_04". Each is scaled to the global minimum scale, like the reels they sit
            // over.
            pSprites_TransInFSZeus = new PhantomSprite[4];
            for (int i = 0; i < pSprites_TransInFSZeus.Length; i++)
            { 
                pSprites_TransInFSZeus[i] = new PhantomSprite();
                pSprites_TransInFSZeus[i].CreateFromAnimatingTileMap(pAssetMap_GZ.pAnims_BaseSymbols[(int)SYMBOL_TYPES.ANIM_OVERLAY_FSZEUS]);
                pSprites_TransInFSZeus[i].SetMidPosition(pCoords.GetMidPoint("FSZeus81Percent_0" + (i+1).ToString()));
                pSprites_TransInFSZeus[i].SetFadeLevel(0f);
                pSprites_TransInFSZeus[i].SetScale(GetGlobalScaleMin());
            }

            pSprite_ForTheRemainder = new PhantomSprite();
            pSprite_ForTheRemainder.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_ForTheRemainder);
            pSprite_ForTheRemainder.SetMidPosition(pCoords.GetMidPoint("ForTheRemainder"));
            pSprite_ForTheRemainder.SetFadeLevel(0f);

            ///////////////////////////////////////
            // FREE SPIN INIT STUFF
            pSprite_FreeSpinsAwarded = new PhantomSprite();
            pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_FreeSpinsAwarded);
            pSprite_FreeSpinsAwarded.SetMidPosition(pCoords.GetMidPoint("GreatZeusLogo"));
            pSprite_FreeSpinsAwarded.SetFadeLevel(0f);

            pSprite_TouchToStart = new PhantomSprite();
            pSprite_TouchToStart.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_TouchAnyButton);
            pSprite_TouchToStart.SetMidPosition(pCoords.GetMidPoint("TouchAny"));
            pSprite_TouchToStart.SetFadeLevel(0f);

            pSprite_WinstackFreeSpinsText = new PhantomSprite();
            // Starts with empty text. InitFSIntroBonus sets it to "0", and pAccum_FSAwarded then
            // counts it up.
            pSprite_WinstackFreeSpinsText.CreateFromText(String.Empty, pAssetMap_GZ.pFont_FSAwarded, false);
            pSprite_WinstackFreeSpinsText.SetMidPosition(pCoords.GetMidPoint("WinStackFontRect"));
            pSprite_WinstackFreeSpinsText.SetFadeLevel(0f);


            ///////////////////////////////////////
            // BONUS OUTRO INIT STUFF
            pSprite_TransOutOverlay = new PhantomSprite();
            pSprite_TransOutOverlay.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnim_OutroTans);
            pSprite_TransOutOverlay.SetMidPosition(pCoords.GetMidPoint("IntroTransFrame"));
            pSprite_TransOutOverlay.SetFadeLevel(0f);
            // The outro animation is drawn at twice its size over the intro frame position.
            pSprite_TransOutOverlay.SetScale(2f);


            ///////////////////////////////////////
            // TOTAL ZEUS ADDED INIT STUFF
            pSprite_MiniTotalZeusAdded = new PhantomSprite();
            // Both mini sprites are always created, but they are given content only when the
            // in-game dashboard is on. Otherwise they stay empty, yet they are still updated,
            // drawn and faded by the free-spin event handlers.
            pSprite_MiniZeusAddedText = new PhantomSprite();

            if (CONFIG_UseInGameDashboard)
            {
                PhantomRect zeusAddedFontRect = pCoords.GetRect("TotalZeusAddedFontRect_40.97Percent");
                zeusAddedFontRect.y -= (1.0f / 240f);
                pSprite_MiniTotalZeusAdded.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnim_TotalZeusAdded);
                pSprite_MiniTotalZeusAdded.SetMidPosition(pCoords.GetMidPoint("TotalZeusAdded_40.87Percent"));
                pSprite_MiniTotalZeusAdded.SetFadeLevel(0f);
                // The animation is scaled by 0.4087 to match its "40.87Percent" coordinate. Its
                // text uses the separate font rect moved up by 1/240.
                pSprite_MiniTotalZeusAdded.SetScale(0.4087f);

                pSprite_MiniZeusAddedText.CreateFromText(String.Empty, pAssetMap_Blade.pFont_Meter);
                pSprite_MiniZeusAddedText.SetMidPosition(zeusAddedFontRect.Center());
                pSprite_MiniZeusAddedText.SetDrawWithinWidth(zeusAddedFontRect.w);
                pSprite_MiniZeusAddedText.SetScale(0.75f);
                pSprite_MiniZeusAddedText.SetFadeLevel(0f);
            }

            // Fixed rect in normalised screen units; only its centre is used to place the bonus
            // guarantee sprite.
            PhantomRect rectBonusGuarantee = new PhantomRect(0.32265624f, 0.08888889f,
                0.3546875f, 0.6097222f);

            pSprite_BonusGuarantee = new PhantomSprite();
            pSprite_BonusGuarantee.CreateFromPhantomTexture(pAssetMap_Blade.pTexture_BonusGuarantee);
            pSprite_BonusGuarantee.SetMidPosition(rectBonusGuarantee.Center());
            pSprite_BonusGuarantee.SetFadeLevel(0f);

            pSprite_TransInUnderlay = new PhantomSprite();
            pSprite_TransInUnderlay.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
            pSprite_TransInUnderlay.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
            // A white box centred on the screen and scaled 15 times. RenderGameOverlay clips it to
            // pRect_TransInUnderlay, so only that rect shows.
            pSprite_TransInUnderlay.SetScale(15f);
            pSprite_TransInUnderlay.SetFadeLevel(0f);

            pSprite_TotalZeusAdded = new PhantomSprite();
            pSprite_TotalZeusAdded.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnim_TotalZeusAdded);
            pSprite_TotalZeusAdded.SetMidPosition(pCoords.GetMidPoint("TotalZeusAdded"));
            pSprite_TotalZeusAdded.SetFadeLevel(0f);
            pSprite_TotalZeusAdded.SetScale(0.85f);

            pSprite_ZeusAddedInfotext = new PhantomSprite();
            pSprite_ZeusAddedInfotext.CreateFromPhantomTexture(pAssetMap_GZ.pTexture_ZeusAddedInfotext);
            pSprite_ZeusAddedInfotext.SetMidPosition(pCoords.GetMidPoint("ZeusAddedInfoText"));
            pSprite_ZeusAddedInfotext.SetFadeLevel(0f);

            PhantomPoint zeusAddedTextPosition = pCoords.GetMidPoint("TotalZeusAddedFontRect");
            // The big Zeus-added text is moved up by 1/144 from its font rect centre and drawn at
            // 1.5 scale.
            zeusAddedTextPosition.y -= (1.0f / 144f);

            pSprite_ZeusAddedText = new PhantomSprite();
            pSprite_ZeusAddedText.CreateFromText(String.Empty, pAssetMap_Blade.pFont_Meter);
            pSprite_ZeusAddedText.SetMidPosition(zeusAddedTextPosition);
            pSprite_ZeusAddedText.SetScale(1.5f);
            pSprite_ZeusAddedText.SetFadeLevel(0f);
        }

        /// <summary>
        /// tells the model to create the math model that will give orders to the reel set
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();

            // The loader must be attached before InitMathVars, which sets up the model's variables
            // from it.
            mathModel.SetMathLoader(pAssetMap_GZ.pMaths);
            mathModel.InitMathVars();
        }

        protected override void InitSymbolPays()
        {
            base.InitSymbolPays();

            // Every symbol gets six pay slots, indices 0-5. This lets CalibrateFreeSpins call
            // GetSymbolPay with a landed-reel count of up to five.
            iSymbolPay = new int[MAX_SYMBOL_COUNT][];
            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                iSymbolPay[i] = new int[6];
            }

            // If the math model is not a HydraBladeMathClass, the table is left as allocated, all
            // zeros.
            HydraBladeMathClass pClass = mathModel as HydraBladeMathClass;
            if (pClass != null)
            {
                pClass.InitSymbolPays(iSymbolPay);
            }
        }

        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            // All three Zeus variants share rank 0, while symbols 2 through 8 get ranks 1 through
            // 7.
            iSymbolRank[(int)SYMBOL_TYPES.FSZEUS_BLUE] = 0;
            iSymbolRank[2] = 1;
            iSymbolRank[3] = 2;
            iSymbolRank[4] = 3;
            iSymbolRank[5] = 4;
            iSymbolRank[6] = 5;
            iSymbolRank[7] = 6;
            iSymbolRank[8] = 7;

            iSymbolRank[(int)SYMBOL_TYPES.SOURCE_FSZEUS_RED] = 0;
            iSymbolRank[(int)SYMBOL_TYPES.FSZEUS_RED] = 0;
        }

        protected override void InitSymbolLists()
        {
            int iSymbolID = 0;
            // Symbol size is 1/12.8 of the width and 1/7.2 of the height, which is 0.078125 by
            // about 0.1389 in normalised units.
            float width = (1f / 12.8f);
            float height = (1f / 7.2f);

            pSymbols_Main = new HydraSymbol[15];
            pSymbols_Free = new HydraSymbol[15];

            HydraSymbol pSymbol = null;
 
            // Fifteen symbol IDs are built, each with its own base animation, pay row and rank.
            // That needs iSymbolPay, iSymbolRank and pAnims_BaseSymbols to cover indices 0-14.
            for (iSymbolID = 0; iSymbolID < 15; iSymbolID++)
            {
                pSymbol = new HydraSymbol(iSymbolID,
                    pAssetMap_GZ.pAnims_BaseSymbols[(int)iSymbolID],
                    width, height);

                pSymbol.SetSymbolPay(iSymbolPay[iSymbolID]);
                pSymbol.SetSymbolRank(iSymbolRank[iSymbolID]);
                pSymbols_Main[iSymbolID] = pSymbol;
                pSymbols_Free[iSymbolID] = pSymbol;
            }


            PhantomRect emptyRect = new PhantomRect(0f, 0f, 0f, 0f);

            // Only the free table gets a DecoratedHydraSymbol for the retrigger, with the
            // extra-spin tile map as decorator. PlayBonusHitAnimation casts to this type in free
            // spins to animate the decorator sprite.
            pSymbols_Free[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER] = new DecoratedHydraSymbol(
                null,
                emptyRect,
                pAssetMap_GZ.pTileMap_ExtraSpin,
                emptyRect,
                (int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER,
                pAssetMap_GZ.pAnims_BaseSymbols[(int)SYMBOL_TYPES.ANIM_SCATTER_FREESPIN_RETRIGGER],
                width,
                height);
            pSymbols_Free[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].SetWildBehavior(false, false);
            pSymbols_Free[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].SetRenderBehavior(true, true);
            pSymbols_Free[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].SetIsBonusSymbol(true);

            // Because the arrays share instances, setting wild behaviour through the main table
            // also applies to the free-spin reels.
            pSymbols_Main[(int) SYMBOL_TYPES.WILD].SetWildBehavior(true, true);

            // The main retrigger is the same object the free table held before it was replaced,
            // and only it is marked as a scatter. The free-spin retrigger is a bonus symbol but
            // not a scatter.
            pSymbols_Main[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].SetWildBehavior(false, false);
            pSymbols_Main[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].SetRenderBehavior(true, true);
            pSymbols_Main[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].SetIsBonusSymbol(true);
            pSymbols_Main[(int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].SetIsScatterSymbol(true);


            // Each Zeus variant is set to pay together with the other two. These are the shared
            // instances, so the main table's entries change as well.
            pSymbols_Free[(int)SYMBOL_TYPES.FSZEUS_BLUE].AddAnyPaySymbol((int) SYMBOL_TYPES.FSZEUS_RED);
            pSymbols_Free[(int)SYMBOL_TYPES.FSZEUS_BLUE].AddAnyPaySymbol((int) SYMBOL_TYPES.SOURCE_FSZEUS_RED);

            pSymbols_Free[(int) SYMBOL_TYPES.FSZEUS_RED].AddAnyPaySymbol((int) SYMBOL_TYPES.FSZEUS_BLUE);
            pSymbols_Free[(int) SYMBOL_TYPES.FSZEUS_RED].AddAnyPaySymbol((int) SYMBOL_TYPES.SOURCE_FSZEUS_RED);

            pSymbols_Free[(int) SYMBOL_TYPES.SOURCE_FSZEUS_RED].AddAnyPaySymbol((int) SYMBOL_TYPES.FSZEUS_BLUE);
            pSymbols_Free[(int) SYMBOL_TYPES.SOURCE_FSZEUS_RED].AddAnyPaySymbol((int)SYMBOL_TYPES.FSZEUS_RED);
        }

        protected override void InitReelSets()
        {
            // Set 0 uses the main probabilities and set 1 the free-spin ones. The cast result is
            // used without a check, so the model has to be a HydraBladeMathClass.
            HydraBladeMathClass pMath = mathModel as HydraBladeMathClass;
            int[][] reelProbsMain = pMath.GetReelProbsForSet(0);
            int[][] reelProbsFSs = pMath.GetReelProbsForSet(1);

            // Sets are created in ID order, and InitReelSet appends each to pListReelSets, so list
            // index equals set ID. The free set's renderer receives the pWinstack built while set
            // 0 was initialised.
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfig.GetPaylineShapes(),
                pPaylineConfig.GetPaylineColors(), reelProbsMain);
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfig.GetPaylineShapes(),
                pPaylineConfig.GetPaylineColors(), reelProbsFSs);

            // InitReelSet leaves every set inactive and invisible, so only the main set is
            // switched on here.
            pListReelSets[0].SetIsActive(true);
            pListReelSets[0].SetIsVisible(true);
            pListReelSets[0].SetDoBroadcastLineInfo(true);
        }

        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols,
            int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            // Builds one reel set. It attaches the landing and multiplier delegates, creates five
            // reels with the given symbols and probabilities, builds the winstack only for the
            // main set, and attaches a scaling payline renderer. The set is added to pListReelSets
            // inactive.
            HydraReelSet pSet = new HydraReelSet();

            // attach delegates
            pSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            pSet.SetReelSetID(reelSetID);
            pSet.AttachPaylineShapes(paylines);
            pSet.AttachPaylineColors(paylineColors);
            pSet.SetBetPerLine(m_iBetPerLine);
            pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            pSet.SetDashboardMessageRect(pList_HydraBaseCoords[(int)COORD_TYPES_BASE.DASHBOARD_MSG]);

            int i;
            // Exactly five reels are created, so reelProbs must have at least five entries. Every
            // reel gets the same stop sound and scales toward the global reel centre point.
            for (i = 0; i < 5; i++)
            {
                HydraSlotReel theReel = new HydraSlotReel(i, symbols, reelProbs[i],
                    MAX_VISIBLE_ROWS_PER_REEL, GetClipRectForReelOnSet(reelSetID, i), true);
                theReel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
                theReel.SetMinimumScalePosition(pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.GLOBAL_REEL_CENTER].Center());
                pSet.Add(theReel);
            }

            if (reelSetID == (int) REEL_SET.MAIN)
            {
                // set up the winstack
                PhantomArrayList<PhantomRect> reelRects = new PhantomArrayList<PhantomRect>();
                PhantomArrayList<PhantomRect> bonusRects = new PhantomArrayList<PhantomRect>();

                PhantomRect tempRect;
                // Each winstack bonus rect is pushed right by 7/1280 times its 1-based reel
                // number. For example, the third reel (i = 2) moves 21/1280, about 0.0164.
                PhantomPoint nudgeOffset = new PhantomPoint((7f / 1280f),
                    0f);

                for (i = 0; i < pSet.GetNumberOfReels(); i++)
                {
                    reelRects.Add(pAssetMap_GZ.pCoords.GetRect("WinStackReel" + (i + 1).ToString()));
                    
                    tempRect = pAssetMap_GZ.pCoords.GetRect("WinStackBonus" + (i + 1).ToString());
                    tempRect.x += nudgeOffset.x * (i + 1);
                    bonusRects.Add(tempRect);
                }

                // set up stuff for the winstack
                CoordLoader pCoords = pAssetMap_GZ.pCoords;
                // symbolClip is reused for several different rects, so clones are passed wherever
                // the same value feeds more than one call.
                PhantomRect symbolClip = new PhantomRect(0, 0, (39f / 2560f), (1f / 53.33333333f));
                pWinstack = new GreatZeusWinstack(pAssetMap_GZ.pTexture_WinstackMiniGridBackground,
                    pCoords.GetRect("WinStackReelFrame"), 0.9f);

                pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, symbolClip.Clone(), reelRects, MAX_VISIBLE_ROWS_PER_REEL,
                    pAssetMap_GZ.pTileMap_WinstackGridText, 1f, pCoords.GetRect("MiniReelBonusText"),
                    (int)COORD_TYPES_BLADE.REEL_FRAME,
                    (int)COORD_TYPES_BLADE.GLOBAL_REEL_CENTER,
                    (int)COORD_TYPES_BLADE.WINSTACK_READOUT);

                // The lines text rect is widened by 1/35.56 (about 0.0281) and moved left by
                // 21/1280 and up by 1/120 before it is used.
                symbolClip = pCoords.GetRect("WinStackLinesFontRect");
                symbolClip.x -= (21f / 1280f);
                symbolClip.y -= (1f / 120f);
                symbolClip.w += (1f / 35.55555556f);

                pWinstack.InitLineText(pAssetMap_Blade.pFont_Blue, symbolClip, 0.5f);
                pWinstack.InitWinningSymbolArea(bonusRects, 0.3f, symbolClip.Clone(), symbolClip.Clone());
                pWinstack.InitPaysArea(pAssetMap_GZ.pFont_WinstackPay,
                    pCoords.GetRect("WinStackPaysFontRect"), 1f,
                    pAssetMap_GZ.pTexture_PaysMiniReelText, pCoords.GetRect("Pays"));

                // The bonus guarantee panel sits on the winstack frame rect, shifted right by
                // 0.40234375 and up by 1/240.
                symbolClip = pCoords.GetRect("WinStackReelFrame");
                symbolClip.y -= (1.0f / 240f);
                symbolClip.x += (0.40234375f);
                pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee,
                    symbolClip, 0.2f);

                // set up the animing tilemaps
                for (i = 0; i < (int) SYMBOL_TYPES.NUM_SYMBOLS; i++)
                {
                    pWinstack.SetWinstackAnimatingTilemapForSymbol(i,
                        pAssetMap_GZ.pAnims_BaseSymbols[i].Clone(), i);
                }
            }

            PhantomTexture pSymbolShadow = pAssetMap_GZ.pTexture_BaseSymbolShadow;
            PhantomTexture pSymbolOutline = pAssetMap_GZ.pTexture_BaseSymbolOutline;
            PhantomTexture pSymbolVoid = pAssetMap_GZ.pTexture_BaseSymbolVoid;

            // The renderer gets the global reel frame scale as a delegate, the winstack, and a
            // scale rate of 0.4 times m_fPaylineCycleRate. Default shadow, outline and void
            // textures are overridden only for the retrigger symbol below.
            PhantomPoint nudge = new PhantomPoint(0.0009765625f * 5f, (1.0f / 115.2f));
            HydraSymbolScalingPaylineRenderer hsspr = new HydraSymbolScalingPaylineRenderer(
                GetGlobalReelframeScale, pWinstack,
                GetWinningSymbolMaxScale(), m_fPaylineCycleRate * 0.4f,
                pPoint_ReelframeMinCenter,
                pSymbolShadow, pSymbolOutline, pSymbolVoid, nudge);

            // The custom textures are keyed by symbol instance, so each set registers the
            // retrigger object from its own table. The free table's retrigger is a different
            // object from the main one.
            if (reelSetID == (int)REEL_SET.MAIN)
            {
                hsspr.SetCustomOutlineTextureForSymbol(pSymbols_Main[(int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER],
                    pAssetMap_GZ.pTexture_BonusSymbolOutline);
                hsspr.SetCustomShadowTextureForSymbol(pSymbols_Main[(int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER],
                    pAssetMap_GZ.pTexture_BonusSymbolShadow);
                hsspr.SetCustomVoidTextureForSymbol(pSymbols_Main[(int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER],
                    pAssetMap_GZ.pTexture_BonusSymbolVoid);
            }
            else
            {
                hsspr.SetCustomOutlineTextureForSymbol(pSymbols_Free[(int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER],
                    pAssetMap_GZ.pTexture_BonusSymbolOutline);
                hsspr.SetCustomShadowTextureForSymbol(pSymbols_Free[(int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER],
                    pAssetMap_GZ.pTexture_BonusSymbolShadow);
                hsspr.SetCustomVoidTextureForSymbol(pSymbols_Free[(int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER],
                    pAssetMap_GZ.pTexture_BonusSymbolVoid);
            }

            hsspr.SetShouldAllClonedSymbolsAnimate(true);
            hsspr.SetPaylineCycleRate(GetPaylineCycleInterval());
            pSet.AttachPaylineRenderer(hsspr);
            // Every set starts inactive, invisible and not broadcasting line info. InitReelSets,
            // CalibrateFreeSpins and CalibrateNormalSpins decide which set broadcasts.
            pSet.SetIsActive(false);
            pSet.SetIsVisible(false);
            pSet.SetDoBroadcastLineInfo(false);
            pSet.Init();
            pListReelSets.Add(pSet);
        }

#region POST_ASSET_INIT
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Reads set 0, so InitReelSets must have run before this method.
            HydraReelSet pSet = pListReelSets.At(0);

            pSprites_BonusHit = new PhantomSprite[pSet.GetNumberOfReels()][];
            PhantomSprite pTempSprite;
            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                // rows + 1 entries per reel, so index j runs from 0 to the reel's visible row
                // count inclusive. Every sprite gets its own clone of the bonus-hit animation.
                pSprites_BonusHit[i] = new PhantomSprite[pSet.GetNumberOfVisibleRowsForReel(i) + 1];
                for (int j = 0; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
                {
                    pTempSprite = new PhantomSprite();
                    pTempSprite.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnim_BaseBonusHit.Clone());
                    pTempSprite.SetMidPosition(pSet.GetSymbolMidPosition(i, j));
                    pSprites_BonusHit[i][j] = pTempSprite;
                }
            }

            // Both arrays are sized from the last reel's row count plus one. The lightnings are
            // centred on reel index 2 and the red Zeus overlays on the last reel; both positions
            // are blended toward the global reel centre by 0.8 and drawn at 0.8 scale.
            pSprites_FSRedZeusLightnings = new PhantomSprite[pSet.GetNumberOfVisibleRowsForReel(pSet.GetNumberOfReels() - 1) + 1];
            pSprites_RedZeusOverlay = new PhantomSprite[pSprites_FSRedZeusLightnings.Length];

            PhantomPoint center = new PhantomPoint();
            PhantomPoint p = pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.GLOBAL_REEL_CENTER].Center();
            for (int i = 0; i < pSprites_FSRedZeusLightnings.Length; i++)
            {
                pTempSprite = new PhantomSprite();
                pTempSprite.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnim_LightningStrike.Clone());
                center = pSet.GetSymbolMidPosition(2, i);
                center = PhantomUtil.InterpolatePointsGlobally(center, p, 0.8f);
                pTempSprite.SetMidPosition(center);
                pTempSprite.SetFadeLevel(0f);
                pTempSprite.SetScale(0.8f);
                pSprites_FSRedZeusLightnings[i] = pTempSprite;

                pTempSprite = new PhantomSprite();
                pTempSprite.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnims_BaseSymbols[(int) SYMBOL_TYPES.ANIM_REGULAR_FSZEUS_RED]);
                center = pSet.GetSymbolMidPosition(pSet.GetNumberOfReels() - 1, i);
                center = PhantomUtil.InterpolatePointsGlobally(center, p, 0.8f);
                pTempSprite.SetMidPosition(center);
                pTempSprite.SetFadeLevel(0f);
                pTempSprite.SetScale(0.8f);

                pSprites_RedZeusOverlay[i] = pTempSprite;
            }

            pSprite_ReelOverlay = new PhantomSprite();
            pSprite_ReelOverlay.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
            pSprite_ReelOverlay.SetMidPosition(pPoint_ReelframeMinCenter);
            // The coloured box is stretched 13.55 by 7.1 over the reel frame.
            // UpdateZeusCreationBackdropOverlay later moves and rescales it every frame.
            pSprite_ReelOverlay.SetXScale(13.55f);
            pSprite_ReelOverlay.SetYScale(7.1f);
            pSprite_ReelOverlay.SetFadeLevel(0f);

            pRect_ReelOverlay = pAssetMap_GZ.pCoords.GetRect("FSReelFrame_80Percent");
            pRect_TransInUnderlay = pAssetMap_GZ.pCoords.GetRect("FSReelFrame_80Percent");

            // Each accumulator writes its count into the given text sprite, so those sprites must
            // already exist from InitPhantomSprites.
            pAccum_FSAwarded = new CreditAccumulator(pSprite_WinstackFreeSpinsText);
            pAccum_ZeusAdded = new CreditAccumulator(pSprite_ZeusAddedText);

            // Hides every bonus-hit flash so none shows before the first bonus hit.
            ResetBonusHitSpritesFadeLevels();
        }
#endregion // POST_ASSET_INIT
#endregion // INITIALIZATION

#region EVENT_LISTENERS
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();

            // Game Events
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
            // RemoveSlotEventListeners removes exactly this pair of handlers.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
        }
#endregion // EVENT_LISTENERS

#region HELPER_FUNCTIONS
        /// <summary>
        /// iSetID is not used, so both reel sets clip to the same "Reel1" to "Reel5" rects.
        /// </summary>
        private PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            PhantomRect pRect = pAssetMap_GZ.pCoords.GetRect("Reel" + (iReelID+1).ToString());

            return pRect;
        }

        /// <summary>
        /// Clears the per-spin flags and counters before each spin. Free-spin win totals and the
        /// celebration win amount are cleared only outside free spins, so they build up over a
        /// free-spin session.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            slotAnalytics.Reset(m_bDoingFreeSpins);

            m_bNeedToCheckPayoutStatus = true;
            m_bDoingSkillStop = false;
            bUseBonusGuarantee = false;
            bWaitingForBonusGuaranteeToFade = false;

            bScaleDownReelsDuringFreeSpins = false;

            if (!m_bDoingFreeSpins)
            {
                m_bFilledPrepayoutBonusQueueThisSpin = false;
                m_bFilledPostpayoutBonusQueueThisSpin = false;
                m_i64FreeSpinWinAmount = 0;
                pSlotCelebrationManager.ResetWinAmount();
            }
            m_bPaidOutThisSpin = false;
            m_nBonusTriggerSoundsPlayed = 0;
            m_bShownAllWinningPaylines = true;

            // The winstack is reset and hidden for every spin; InitFSIntroBonus shows it again
            // when the intro runs.
            if (pWinstack != null)
            {
                pWinstack.ResetForNewSpin();
                pWinstack.SetBonusGuaranteeShouldAppear(false);
                MakeWinstackInvisible();
            }

            bHasRetriggered = false;
            iNumBonusSymbolsLanded = 0;
            bDidRetrigger = false;

            // The logo comes back for every base-game spin. HandleWinningSpin and the intro fade
            // it out.
            if (!m_bDoingFreeSpins)
            {
                pSprite_Logo.SetFadeLevel(1f);
            }
        }

        /// <summary>
        /// Sets every bonus-hit flash back to fade 0. The row loop includes index 0, which matches
        /// the rows + 1 size of each inner array.
        /// </summary>
        private void ResetBonusHitSpritesFadeLevels()
        {
            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                for (int j = 0; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
                {
                    pSprites_BonusHit[i][j].SetFadeLevel(0f);
                }
            }
        }

        /// <summary>
        /// Each landing schedules the next reel to stop after fNormalReelStopTime, so the reels
        /// stop in a chain and the last one schedules nothing. A landed bonus symbol is counted
        /// only while three can still be reached, and its flash and sound play only when insta
        /// spins are off.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            HydraReelSet pSet = pListReelSets.At(reelSetID);

            bool bLastReelInSet = (reelID == pSet.GetNumberOfReels() - 1);

            float fStopTime = fNormalReelStopTime;

            if (!bLastReelInSet)
            {
                pSet.StopReel(reelID + 1, fStopTime);
            }

            if (IsBonusPossible(reelID) && DidBonusSymbolLandOnReel(reelID))
            {
                iNumBonusSymbolsLanded++;

                if (!bInstaSpinsEnabled)
                {
                    PlayBonusHitAnimation(reelID, 250f);
                    PlayBonusHitSound();
                }
            }
        }

        /// <summary>
        /// In free spins every landing can count. In the base game a landing counts only if the
        /// reels left, including this one, plus those already counted exceed 2. On five reels, reel
        /// index 3 with none counted gives 2 + 0 = 2 and is ignored, while reel 3 with one counted
        /// gives 3 and is counted.
        /// </summary>
        private bool IsBonusPossible(int iReelID)
        {
            if (m_bDoingFreeSpins)
            {
                return true;
            }

            HydraReelSet pSet = pListReelSets[0];
            return ((pSet.GetNumberOfReels() - iReelID) + iNumBonusSymbolsLanded) > 2;
        }

        private bool DidBonusSymbolLandOnReel(int iReelID)
        {
            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
            // True if the reel shows one or more retrigger symbols in the current reel set. The
            // caller adds one per reel, however many symbols there are.
            return pSet.GetNumberOfSymbolsOnReel(iReelID, GetBonusSymbolIndex()) > 0;
        }

        private int GetBonusSymbolIndex()
        {
            return (int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER;
        }

        /// <summary>
        /// In free spins every hit plays the extra-spin sample. In the base game the landed count
        /// picks the trigger sample: 2 picks index 1, 3 picks 2, 4 picks 4, 5 picks 5, and any
        /// other count picks index 0.
        /// </summary>
        private void PlayBonusHitSound()
        {
            if (m_bDoingFreeSpins)
            {
                pAssetMap_GZ.pSample_GZeusExtraSpin.Play();
                return;
            }
            int iPost = 0;
            switch (iNumBonusSymbolsLanded)
            {
                case 2: iPost = 1; break;
                case 3: iPost = 2; break;
                case 4: iPost = 4; break;
                case 5: iPost = 5; break;
                default:
                    break;
            }

            pAssetMap_Blade.pSamples_BladeBonusTrigs[iPost].Play();
        }

        private void PlayBonusHitAnimation(int iReelID, float fBounceDelay)
        {
            // Both effects start fBounceDelay ms after now. Each bonus symbol on the reel restarts
            // pSprite_BonusHitTimer, so its dummy action ends at the box time of the latest match.
            float fTime = PhantomUtil.PhantomGetTimeMS() + fBounceDelay;
            float fBoxTime = fTime;
            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
            for (int rowID = 1; rowID <= pSet.GetNumberOfVisibleRowsForReel(iReelID); rowID++)
            {
                if (pSet.GetSymbolImageIndex(iReelID, rowID) == GetBonusSymbolIndex())
                {
                    if (m_bDoingFreeSpins)
                    {
                        DecoratedHydraSymbol pDHS = pSet.GetHydraSymbolImage(iReelID, rowID) as DecoratedHydraSymbol;
                        if (pDHS != null)
                        {
                            PhantomSprite pSprite = pDHS.GetDecoratorSprite();
                            if (pSprite != null)
                            {
                                // In free spins the retrigger's decorator plays 16 tiles at 16 per
                                // second. The hit timer then runs 1000 ms past the start.
                                pSprite.QueueTileMapAnimation(fTime, 0, 16, 16f);
                                fBoxTime = fTime + 1000f;
                            }
                        }
                    }
                    else
                    {
                        // In the base game the flash for that cell appears at once and animates,
                        // and the timer runs 16 × 39.0625 = 625 ms past the start.
                        pSprites_BonusHit[iReelID][rowID].QueueFade(fTime, 0f, 1f, 0f);
                        pSprites_BonusHit[iReelID][rowID].QueueStartAnimation(fTime);
                        fBoxTime = fTime + (16 * 39.0625f);
                    }

                    pSprite_BonusHitTimer.ClearActionsQueue();
                    pSprite_BonusHitTimer.QueueDummyAction(fBoxTime, 1f);
                }
            }
        }
#endregion // HELPER FUNCTIONS

#region SET_SLOT_TO_PAYOUT_OVERLOAD
        /// <summary>
        /// Before the base payout runs, every dummy payline of the active set is sent to the
        /// winstack with its reel/row positions, win info and symbol count. Bonus-hit flashes are
        /// hidden afterwards.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            PhantomArrayList<WinningLineInfo> wins = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(false),
                m_iBetPerLine, m_bDoingFreeSpins);

            if (pWinstack != null)
            {
                for (int i = 0; i < wins.Size(); i++)
                {
                    PhantomArrayList<SlotSymbolPosition> thePays =
                        GetSlotSymbolPositionsForPayline(wins[i].paylineIndex);
                    pWinstack.AddPaylineInformationForPaylineIndex(0,
                        wins[i].paylineIndex,
                        thePays,
                        wins[i],
                        wins[i].winningSymbolCount,
                        m_iBetPerLine);
                }
            }

            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
            ResetBonusHitSpritesFadeLevels();
        }
#endregion // SET_SLOT_TO_PAYOUT_OVERLOAD

#region WIN_EFFECTS_OVERRIDES
        protected override void HandleWinningSpin(long lWinAmount)
        {
            base.HandleWinningSpin(lWinAmount);

            pSprite_Logo.SetFadeLevel(0f);
        }
#endregion // WIN_EFFECTS_OVERRIDES

#region BONUS_LOGIC_OVERRIDES
        /// <summary>
        /// The wait for hit animations is queued first, if any are still running, so it runs before
        /// the bonus it belongs to. In the base game, three or more reels with bonus symbols queue
        /// the intro and then free spins; in free spins, any bonus reel queues one extra spin.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (!bInstaSpinsEnabled && iNumBonusSymbolsLanded > 0 &&
                !pSprite_BonusHitTimer.ActionsComplete())
            {
                AddAllowHitAnimsToCompleteBonusToQueue(theQueue);
            }

            if (!m_bDoingFreeSpins)
            {
                if (iNumBonusSymbolsLanded > 2)
                {
                    AddFreeSpinsTransInBonusToQueue(theQueue);
                    AddFreeSpinBonusToQueue(theQueue);
                }
            }
            else
            {
                if (iNumBonusSymbolsLanded > 0)
                {
                    AddExtraSpinBonusToQueue(theQueue);
                }
            }
        }

        /// <summary>
        /// Transition out is queued only on a free spin that leaves zero spins and did not
        /// retrigger. If spins remain and the last reel shows an animated red Zeus, the Zeus
        /// creation bonus is queued instead.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bDidRetrigger)
            {
                AddTransitionOutBonusToQueue(theQueue);
            }

            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins != 0)
            {
                HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
                if (pSet.GetNumberOfSymbolsOnReel(pSet.GetNumberOfReels()-1, (int) SYMBOL_TYPES.ANIM_OVERLAY_FSZEUS_RED) > 0)
                {
                    AddRedZeusSymbolCreationBonusToQueue(theQueue);
                }
            }
        }

        /// <summary>
        /// A no-frills bonus whose only job is to hold the flow until pSprite_BonusHitTimer
        /// completes, through UpdateFinishHitAnimsBonus.
        /// </summary>
        private void AddAllowHitAnimsToCompleteBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.iUniqueID = (int) BONUS_TYPES.WIN_HIT_ANIMS;
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.fTimeToShowTriggered = 0f;
            pBonusInfo.fTimeToTransitionOutOf = 0f;
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.m_bUsePayoutTaskQueue = false;

            AddBonusToQueue(pBonusInfo, theQueue);
        }

        /// <summary>
        /// The intro bonus marks all bonus symbols of the active set as its winning line. Its
        /// display time comes from GetTimeToShowTriggeredForBonus.
        /// </summary>
        private void AddFreeSpinsTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.iUniqueID = (int) BONUS_TYPES.BONUS_HIT_INFO_WINS;
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus((int) BONUS_TYPES.BONUS_HIT_INFO_WINS);
            pBonusInfo.fTimeToTransitionOutOf = 0f;
            pBonusInfo.m_bUsePayoutTaskQueue = false;

            pBonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            pBonusInfo.line.winningSymbolTypes.Add((int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER);
            SetWinningLinesForBonus(pBonusInfo, GetAppropriateReelSet());

            AddBonusToQueue(pBonusInfo, theQueue);
        }

        private void AddFreeSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The TRANS_IN bonus is not queued directly. It goes into the free-spin entry's own
            // task queue, which is used because m_bUsePayoutTaskQueue is true.
            BonusInformation pBonusInfoHit = new BonusInformation();
            pBonusInfoHit.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfoHit.iUniqueID = (int) BONUS_TYPES.TRANS_IN;
            pBonusInfoHit.bHideHUDItems = false;
            pBonusInfoHit.bNeedsToShowPaylineInfo = false;
            pBonusInfoHit.fTimeToShowTriggered = 0f;
            pBonusInfoHit.fTimeToTransitionOutOf = (bInstaSpinsEnabled ? 5f : 1000f);
            pBonusInfoHit.m_bUsePayoutTaskQueue = false;

            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            pBonusInfo.iUniqueID = (int) BONUS_TYPES.FREE_SPINS;
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus((int) BONUS_TYPES.FREE_SPINS);
            pBonusInfo.fTimeToTransitionOutOf = 0f;
            pBonusInfo.m_bUsePayoutTaskQueue = true;

            // The award is looked up from the math model by landed-reel count, and that same value
            // is stored in iFreeSpinsTotal.
            pBonusInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
            pBonusInfo.GetTaskQueue().Add(pBonusInfoHit);

            pBonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            iFreeSpinsTotal = GetNumberOfFreeSpinsAwarded();
            SetWinningLinesForBonus(pBonusInfo, GetAppropriateReelSet());
            
            AddBonusToQueue(pBonusInfo, theQueue);            
            
            // The 25-spins achievement is broadcast only when exactly 25 free spins are awarded.
            if (pBonusInfo.iFreeSpinCount == 25)
            {
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)SlotMetrics.Achievements.HIT_25_FREE_SPINS, 1));
                Debug.Log("Achievement Broadcast: #25 Hit the 25 Free Spins Bonus, ID = 25, Incr = 1");
            }

        }

        private void AddShowBonusGuaranteeBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.iUniqueID = (int) BONUS_TYPES.SHOW_BONUS_GUARANTEE;
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.bNeedToShowTriggeredText = false;
            pBonusInfo.fTimeToShowTriggered = 0f;
            pBonusInfo.fTimeToTransitionOutOf = 0f;
            pBonusInfo.m_bUsePayoutTaskQueue = false;

            AddBonusToQueue(pBonusInfo, theQueue);
        }

        private void AddExtraSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.iUniqueID = (int) BONUS_TYPES.EXTRA_FREE_SPIN;
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus((int) BONUS_TYPES.EXTRA_FREE_SPIN);
            pBonusInfo.fTimeToTransitionOutOf = 0f;
            pBonusInfo.m_bUsePayoutTaskQueue = false;

            pBonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            pBonusInfo.line.iReelSet = GetAppropriateReelSet();

            // Set here as well as in InitOneRespinBonus because AddPostPayBonusRoundsToQueue runs
            // after this queuing and must already see the retrigger.
            bDidRetrigger = true;
            SetWinningLinesForBonus(pBonusInfo, GetAppropriateReelSet());

            AddBonusToQueue(pBonusInfo, theQueue);
        }

        private void AddRedZeusSymbolCreationBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.iUniqueID = (int) BONUS_TYPES.RED_ZEUS_CREATION;
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.fTimeToShowTriggered = 0f;
            pBonusInfo.fTimeToTransitionOutOf = 0f;
            pBonusInfo.m_bUsePayoutTaskQueue = false;
            pBonusInfo.bNeedToShowTriggeredText = false;

            AddBonusToQueue(pBonusInfo, theQueue);
        }

        private void AddTransitionOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.iUniqueID = (int) BONUS_TYPES.TRANSITION_OUT;
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.fTimeToShowTriggered = 0f;
            pBonusInfo.fTimeToTransitionOutOf = 0f;
            pBonusInfo.m_bUsePayoutTaskQueue = false;
            pBonusInfo.bNeedToShowTriggeredText = false;

            AddBonusToQueue(pBonusInfo, theQueue);
        }

        /// <summary>
        /// With insta spins every bonus shows for 5 ms. Otherwise free spins and extra spins get
        /// 2000 ms, and the intro gets the largest of the spoof count-up, the dummy lines times the
        /// payline interval, and 3000. For example, 4 lines × 1000 = 4000 against a 2500 count-up
        /// gives 4000.
        /// </summary>
        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            float fTime = 0f;

            if (bInstaSpinsEnabled)
            {
                return 5f;
            }

            switch (iBonusID)
            {
                case (int) BONUS_TYPES.FREE_SPINS:
                case (int) BONUS_TYPES.EXTRA_FREE_SPIN:
                    fTime = 2000f;
                    break;
                case (int)BONUS_TYPES.BONUS_HIT_INFO_WINS:
                    {
                        PhantomArrayList<WinningLineInfo> theDummyLines = pListReelSets.At(0).GetDummyPaylines(GetTotalBetAmount(false),
                            m_iBetPerLine, m_bDoingFreeSpins);
                        float fPaylineTime = theDummyLines.Size() * GetPaylineCycleInterval();

                        long iTotalCredits = 0;
                        for (int i = 0; i < theDummyLines.Size(); i++)
                        {
                            iTotalCredits += theDummyLines.At(i).creditsWon;
                        }
                        float fCountupTime = (pSlotCelebrationManager as HydraBladeSlotCelebrations).GetSpoofFreeSpinOffsetCountupDuration(GetTotalBetAmount(false),iTotalCredits);

                        fTime = Mathf.Max(fCountupTime, fPaylineTime);
                        fTime = Mathf.Max(fTime, 3000f);
                    }
                    break;
                default:
                    fTime = 0f;
                    break;
            }

            return fTime;
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            // The intro step plays bells, loads the set-0 dummy lines for display, starts the
            // spoofed count-up, and schedules the first payline for one interval later. An extra
            // spin adds GetNumberOfRetriggerSpinsAwarded, which is 1.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (GetCurrentBonusID() == (int)BONUS_TYPES.BONUS_HIT_INFO_WINS &&
                !bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Blade.pSample_Bells);

                SetFreeSpinWinOffset();
                pList_SpoofWinningLines = pListReelSets.At(0).GetDummyPaylines(GetTotalBetAmount(false),
                    m_iBetPerLine, false);

                (pSlotCelebrationManager as HydraBladeSlotCelebrations).DoSpoofFreeSpinOffsetCountup(
                    iFreeSpinWinOffset, GetTotalBetAmount(false), fTime);

                ClearGlobalScaleCountdown();
                pSprite_Timer.QueueDummyAction(fTime + GetPaylineCycleInterval(), 1f);
            }
            else if (GetCurrentBonusID() == (int)BONUS_TYPES.EXTRA_FREE_SPIN)
            {
                AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);
            }
        }

        /// <summary>
        /// During the intro, a mouse-up while the spoof count-up runs zeroes the current bonus's
        /// show time and stops the count-up, ending the wait early. Each time the timer completes,
        /// one spoof line is drawn and the next one is scheduled an interval later.
        /// </summary>
        public override void UpdateBonusTriggeredState()
        {
            if (GetCurrentBonusID() == (int)BONUS_TYPES.BONUS_HIT_INFO_WINS && !bInstaSpinsEnabled)
            {
                HydraBladeSlotCelebrations pCelebs = (pSlotCelebrationManager as HydraBladeSlotCelebrations);
                pCelebs.UpdateAccumulator();
                if (pCelebs.IsSpoofingFreeSpinOffsetCountup() && PhantomUtil.IsMouseButtonUp())
                {
                    m_CurrentBonusStack.Last().fTimeToShowTriggered = 0f;
                    pCelebs.StopSpoofFreeSpinOffsetCountup();
                }

                if (pSprite_Timer.ActionsComplete() && pList_SpoofWinningLines.Size() > 0)
                {
                    WinningLineInfo pInfo = pList_SpoofWinningLines.PopFront();
                    pListReelSets.At(0).CreatePayline(pInfo);

                    float fTime = PhantomUtil.PhantomGetTimeMS();
                    fTime += GetPaylineCycleInterval();

                    pSprite_Timer.QueueDummyAction(fTime, 1f);
                }
            }

            base.UpdateBonusTriggeredState();
        }

        protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            // The FREE_SPINS branch is left empty, so symbols do not animate when that bonus
            // triggers; every other bonus uses the base behaviour.
            if (GetCurrentBonusID() == (int)BONUS_TYPES.FREE_SPINS)
            {
            }
            else if (GetCurrentBonusID() == (int)BONUS_TYPES.EXTRA_FREE_SPIN)
            {
                base.SetTriggeredBonusSymbolsToAnimate(line);
            }
            else
            {
                base.SetTriggeredBonusSymbolsToAnimate(line);
            }
        }

        /// <summary>
        /// Scans rows 1..N of every reel, adding each bonus symbol as a symbol of interest and as
        /// the winning symbol; the last one found stays as the winning symbol. The line is added to
        /// the set only when bNeedsToShowPaylineInfo is true, which every queue builder here sets
        /// to false.
        /// </summary>
        protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pHSymbol = null;
            HydraReelSet pSet = pListReelSets[iSetIDToQuery];

            WinningLineInfo pInfo = pBonusInfo.line;
            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                for (int j = 1; j < pSet.GetNumberOfVisibleRowsForReel(i) + 1; j++)
                {
                    pHSymbol = pSet.GetHydraSymbolImage(i, j);
                    if (pHSymbol.IsBonusSymbol() == true)
                    {
                        pInfo.AddSymbolOfInterest(i, j);
                        pInfo.SetWinningHydraSymbol(pHSymbol);
                        winningSymbols.Add(pHSymbol);
                    }
                }
            }

            pInfo.winningSymbolCount = winningSymbols.Size();
            pInfo.SetSymbolsInPayline(winningSymbols);
            pInfo.payboxColor = GetColorForBonusPaybox();

            if (pBonusInfo.bNeedsToShowPaylineInfo == true)
            {
                pSet.AddWinningLine(pInfo);
            }
        }

        protected override int GetNumberOfFreeSpinsAwarded()
        {
            return mathModel.GetNumberOfInitialFreeSpins(iNumBonusSymbolsLanded);
        }

        /// <summary>
        /// With insta spins on, paylines and spoof lines cycle every 5 ms instead of every 1000 ms.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            return (bInstaSpinsEnabled ? 5f : 1000f);
        }
#endregion // BONUS_LOGIC_OVERRIDES

#region ALL_BONUS_INIT_UPDATE
        /// <summary>
        /// WIN_HIT_ANIMS has no init step; its update only waits on the hit timer.
        /// </summary>
        public override void InitBonus()
        {
            switch (GetCurrentBonusID())
            {
                case (int) BONUS_TYPES.BONUS_HIT_INFO_WINS:
                    InitFSIntroBonus();
                    break;
                case (int) BONUS_TYPES.TRANS_IN:
                    InitTransInBonus();
                    break;
                case (int) BONUS_TYPES.EXTRA_FREE_SPIN:
                    InitOneRespinBonus();
                    break;
                case (int) BONUS_TYPES.RED_ZEUS_CREATION:
                    InitZeusCreationBonus();
                    break;
                case (int) BONUS_TYPES.TRANSITION_OUT:
                    InitTransOutBonus();
                    break;
                case (int) BONUS_TYPES.SHOW_BONUS_GUARANTEE:
                    InitShowBonusGuaranteeBonus();
                    break;
                default:
                    break;
            }
        }

        public override void UpdateBonus()
        {
            switch (GetCurrentBonusID())
            {
                case (int)BONUS_TYPES.WIN_HIT_ANIMS:
                    UpdateFinishHitAnimsBonus();
                    break;
                case (int) BONUS_TYPES.BONUS_HIT_INFO_WINS:
                    UpdateFSIntroBonus();
                    break;
                case (int) BONUS_TYPES.TRANS_IN:
                    UpdateTransInBonus();
                    break;
                case (int) BONUS_TYPES.EXTRA_FREE_SPIN:
                    UpdateOneRespinBonus();
                    break;
                case (int) BONUS_TYPES.RED_ZEUS_CREATION:
                    UpdateZeusCreationBonus();
                    break;
                case (int) BONUS_TYPES.TRANSITION_OUT:
                    UpdateTransOutBonus();
                    break;
                case (int) BONUS_TYPES.SHOW_BONUS_GUARANTEE:
                    UpdateShowBonusGuaranteeBonus();
                    break;
                default:
                    break;
            }
        }

        private void UpdateFinishHitAnimsBonus()
        {
            if (pSprite_BonusHitTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

#region FS_INTRO
        /// <summary>
        /// With a scale duration D, the winstack text starts at "0" and its count-up begins 3D
        /// after now and lasts GetFreeSpinCountupDuration. One sound blip plays per awarded spin,
        /// evenly spaced, and "touch to start" fades in when the count-up ends. For example, 10
        /// spins over 1875 ms give a blip every 187.5 ms.
        /// </summary>
        private void InitFSIntroBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_Logo.QueueFade(fTime, pSprite_Logo.GetFadeLevel(), 0f, 0f);

                pWinstack.SetVisibility(true);
                pWinstack.SetBonusToDisplay(m_CurrentBonusStack.Last().line);

                pSprite_WinstackFreeSpinsText.QueueChangeText(fTime, "0");
                pSprite_WinstackFreeSpinsText.QueueFade(fTime, 0f, 1f, 0f);

                pSprite_FreeSpinsAwarded.QueueFade(fTime, 0f, 1f, 0f);

                BeginGlobalReelframeScaleFromCurrentScale(fTime, GetGlobalScaleMin(),
                    GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()));
                fTime += GetDurationToScaleToSpecificAmount(GetGlobalScaleMin());
                float fFreeSpinCountupDuration = GetFreeSpinCountupDuration(iNumBonusSymbolsLanded);
                pAccum_FSAwarded.Reset();
                fTime += (GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()) * 2f);
                int iNumFree = GetNumberOfFreeSpinsAwarded();
                pAccum_FSAwarded.Add(iNumFree, fFreeSpinCountupDuration, fTime);

                // add a bunch of sound blips while this thing is happening...
                float fTempTime = fTime;
                // When no spins are awarded, the division gives a non-finite float, but the loop
                // then runs zero times, so no blip is queued.
                float fIncrement = fFreeSpinCountupDuration / iNumFree;
                for (int i = 0; i < iNumFree; i++)
                {
                    fTempTime += fIncrement;
                    pSprite_Sounds.QueuePlaySound(fTempTime, assetMap_HydraBase.pSample_menuup);
                }

                fTime += fFreeSpinCountupDuration;
                pSprite_TouchToStart.QueueFade(fTime, 0f, 1f, 500f);
            }

            // With insta spins the timer is due immediately, since fTime was never advanced.
            pSprite_Timer.QueueDummyAction(fTime, 1f);
        }

        /// <summary>
        /// The duration depends on the landed count: 3 gives 2500 × 0.75 = 1875 ms, 4 gives 2400, 5
        /// gives 3750, and any other count gives 0.
        /// </summary>
        private float GetFreeSpinCountupDuration(int iNumBonusSymbols)
        {
            float fDuration = 0f;
            float fHandicap = 0.75f;

            switch (iNumBonusSymbols)
            {
                case 3:
                    fDuration = 2500 * fHandicap;
                    break;
                case 4:
                    fDuration = 3200 * fHandicap;
                    break;
                case 5:
                    fDuration = 5000 * fHandicap;
                    break;
                default:
                    break;
            }

            return fDuration;
        }

        private void UpdateFSIntroBonus()
        {
            pAccum_FSAwarded.Update();
            // Without insta spins, the intro ends only after its timeline is done and a mouse
            // button is released; with insta spins it ends at once.
            if ((pSprite_Timer.ActionsComplete() && PhantomUtil.IsMouseButtonUp()) ||
                bInstaSpinsEnabled)
            {
                CheckPayoutStatus();
                if (!bInstaSpinsEnabled)
                {
                    // Starts the trans-in visuals and the intro sound. The dummy action 3428 ms
                    // later keeps pSprite_Sounds busy, so UpdateTransInBonus starts the free-spin
                    // music only after that.
                    FadeInTransInComponents();
                    float fTime = PhantomUtil.PhantomGetTimeMS();
                    pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_GZ.pSample_GreatZeusFSIntro);
                    pSprite_Sounds.QueueDummyAction(fTime + 3428f, 1f);

                    // Both Zeus-added texts show the current total before the free-spin session
                    // begins.
                    pSprite_MiniZeusAddedText.SetText(iTotalFreeSpinsZeusSymbols.ToString());
                    pSprite_ZeusAddedText.SetText(iTotalFreeSpinsZeusSymbols.ToString());
                }
            }
        }
#endregion // FS_INTRO

#region TRANS_IN
        /// <summary>
        /// Hides the winstack and its intro texts at once, then flashes the logo in and fades it
        /// and the side panels out over 1000 ms from 500 ms on. The on-reel-five caption and red
        /// Zeus appear at the start, and from 1000 ms they fade or shrink to the 81% position over
        /// 250 or 500 ms.
        /// </summary>
        private void FadeInTransInComponents()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            pWinstack.SetVisibility(false);
            pSprite_WinstackFreeSpinsText.ClearActionsQueue();
            pSprite_FreeSpinsAwarded.ClearActionsQueue();
            pSprite_TouchToStart.ClearActionsQueue();
            pSprite_WinstackFreeSpinsText.QueueFade(fTime, 1f, 0f, 0f);
            pSprite_FreeSpinsAwarded.QueueFade(fTime, 1f, 0f, 0f);
            pSprite_TouchToStart.QueueFade(fTime, 1f, 0f, 0f);

            pSprite_Logo.QueueFade(fTime, pSprite_Logo.GetFadeLevel(), 1f, 500f);
            pSprite_TransInBackground.QueueFade(fTime, 0f, 1f, 0f);

            fTime += 500f;
            pSprite_Logo.QueueFade(fTime, 1f, 0f, 1000f);

            pSprite_WinstackPanel.QueueFade(fTime, 1f, 0f, 1000f);

            pSprite_LeftPanel.QueueFade(fTime, 1f, 0f, 1000f);
            pSprite_LineCountLeft.QueueFade(fTime, 1f, 0f, 1000f);

            pSprite_RightPanel.QueueFade(fTime, 1f, 0f, 1000f);
            pSprite_LinesLeft.QueueFade(fTime, 1f, 0f, 1000f);
            pSprite_LinesRight.QueueFade(fTime, 1f, 0f, 1000f);
            pSprite_LineCountRight.QueueFade(fTime, 1f, 0f, 1000f);

            fTime -= 500f;
            pSprite_OnReelFive.QueueFade(fTime, 0f, 1f, 0f);
            pSprite_TransInRedZeus.QueueFade(fTime, 0f, 1f, 0f);
            pSprite_TransInRedZeus.QueueMove(fTime, pAssetMap_GZ.pCoords.GetMidPoint("FSZeusRed"), 0f);
            pSprite_TransInRedZeus.QueueScale(fTime, pSprite_TransInRedZeus.GetScale(), 1f, 0f);

            fTime += 1000f;
            pSprite_OnReelFive.QueueFade(fTime, 1f, 0f, 250f);
            pSprite_TransInRedZeus.QueueMove(fTime,
                pAssetMap_GZ.pCoords.GetMidPoint("FSZeusRed"),
                pAssetMap_GZ.pCoords.GetMidPoint("FSZeusRed81Percent"),
                500f);
            pSprite_TransInRedZeus.QueueScale(fTime, 1f, GetGlobalScaleMin(), 500f);
        }

        /// <summary>
        /// Lightning and "adds more Zeus" start now, the four Zeus sprites fade in from 250 ms over
        /// 750 ms, and "for the remainder" fades in at 1250 ms. The timer completes at 3250 ms, or
        /// now with insta spins.
        /// </summary>
        private void InitTransInBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_TransInLightning.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_TransInLightning.QueueStartAnimation(fTime);
                pSprite_AddsMoreZeus.QueueFade(fTime, 0f, 1f, 500f);
                fTime += 250f;
                for (int i = 0; i < pSprites_TransInFSZeus.Length; i++)
                {
                    pSprites_TransInFSZeus[i].QueueFade(fTime, 0f, 1f, 750f);
                }

                fTime += 1000f;
                pSprite_ForTheRemainder.QueueFade(fTime, 0f, 1f, 500f);

                fTime += (1000f * 2f);
            }

            pSprite_Timer.QueueDummyAction(fTime, 1f);
        }

        private void UpdateTransInBonus()
        {
            // The reel plate layer is updated every frame of this bonus.
            UpdateReelPlateLayer();

            // fire the FSLoop.
            if (pSprite_Sounds.ActionsComplete() &&
                !pAssetMap_GZ.pSample_GreatZeusFSLoop.IsPlaying())
            {
                pSlotCelebrationManager.StartFreeSpinMusic();
            }

            // When the timer is done, every trans-in sprite is cleared and hidden before the flow
            // advances, so none stays on screen during free spins.
            if (pSprite_Timer.ActionsComplete())
            {
                ResetTransInGraphics();
                CheckPayoutStatus();
            }
        }

        private void ResetTransInGraphics()
        {
            pSprite_ForTheRemainder.ClearActionsQueue();
            pSprite_AddsMoreZeus.ClearActionsQueue();
            pSprite_TransInBackground.ClearActionsQueue();
            pSprite_TransInLightning.ClearActionsQueue();
            pSprite_OnReelFive.ClearActionsQueue();
            pSprite_TransInRedZeus.ClearActionsQueue();
            pSprite_TransInUnderlay.ClearActionsQueue();

            pSprite_ForTheRemainder.SetFadeLevel(0f);
            pSprite_AddsMoreZeus.SetFadeLevel(0f);
            pSprite_TransInBackground.SetFadeLevel(0f);
            pSprite_TransInLightning.SetFadeLevel(0f);
            // Rewinds the lightning to its first tile so the next trans-in plays it from the
            // start.
            pSprite_TransInLightning.SetCurrentTile(0);
            pSprite_OnReelFive.SetFadeLevel(0f);
            pSprite_TransInRedZeus.SetFadeLevel(0f);
            pSprite_TransInUnderlay.SetFadeLevel(0f);

            for (int i = 0; i < pSprites_TransInFSZeus.Length; i++)
            {
                pSprites_TransInFSZeus[i].ClearActionsQueue();
                pSprites_TransInFSZeus[i].SetFadeLevel(0f);
            }
        }
#endregion // TRANS_IN

#region FREE_SPIN_RETRIGGER
        /// <summary>
        /// Only records the retrigger; the extra spin itself is added in InitBonusTriggered.
        /// </summary>
        private void InitOneRespinBonus()
        {
            bDidRetrigger = true;
            iFreeSpinsTotal++;
        }

        private void UpdateOneRespinBonus()
        {
            CheckPayoutStatus();
        }
#endregion // FREE_SPIN_RETRIGGER

#region ZEUS_CREATION
        /// <summary>
        /// Works out which last-reel rows hold an animated red Zeus that will convert something,
        /// shows red overlays and lightning on those rows, and lists every cell to convert. It then
        /// schedules the timer that UpdateZeusCreationBonus waits for before changing the cells.
        /// </summary>
        private void InitZeusCreationBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            HydraReelSet pSet = pListReelSets[GetAppropriateReelSet()];

            // 1 at the beginning so that we can offset the rows by one (so that 1 is position 1)
            PhantomArrayList<bool> zeusesOnRow = new PhantomArrayList<bool>();
            // Padding at index 0 lets later code index this list directly by row number, which
            // starts at 1.
            zeusesOnRow.Add(false);

            // The payline cycle is ended before the overlays are queued.
            pSet.EndPaylineCycle(true);

            pList_ChangedRowOverlays = new PhantomArrayList<int>();
            int firstReelIndex = (pSet.GetNumberOfReels() - 1);

            int rowNumber;
            float fZeusTime = fTime + GetDurationToScaleToSpecificAmount(GetGlobalScaleMin());
            for (rowNumber = 1; rowNumber <= pSet.GetNumberOfVisibleRowsForReel(firstReelIndex); rowNumber++)
            {
                bool foundOne = false;

                if (pSet.GetSymbolImageIndex(firstReelIndex, rowNumber) == (int) SYMBOL_TYPES.ANIM_OVERLAY_FSZEUS_RED)
                {
                    for (int i = 0; i < pSet.GetNumberOfReels() - 1; i++)
                    {
                        // A row counts only if at least one earlier reel in it holds a symbol that
                        // ShouldSymbolNotBeChanged does not protect. A row of red Zeus and wilds
                        // alone converts nothing.
                        foundOne |= !ShouldSymbolNotBeChanged(pSet, i, rowNumber);
                    }
                }

                zeusesOnRow.Add(foundOne);
            }

            // see if there are any Zeuses on the board
            bool bFoundOne = false;
            for (rowNumber = 0; rowNumber < zeusesOnRow.Size(); rowNumber++)
            {
                bFoundOne |= zeusesOnRow.At(rowNumber);
            }

            // When no row qualifies, nothing is queued on pSprite_Timer, so the update advances as
            // soon as the timer has no pending action.
            if (!bFoundOne)
            {
                return;
            }

            // at least one Zeus, so animate stuff.
            int zeusOnRowPos = 1;
            for (rowNumber = 1; rowNumber <= pSet.GetNumberOfVisibleRowsForReel(firstReelIndex); rowNumber++)
            {
                if (zeusesOnRow.At(zeusOnRowPos))
                {
                    pList_ChangedRowOverlays.Add(rowNumber);
                    // The red overlays appear right after the global scale-down duration, even
                    // when insta spins skip the scaling below.
                    pSprites_RedZeusOverlay[rowNumber].QueueFade(fZeusTime, 0f, 1f, 0f);
                }
                zeusOnRowPos++;
            }

            float fLightningStrikeDuration = 0f;
            if (!bInstaSpinsEnabled)
            {
                BeginGlobalReelframeScaleFromCurrentScale(fTime, GetGlobalScaleMin(),
                    GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()));

                fTime += GetDurationToScaleToSpecificAmount(GetGlobalScaleMin());

                FadeInZeusInformation(fTime, 1000f);

                pSprite_ReelOverlay.QueueFade(fTime, 0f, fOverlayFade, 1000f);

                // The info panels and reel overlay fade in over 1000 ms after scaling ends. The
                // Zeus-added animations, sound and per-row lightning start at that point.
                fTime += 1000f;

                pSprite_TotalZeusAdded.QueueStartAnimation(fTime);
                pSprite_MiniTotalZeusAdded.QueueStartAnimation(fTime);

                pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_GZ.pSample_wildanimation);

                for (int i = 0; i < pList_ChangedRowOverlays.Size(); i++)
                {
                    if (zeusesOnRow.At(pList_ChangedRowOverlays.At(i)))
                    {
                        fLightningStrikeDuration = FireZeusLightningAtRow(pList_ChangedRowOverlays.At(i), fTime);
                    }
                }

                // Conversion visuals begin 75% through the lightning. The other 25% is added after
                // the count-up below, so both together cover the full strike.
                fTime += (fLightningStrikeDuration * 0.75f);
            }

            // queue up the FS Zeuses
            PhantomPoint p = pList_HydraBladeCoords[(int)COORD_TYPES_BLADE.GLOBAL_REEL_CENTER].Center();
            // A snapshot of the total, so the number added in this bonus can be worked out once
            // the loop has counted.
            int tempTotalNumberOfFreeSpinsZeuses = iTotalFreeSpinsZeusSymbols;
            for (int reelIndex = 0; reelIndex < pSet.GetNumberOfReels(); reelIndex++)
            {
                for (rowNumber = 1; rowNumber <= pSet.GetNumberOfVisibleRowsForReel(reelIndex); rowNumber++)
                {
                    // Every cell in a qualifying row is converted unless it is protected. This
                    // excludes the last reel's own red Zeus in that row.
                    if (pList_ChangedRowOverlays.Contains(rowNumber) &&
                        !ShouldSymbolNotBeChanged(pSet, reelIndex, rowNumber))
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            iTotalFreeSpinsZeusSymbols++;
                            PhantomSprite pTempSprite = new PhantomSprite();
                            pTempSprite.CreateFromAnimatingTileMap(pAssetMap_GZ.pAnims_BaseSymbols[(int)SYMBOL_TYPES.ANIM_OVERLAY_FSZEUS]);
                            PhantomPoint center = PhantomUtil.InterpolatePointsGlobally(
                                pSet.GetSymbolMidPosition(reelIndex, rowNumber), p, 0.8f);
                            pTempSprite.SetMidPosition(center);
                            pTempSprite.SetFadeLevel(0f);
                            pTempSprite.SetScale(0.8f);
                            pTempSprite.QueueFade(fTime, 0f, 1f, 0f);

                            pList_FSZeusOverlays.Add(pTempSprite);
                        }

                        // Cells are recorded even with insta spins, so the symbols still change
                        // while the overlays and count are skipped.
                        pList_SymbolPositionsToChange.Add(new SlotSymbolPosition(reelIndex, rowNumber));
                    }
                }
            }

            if (!bInstaSpinsEnabled)
            {
                int iDifference = (iTotalFreeSpinsZeusSymbols - tempTotalNumberOfFreeSpinsZeuses);
                // The count-up length follows the number added. For example, 6 added counts up
                // over 500 ms, after which the reel overlay fades out over 1000 ms.
                pAccum_ZeusAdded.Add(iDifference,
                    GetCountupDurationForZeus(iDifference), fTime);
                pSprite_MiniZeusAddedText.QueueChangeText(fTime, iTotalFreeSpinsZeusSymbols.ToString());

                fTime += ((fLightningStrikeDuration * 0.25f) + GetCountupDurationForZeus(iDifference));
                pSprite_ReelOverlay.QueueFade(fTime, fOverlayFade, 0f, 1000f);
            }

            pSprite_Timer.QueueDummyAction(fTime, 1f);
        }

        /// <summary>
        /// Step function of the count: under 5 gives 250 ms, 5-8 gives 500, 9-12 gives 750, and 13
        /// or more gives 1000.
        /// </summary>
        private float GetCountupDurationForZeus(int iZeusesAdded)
        {
            float fTime = 0f;

            if (iZeusesAdded < 5)
            {
                fTime = 250f;
            }
            else if (iZeusesAdded < 9)
            {
                fTime = 500f;
            }
            else if (iZeusesAdded < 13)
            {
                fTime = 750f;
            }
            else
            {
                fTime = 1000f;
            }

            return fTime;
        }

        private float FadeInZeusInformation(float fStartTime, float fDuration)
        {
            float fTime = fStartTime;
            pSprite_ZeusAddedInfotext.QueueFade(fTime, 0f, 1f, fDuration);
            pSprite_TotalZeusAdded.QueueFade(fTime, 0f, 1f, fDuration);
            pSprite_ZeusAddedText.QueueFade(fTime, 0f, 1f, fDuration);

            return (fTime - fStartTime);
        }

        private float FadeOutZeusInformation(float fStartTime, float fDuration)
        {
            float fTime = fStartTime;
            pSprite_ZeusAddedInfotext.QueueFade(fTime, pSprite_ZeusAddedInfotext.GetFadeLevel(), 0f, fDuration);
            pSprite_TotalZeusAdded.QueueFade(fTime, pSprite_TotalZeusAdded.GetFadeLevel(), 0f, fDuration);
            pSprite_ZeusAddedText.QueueFade(fTime, pSprite_ZeusAddedText.GetFadeLevel(), 0f, fDuration);


            return (fTime - fStartTime);
        }

        /// <summary>
        /// determines if the symbol at this position is either a FSZeusRed, a regular Zeus, a weak wild,
        /// or a Strong wild.
        /// </summary>
        /// <param name="pSet"></param>
        /// <param name="iReelID"></param>
        /// <param name="iRowID"></param>
        /// <returns></returns>
        private bool ShouldSymbolNotBeChanged(HydraReelSet pSet, int iReelID, int iRowID)
        {
            int iSymbolIndex = pSet.GetSymbolImageIndex(iReelID, iRowID);

            // Used both to decide whether a row qualifies and to skip cells that keep their symbol
            // when rows are converted.
            return iSymbolIndex == (int)SYMBOL_TYPES.WILD ||
                iSymbolIndex == (int)SYMBOL_TYPES.ANIM_OVERLAY_FSZEUS_RED ||
                iSymbolIndex == (int)SYMBOL_TYPES.FSZEUS_RED ||
                iSymbolIndex == (int)SYMBOL_TYPES.FSZEUS_BLUE;
        }

        private void UpdateZeusCreationBonus()
        {
            // Once the timeline is done, the red overlays are hidden. Each listed cell is set to
            // FSZEUS_RED on the reel set and passed to the math model together with all reel
            // positions. The lists are then cleared before the flow advances.
            if (pSprite_Timer.ActionsComplete())
            {
                HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
                for (int i = 0; i < pSprites_RedZeusOverlay.Length; i++)
                {
                    pSprites_RedZeusOverlay[i].SetFadeLevel(0);
                }
                
                for (int i = 0; i < pList_SymbolPositionsToChange.Size(); i++)
                {
                    SlotSymbolPosition position = pList_SymbolPositionsToChange.At(i);
                    pSet.SetSymbolType(position.reel, position.row, (int)SYMBOL_TYPES.FSZEUS_RED);
                    (mathModel as GreatZeusMathClass).ChangeFSZeusSymbolsOnReels(pSet.GetAllReelPositions(), position.reel, position.row);
                }

                FadeOutZeusInformation(PhantomUtil.PhantomGetTimeMS(), 1000f);
                pList_SymbolPositionsToChange.Clear();
                pList_FSZeusOverlays.Clear();
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Restarts the row's lightning from its first tile, shows it at fTime and hides it 1000 ms
        /// later. The caller uses the returned 1000 to pace the rest of the sequence.
        /// </summary>
        private float FireZeusLightningAtRow(int iRowID, float fTime)
        { 
            float fLightningStrikeAnimDur = 1000f;
            pSprites_FSRedZeusLightnings[iRowID].ClearActionsQueue();
            pSprites_FSRedZeusLightnings[iRowID].QueueFade(fTime, 0f, 1f, 0f);
            pSprites_FSRedZeusLightnings[iRowID].SetCurrentTile(0);
            pSprites_FSRedZeusLightnings[iRowID].QueueStartAnimation(fTime);
            pSprites_FSRedZeusLightnings[iRowID].QueueFade(fTime + fLightningStrikeAnimDur, 1f, 0f, 0f);

            return fLightningStrikeAnimDur;
        }
#endregion // ZEUS_CREATION

#region TRANS_OUT
        private void InitTransOutBonus()
        {
            // With insta spins the step starts now; otherwise it starts at the slam point of the
            // lightning outro.
            float fTime = (bInstaSpinsEnabled) ?
                PhantomUtil.PhantomGetTimeMS() : PlayLightningStrikeOutro(100f);

            // The guarantee applies when the free-spin win plus the guarantee offset is below ten
            // times the total bet. For example, with a bet of 40, a win of 150 plus an offset of
            // 200 is 350, which is below 400.
            bUseBonusGuarantee = (m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset) < (10 * GetTotalBetAmount(false));

            if (pWinstack != null)
            {
                pWinstack.SetBonusGuaranteeShouldAppear(bUseBonusGuarantee);
                if (bUseBonusGuarantee)
                {
                    float fDurToShow = 2500f;
                    ShowBonusGuaranteeAsset(fTime, fDurToShow);
                }
            }

            pSprite_Timer.QueueDummyAction(fTime, 1f);
        }

        /// <summary>
        /// When the outro timer is done, both bonus-round achievement counters get one, and the
        /// side panels and winstack panel come back at once.
        /// </summary>
        private void UpdateTransOutBonus()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)SlotMetrics.Achievements.COMPLETE_15_BONUS_ROUNDS, 1));
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)SlotMetrics.Achievements.COMPLETE_30_BONUS_ROUNDS, 1));
                Debug.Log("Achievement Broadcast: #22 Complete 15 Bonus Rounds Special Event, ID = 22, Incr = 1");
                Debug.Log("Achievement Broadcast: #23 Complete 30 Bonus Rounds Special Event, ID = 23, Incr = 1");

                pSprite_WinstackPanel.QueueFade(fTime, 0f, 1f, 0f);

                pSprite_LeftPanel.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_LineCountLeft.QueueFade(fTime, 0f, 1f, 0f);

                pSprite_RightPanel.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_LinesLeft.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_LinesRight.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_LineCountRight.QueueFade(fTime, 0f, 1f, 0f);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Starting fDelay ms from now, it stops the music and plays both end sounds together. The
        /// overlay fades in over 50 ms and starts, then fades out over 1000 ms starting 987.5 ms
        /// later. The returned slam point is 0.75 × 937.5 = 703.125 ms after the start.
        /// </summary>
        private float PlayLightningStrikeOutro(float fDelay)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS() + fDelay;
            float fLightningSlamFrameLength = 937.5f;

            float fLightningSlamPoint = fTime + (fLightningSlamFrameLength * 0.75f);
            float fLightningInDuration = 50f;
            float fLightningHoldDuration = 1000f;
            float fLightningOutDuration = 50f;

            pSprite_TransOutOverlay.ClearActionsQueue();
            
            pSlotCelebrationManager.StopFreeSpinMusic(fDelay);
            
            pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_GZ.pSample_GreatZeusFSEnd);
            pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_GZ.pSample_ZeusEndTransition);

            pSprite_TransOutOverlay.QueueFade(fTime, 0f, 1f, fLightningInDuration);
            pSprite_TransOutOverlay.QueueStartAnimation(fTime);

            fTime += fLightningSlamFrameLength + fLightningOutDuration;
            pSprite_TransOutOverlay.QueueFade(fTime, 1f, 0f, fLightningHoldDuration);

            return fLightningSlamPoint;
        }
#endregion // TRANS_OUT

#region BONUS_GUARANTEE
        private void InitShowBonusGuaranteeBonus()
        {
            // With no guarantee, this step passes straight through; with one, the asset shows for
            // 2500 ms before the flow advances.
            if (bUseBonusGuarantee)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                float fDurToShow = 2500f;
                ShowBonusGuaranteeAsset(fTime, fDurToShow);

                pSprite_Timer.QueueDummyAction(fTime + fDurToShow, 1f);
            }
            else
            {
                CheckPayoutStatus();
            }
        }

        private void UpdateShowBonusGuaranteeBonus()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
            base.FadeToFreeSpinReelPlate(fDuration);

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The white underlay fades in alongside the base plate fade. The non-scaling reel
            // frame is pinned at the minimum global scale.
            pSprite_TransInUnderlay.QueueFade(fTime, 1f, fDuration);
            
            GetNonGlobalScalingReelframeSprite().SetScale(GetGlobalScaleMin());
        }

        public override void FadeBackToBaseReelPlate(float fDuration)
        {
            // The base fade back is always run with a duration of 0, whatever fDuration was
            // passed.
            base.FadeBackToBaseReelPlate(0f);

            GetNonGlobalScalingReelframeSprite().SetScale(GetGlobalScaleMin());
        }


        public override void UpdateFreeSpinsTriggeredState()
        {
            // The elapsed time is read before the base update runs, so the frame swap uses the
            // state timer as it was when this method was entered.
            bool bTimerFinished = ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) >
                m_CurrentBonusStack.Last().fTimeToShowTriggered);
            
            base.UpdateFreeSpinsTriggeredState();

            // WARNING: NEVER EVER EVER EVER EVER PUT THIS ON THE QUEUE
            if (bTimerFinished)
            {
                pSprite_BaseReelFrame.SetFadeLevel(0f);
                pSprite_FSReelFrame.SetFadeLevel(1f);
            }

            // The reel probabilities are reset on every update of this state, with true here and
            // false when leaving free spins.
            mathModel.ResetReelProbs(true);
        }

        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float fTTO = GetTransitionOutOfFreeSpinModeDuration();
            if (bInstaSpinsEnabled)
            {
                fTTO = 5f;
            }
            bool bTimerFinished = ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) >
                fTTO);
            
            base.UpdateTransitionOutOfFreeSpinMode();

            // WARNING: NEVER EVER EVER EVER EVER PUT THIS ON THE QUEUE
            if (bTimerFinished)
            {
                pSprite_BaseReelFrame.SetFadeLevel(1f);
                pSprite_FSReelFrame.SetFadeLevel(0f);
            }

            mathModel.ResetReelProbs(false);
        }

        /// <summary>
        /// Each retrigger grants exactly one extra spin.
        /// </summary>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            return 1;
        }

        /// <summary>
        /// A duration of 0 means that, without insta spins, the frame swap in
        /// UpdateTransitionOutOfFreeSpinMode happens once any time has passed.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 0f;
        }
#endregion // BONUS_GUARANTEE

        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();

            // need to make sure that Bonus Guarantee and Free Spins Won really mesh.
            long bonusGuaranteeOffset = pSymbols_Main[(int) SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER].GetSymbolPay(iNumBonusSymbolsLanded) * GetTotalBetAmount(false);
            SetBonusGuaranteeOffset(bonusGuaranteeOffset);

            // Only the free-spin set broadcasts line info during free spins; CalibrateNormalSpins
            // restores the main set.
            pListReelSets[(int)REEL_SET.MAIN].SetDoBroadcastLineInfo(false);
            pListReelSets[(int)REEL_SET.FREE_SPINS].SetDoBroadcastLineInfo(true);
        }

        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();

            pListReelSets[(int)REEL_SET.MAIN].SetDoBroadcastLineInfo(true);
            pListReelSets[(int)REEL_SET.FREE_SPINS].SetDoBroadcastLineInfo(false);
        }

        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            // A free-spin win below the guarantee is raised so that win plus offset equals ten
            // times the bet. For example, with a bet of 40, offset 200 and win 100, 300 is below
            // 400, so the win becomes 200 and is shown on the main set.
            if ((m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset) < (10 * GetTotalBetAmount(false)))
            {
                m_i64FreeSpinWinAmount = (10 * GetTotalBetAmount(false)) - i64BonusGuaranteeOffset;
            }

            line.creditsWon = m_i64FreeSpinWinAmount;
            line.text = GetFreeSpinsPaidText(line.creditsWon);
            pListReelSets[(int)REEL_SET.MAIN].AddWinningLine(line);
        }
#endregion // ALL_BONUS_INIT_UPDATE

#region EVENT_HANDLERS

        private void HandleFreeSpinsStarted(SlotEvent e)
        {
            // The mini Zeus counter shows only while free spins run, and only with the in-game
            // dashboard.
            if (CONFIG_UseInGameDashboard)
            {
                pSprite_MiniTotalZeusAdded.SetFadeLevel(1f);
                pSprite_MiniZeusAddedText.SetFadeLevel(1f);
            }
        }

        private void HandleFreeSpinsEnded(SlotEvent e)
        {
            if (CONFIG_UseInGameDashboard)
            {
                pSprite_MiniTotalZeusAdded.SetFadeLevel(0f);
                pSprite_MiniZeusAddedText.SetFadeLevel(0f);
            }
        }

        /// <summary>
        /// The asset appears at once and disappears at once after fDurationToShow, without fading.
        /// </summary>
        private void ShowBonusGuaranteeAsset(float fTimeToStartShowing, float fDurationToShow)
        {
            pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 0f, 1f, 0f);
            fTimeToStartShowing += fDurationToShow;
            pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 1f, 0f, 0f);
        }

        public override void ResetFreeSpinSpecificVariables()
        {
            base.ResetFreeSpinSpecificVariables();
            // The Zeus count and its accumulator are cleared together so the next session counts
            // up from zero.
            iTotalFreeSpinsZeusSymbols = 0;

            pAccum_ZeusAdded.Reset();
        }

        protected override PhantomSprite GetGlobalReelframeScalingSprite()
        {
            // The free-spin frame scales globally during free spins and the base frame otherwise.
            // GetNonGlobalScalingReelframeSprite returns the other one.
            return m_bDoingFreeSpins ? pSprite_FSReelFrame : pSprite_BaseReelFrame;
        }

        /// <summary>
        /// The reel frame scales down when a spin ends and back up when a spin starts.
        /// </summary>
        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
        {
            return SlotEventTypes.SPIN_ENDED;
        }

        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
        {
            return SlotEventTypes.SPIN_STARTED;
        }

        protected override void HandleBeginGlobalScaledown(SlotEvent se)
        {
            // Global scale-down on spin end is skipped during free spins.
            if (!m_bDoingFreeSpins)
            {
                base.HandleBeginGlobalScaledown(se);
            }
        }

#endregion // EVENT_HANDLERS

#region RENDER
        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();

            // The Zeus accumulator is updated every frame, while the free-spins-awarded
            // accumulator is updated only inside UpdateFSIntroBonus.
            pAccum_ZeusAdded.Update();
        }

        /// <summary>
        /// Queued fades, moves, sounds and dummy actions advance only when Update is called, so any
        /// new sprite has to be added here or its queue and the timers above will never complete.
        /// </summary>
        protected override void UpdateSprites()
        {
            base.UpdateSprites();

            pSprite_Timer.Update();
            pSprite_Sounds.Update();
            pSprite_BonusHitTimer.Update();

            GetNonGlobalScalingReelframeSprite().Update();

            pSprite_WinstackPanel.Update();
            pSprite_LeftPanel.Update();
            pSprite_LinesLeft.Update();
            pSprite_LineCountLeft.Update();
            pSprite_RightPanel.Update();
            pSprite_LinesRight.Update();
            pSprite_LineCountRight.Update();

            pSprite_Logo.Update();

            pSprite_TransInBackground.Update();
            pSprite_TransInRedZeus.Update();
            pSprite_OnReelFive.Update();
            pSprite_TransInLightning.Update();

            pSprite_AddsMoreZeus.Update();
            pSprite_ForTheRemainder.Update();

            pSprite_WinstackFreeSpinsText.Update();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_TouchToStart.Update();

            pSprite_TransOutOverlay.Update();

            UpdateZeusCreationBackdropOverlay();

            pSprite_MiniTotalZeusAdded.Update();
            pSprite_MiniZeusAddedText.Update();

            pSprite_BonusGuarantee.Update();
            pSprite_TransInUnderlay.Update();

            pSprite_TotalZeusAdded.Update();
            pSprite_ZeusAddedInfotext.Update();
            pSprite_ZeusAddedText.Update();

            for (int reelIndex = 0; reelIndex < pSprites_BonusHit.Length; reelIndex++)
            {
                for (int rowIndex = 0; rowIndex < pSprites_BonusHit[reelIndex].Length; rowIndex++)
                {
                    pSprites_BonusHit[reelIndex][rowIndex].Update();
                }
            }

            for (int i = 0; i < pSprites_FSRedZeusLightnings.Length; i++)
            {
                pSprites_FSRedZeusLightnings[i].Update();
            }

            for (int i = 0; i < pSprites_TransInFSZeus.Length; i++)
            {
                pSprites_TransInFSZeus[i].Update();
            }

            for (int i = 0; i < pSprites_RedZeusOverlay.Length; i++)
            {
                pSprites_RedZeusOverlay[i].Update();
            }

            for (int i = 0; i < pList_FSZeusOverlays.Size(); i++)
            {
                pList_FSZeusOverlays.At(i).Update();
            }
        }

        /// <summary>
        /// The overlay's centre is blended between the reel frame's maximum and minimum centres by
        /// the current global scale, and it uses that scale, so the overlay tracks the frame while
        /// it scales.
        /// </summary>
        private void UpdateZeusCreationBackdropOverlay()
        {
            PhantomPoint pTempOverlayPoint = PhantomUtil.InterpolatePointsGlobally(
                pPoint_ReelframeMaxCenter, pPoint_ReelframeMinCenter, GetGlobalReelframeScale());

            pSprite_ReelOverlay.SetMidPosition(pTempOverlayPoint);
            pSprite_ReelOverlay.SetScale(GetGlobalReelframeScale());

            pSprite_ReelOverlay.Update();
        }

        private PhantomSprite GetNonGlobalScalingReelframeSprite()
        {
            // Opposite of GetGlobalReelframeScalingSprite: the frame that is not scaling this
            // mode.
            return m_bDoingFreeSpins ? pSprite_BaseReelFrame : pSprite_FSReelFrame;
        }
        #endregion RENDER

        #region OVERRIDE_RENDER
        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
            pSprite_MiniTotalZeusAdded.Draw();
            pSprite_MiniZeusAddedText.Draw();
        }

        public override void RenderPreSymbolLayer()
        {
            // Order sets layering: panels and winstack, then the intro texts, logo and Zeus info,
            // then the fixed frame, with the scaling frame drawn last on top.
            base.RenderPreSymbolLayer();

            // winstack misc
            pSprite_WinstackPanel.Draw();
            pSprite_LeftPanel.Draw();
            pSprite_LinesLeft.Draw();
            pSprite_LineCountLeft.Draw();
            pSprite_RightPanel.Draw();
            pSprite_LinesRight.Draw();
            pSprite_LineCountRight.Draw();
            pWinstack.Draw();

            // free spin countup
            pSprite_WinstackFreeSpinsText.Draw();
            pSprite_FreeSpinsAwarded.Draw();
            pSprite_TouchToStart.Draw();

            // game logo
            pSprite_Logo.Draw();

            pSprite_TotalZeusAdded.Draw();
            pSprite_ZeusAddedInfotext.Draw();
            pSprite_ZeusAddedText.Draw();

            GetNonGlobalScalingReelframeSprite().Draw();
            DrawGlobalReelframeScalingSprite();
        }

        /// <summary>
        /// Flashes and Zeus overlays go first, then the darkening box, then the red Zeus overlays
        /// and lightning above it.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            // bonus hit flashes
            for (int i = 0; i < pSprites_BonusHit.Length; i++)
            {
                for (int j = 0; j < pSprites_BonusHit[i].Length; j++)
                {
                    pSprites_BonusHit[i][j].Draw();
                }
            }

            for (int i = 0; i < pList_FSZeusOverlays.Size(); i++)
            {
                pList_FSZeusOverlays.At(i).Draw();
            }

            pSprite_ReelOverlay.Draw();
            for (int i = 0; i < pSprites_RedZeusOverlay.Length; i++)
            {
                pSprites_RedZeusOverlay[i].Draw();
            }

            for (int i = 0; i < pSprites_FSRedZeusLightnings.Length; i++)
            {
                pSprites_FSRedZeusLightnings[i].Draw();
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // strike animation for FSIntro
            
            DrawUtils.SetClipRect(pRect_TransInUnderlay);
            pSprite_TransInUnderlay.Draw();
            DrawUtils.UnSetClipRect();

            pSprite_TransInBackground.Draw();
            pSprite_TransInRedZeus.Draw();
            pSprite_OnReelFive.Draw();
            for (int i = 0; i < pSprites_TransInFSZeus.Length; i++)
            {
                pSprites_TransInFSZeus[i].Draw();
            }

            pSprite_AddsMoreZeus.Draw();
            pSprite_ForTheRemainder.Draw();
            pSprite_TransInLightning.Draw();
            pSprite_BonusGuarantee.Draw();

            // lightning strike outro
            pSprite_TransOutOverlay.Draw();
        }
#endregion // OVERRIDE_RENDER

#region BET_REACTIONS
        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            // The cast assumes the winstack is a GreatZeusWinstack, which InitReelSet creates for
            // the main set.
            base.SetBetPerLine(lNewBetPerLineAmount);
            (pWinstack as GreatZeusWinstack).HandleChangeBetPerLine(lNewBetPerLineAmount);
        }
#endregion // BET_REACTIONS

#region EVENT_LISTENER_REMOVAL
        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            // Game Events
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
        }
        #endregion // EVENT_LISTENER_REMOVAL

        #region MISC_VIRTUAL_OVERRIDES
        protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
        {
            PhantomArrayList<SlotSymbolPosition> resultPositions = new PhantomArrayList<SlotSymbolPosition>();

            // Returns an empty list for any index below 0. Otherwise entry i pairs reel i with the
            // row given in that payline's shape.
            if (iPaylineIndex > -1)
            {
                int[][] payLines = pPaylineConfig.GetPaylineShapes();
                int[] thePayline = payLines[iPaylineIndex];
                for (int i = 0; i < thePayline.Length; i++)
                {
                    resultPositions.Add(new SlotSymbolPosition(i, thePayline[i]));
                }
            }

            return resultPositions;
        }
        #endregion // MISC_VIRTUAL_OVERRIDES

        #region CHEATS

        /// <summary>
        /// Forces every reel of the active set to a random stop that lands a retrigger symbol. The
        /// positions are set on each reel and also handed to CheatAllReels.
        /// </summary>
        private void CheatMaxFreeSpins(ButtonEvent e)
        {
            int[][] reelCheats = new int[5][];
            reelCheats[0] = new int[1];
            reelCheats[1] = new int[1];
            reelCheats[2] = new int[1];
            reelCheats[3] = new int[1];
            reelCheats[4] = new int[1];

            HydraReelSet pRs = pListReelSets.At(GetAppropriateReelSet());
            reelCheats[0][0] = pRs.GetReel(0).GetRandomReelStopForDesiredLandingSymbol((int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER);
            reelCheats[1][0] = pRs.GetReel(1).GetRandomReelStopForDesiredLandingSymbol((int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER);
            reelCheats[2][0] = pRs.GetReel(2).GetRandomReelStopForDesiredLandingSymbol((int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER);
            reelCheats[3][0] = pRs.GetReel(3).GetRandomReelStopForDesiredLandingSymbol((int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER);
            reelCheats[4][0] = pRs.GetReel(4).GetRandomReelStopForDesiredLandingSymbol((int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER);

            for (int i = 0; i < 5; i++)
            {
                pRs.GetReel(i).SetReelPosition(reelCheats[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(reelCheats);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        private void CheatRedZeus(ButtonEvent e)
        {
            // Only reel 4 is forced to land a red Zeus source symbol. The other reels' entries
            // stay at the default 0 in the cheat array.
            if (!m_bDoingFreeSpins) { return; }

            int[][] reelCheats = new int[5][];
            reelCheats[0] = new int[1];
            reelCheats[1] = new int[1];
            reelCheats[2] = new int[1];
            reelCheats[3] = new int[1];
            reelCheats[4] = new int[1];

            HydraReelSet pRs = pListReelSets.At(GetAppropriateReelSet());
            reelCheats[4][0] = pRs.GetReel(4).GetRandomReelStopForDesiredLandingSymbol((int)SYMBOL_TYPES.SOURCE_FSZEUS_RED);
            for (int i = 4; i < 5; i++)
            {
                pRs.GetReel(i).SetReelPosition(reelCheats[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(reelCheats);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        private void CheatRespinSymbol(ButtonEvent e)
        {
            // Forces reel 4 to land a retrigger symbol during free spins; the other reels' entries
            // stay at 0.
            if (!m_bDoingFreeSpins) { return; }

            int[][] reelCheats = new int[5][];
            reelCheats[0] = new int[1];
            reelCheats[1] = new int[1];
            reelCheats[2] = new int[1];
            reelCheats[3] = new int[1];
            reelCheats[4] = new int[1];

            HydraReelSet pRs = pListReelSets.At(GetAppropriateReelSet());
            reelCheats[4][0] = pRs.GetReel(4).GetRandomReelStopForDesiredLandingSymbol((int)SYMBOL_TYPES.SCATTER_FREESPIN_RETRIGGER);
            for (int i = 4; i < 5; i++)
            {
                pRs.GetReel(i).SetReelPosition(reelCheats[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(reelCheats);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        private void CheatLightningStrike(ButtonEvent e)
        {
            // Plays the outro lightning with a 100 ms delay.
            PlayLightningStrikeOutro(100f);
        }

        private void CheatRedZeusLightning(ButtonEvent e)
        {
            // Starts every red Zeus lightning animation now, without changing its fade level.
            for (int i = 0; i < pSprites_FSRedZeusLightnings.Length; i++)
            {
                pSprites_FSRedZeusLightnings[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            }
        }
#endregion // CHEATS
    } // end of class GreatZeusSlotGame
} // end of namespace GreatZeus
