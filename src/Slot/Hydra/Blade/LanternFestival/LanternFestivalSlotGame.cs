/*
 * Runs a five-reel slot game with a 40-line base game, an 80-line free-spin game and three
 * progressive jackpots by overriding hooks of the HydraBlade slot framework. Setup runs in stages:
 * asset maps first, then named rects loaded into fixed-index coordinate lists, then sprites built
 * on those rects, the math model, symbol ranks and symbols, and finally the two reel sets that
 * consume them. During play, reel-landed events count reels showing bonus symbols, the pre-pay
 * step queues retriggers and jackpots under unique bonus IDs, and Init/Update state pairs queue
 * timed fades, moves and dummy actions on sprites, polling ActionsComplete before calling
 * CheckPayoutStatus. The m_bDoingFreeSpins flag decides which of the two reel frames scales
 * globally, so when it flips shapes every transition.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
    /// <summary>
    /// Slot Game for the Lantern Festival Slot Machine
    /// </summary>    
    public class LanternFestivalSlotGame : HydraBladeSlotGame
    {   
        #region LanternFestival spcific variables

        /// <summary>
        /// Asset map with the Lantern Festival game's assets
        /// </summary>
        protected LanternFestivalAssetMap               pAssetMap_LF;

        /// <summary>
        /// Array of symbols for the main game
        /// </summary>
        protected HydraSymbol[]                         pSymbols_Main;

        /// <summary>
        /// Array of symbols for the free spin game
        /// </summary>
        protected HydraSymbol[]                         pSymbols_Free;

        /// <summary>
        /// The payline configuration for the main game
        /// </summary>
        protected PaylineConfiguration_40_Lines_LanternFestival     pBasePaylineConfig;

        /// <summary>
        /// The payline configuration for the free spins game
        /// </summary>
        protected PaylineConfiguration_80_Lines_LanternFestival     pFreePaylineConfig;

        /// <summary>
        /// A sprite to use in timing delays
        /// </summary>
        protected PhantomSprite             pSprite_Timer;

        /// <summary>
        /// A sprite to use in timing delays for transitions
        /// </summary>
        protected PhantomSprite             pSprite_TransTimer;

        /// <summary>
        /// The sprite for the reel frame
        /// </summary>
        protected PhantomSprite             pSprite_ReelFrame;

        /// <summary>
        /// The sprite for the reel frame during freespins
        /// </summary>
        protected PhantomSprite             pSprite_FSReelFrame;

        /// <summary>
        /// The sprite for the winstack frame
        /// </summary>
        protected PhantomSprite             pSprite_WinstackFrame;

        /// <summary>
        /// The sprite for the logo
        /// </summary>
        protected PhantomSprite             pSprite_Logo;

        /// <summary>
        /// THe sprite for the panel left of the reels
        /// </summary>
        protected PhantomSprite             pSprite_LeftPanel;

        /// <summary>
        /// The sprite for the panel left of the reels during freespins
        /// </summary>
        protected PhantomSprite             pSprite_FSLeftPanel;

        /// <summary>
        /// The sprite for the panel right of the reels
        /// </summary>
        protected PhantomSprite             pSprite_RightPanel;

        /// <summary>
        /// The sprite for the panel right of the reels during freespins
        /// </summary>
        protected PhantomSprite             pSprite_FSRightPanel;

        /// <summary>
        /// The sprite for the freespins awarded overlay
        /// </summary>
        protected PhantomSprite             pSprite_FreeSpinsAwarded;

        /// <summary>
        /// The sprite for the touch to start overlay
        /// </summary>
        protected PhantomSprite             pSprite_TouchToStart;

        /// <summary>
        /// The sprite for the number of freespins awarded
        /// </summary>
        protected PhantomSprite             pSprite_FSAwardedText;

        /// <summary>
        /// The sprite for the number of bonus triggers
        /// </summary>
        protected PhantomSprite             pSprite_BonusTriggerText;

        /// <summary>
        /// The sprite for the transition overlay
        /// </summary>
        protected PhantomSprite             pSprite_Transition;

        /// <summary>
        /// The sprite for the font on the transition overlay
        /// </summary>
        protected PhantomSprite             pSprite_TransitionFont;

        /// <summary>
        /// The sprite for the retrigger frame overlay
        /// </summary>
        protected PhantomSprite             pSprite_RetriggerFrame;

        /// <summary>
        /// The sprite for the number of times the freespins are retriggerd
        /// </summary>
        protected PhantomSprite             pSprite_RetriggerText;

        /// <summary>
        /// The sprite for the bonus guarantee overlay during ftos
        /// </summary>
        protected PhantomSprite             pSprite_BonusGuarantee;

        /// <summary>
        /// A sprite to mark the y coordinate of the free spins reels during ftis
        /// </summary>
        protected PhantomSprite             pSprite_FreeReelsClipRectYCoord;

        /// <summary>
        /// The sprite for the white progressive
        /// </summary>
        protected PhantomSprite             pSprite_White;

        /// <summary>
        /// The sprite for the dollar amount paid for the white jackpot
        /// </summary>
        protected PhantomSprite             pSprite_WhiteJackpotPrize;

        /// <summary>
        /// The sprite for the yellow progressive
        /// </summary>
        protected PhantomSprite             pSprite_Yellow;

        /// <summary>
        /// The sprite for the dollar amount paid for the yellow jackpot
        /// </summary>
        protected PhantomSprite             pSprite_YellowJackpotPrize;

        /// <summary>
        /// The sprite for the orange progressive
        /// </summary>
        protected PhantomSprite             pSprite_Orange;

        /// <summary>
        /// The sprite for the dollar amount paid for the orange jackpot
        /// </summary>
        protected PhantomSprite             pSprite_OrangeJackpotPrize;

        /// <summary>
        /// Grand-award animation for the white jackpot, centred on award rect 73;
        /// InitWhiteProgressivePayBonus fades it in and starts it, and ResetSpinBasedVariables
        /// hides it and queues a stop at the start of every spin.
        /// </summary>
        protected PhantomSprite             pSprite_WhiteJackpotAnim;

        /// <summary>
        /// Grand-award animation for the yellow jackpot, centred on award rect 75, started by the
        /// yellow progressive bonus and hidden again on every spin reset.
        /// </summary>
        protected PhantomSprite             pSprite_YellowJackpotAnim;

        /// <summary>
        /// Grand-award animation for the orange jackpot, centred on award rect 71, started by the
        /// orange progressive bonus and hidden again on every spin reset.
        /// </summary>
        protected PhantomSprite             pSprite_OrangeJackpotAnim;

        /// <summary>
        /// Top frame piece drawn in the pre-symbol layer after the overlays and before the jackpot
        /// displays.
        /// </summary>
        protected PhantomSprite             pSprite_FrameTop;

        /// <summary>
        /// White jackpot border pieces; the left and right sprites share one texture and differ
        /// only in the rect they are centred on (64 left, 63 right).
        /// </summary>
        protected PhantomSprite             pSprite_WhiteBoarderLeft;

        protected PhantomSprite             pSprite_WhiteBoarderRight;

        /// <summary>
        /// Yellow jackpot border pieces, sharing one texture and centred on rects 62 (left) and 61
        /// (right).
        /// </summary>
        protected PhantomSprite             pSprite_YellowBoarderLeft;

        protected PhantomSprite             pSprite_YellowBoarderRight;

        /// <summary>
        /// Orange jackpot border pieces, sharing one texture and centred on rects 66 (left) and 65
        /// (right).
        /// </summary>
        protected PhantomSprite             pSprite_OrangeBoarderLeft;

        protected PhantomSprite             pSprite_OrangeBoarderRight;

        /// <summary>
        /// The current number of bonus symbols that have landed down
        /// </summary>
        protected int                       iNumBonusSymbolsLanded;

        /// <summary>
        /// The number of freespins that are awarded
        /// </summary>
        protected int                       iNumFreeSpinsAwarded;

        /// <summary>
        /// Whether a mouse button has been clicked between freespins
        /// </summary>
        protected bool                      mouseButtonPressed;

        /// <summary>
        /// Whether a jackpot has been won
        /// </summary>
        protected bool                      jackpotWon;

        /// <summary>
        /// Set by the white jackpot cheat button and read once by AddPrePayBonusRoundsToQueue
        /// outside free spins, where it beats the math model's jackpot result and is cleared after
        /// it queues a prize of 25 times the total bet.
        /// </summary>
        protected bool                      cheatWhiteJackpot;

        /// <summary>
        /// Yellow counterpart of the white cheat flag; it is checked only when the white flag is
        /// not set, queues 20 times the total bet and is then cleared.
        /// </summary>
        protected bool                      cheatYellowJackpot;

        /// <summary>
        /// Orange counterpart; checked last among the three cheat flags, queues 20 times the total
        /// bet and is then cleared.
        /// </summary>
        protected bool                      cheatOrangeJackpot;

        /// <summary>
        /// Game-specific rects addressed by fixed index across the class; InitPreAssetVariables
        /// fills it with 102 empty rects first so that the indexed writes in the coordinate
        /// initializers, which reach index 101, land on existing slots.
        /// </summary>
        protected PhantomArrayList<PhantomRect>     pList_LanternFestivalCoords = new PhantomArrayList<PhantomRect>();

        #endregion

        #region Initialization functions

        /// <summary>
        /// Default slot constructor
        /// </summary>
        public LanternFestivalSlotGame() : base()
        {
            
        }

        /// <summary>
        /// Returns the fixed display name of this slot.
        /// </summary>
        public override string GetSlotName()
        {
            return "Lantern Festival";
        }
        
        /// <summary>
        /// Intializes the asset map(s) being used by the slot game
        /// </summary>        
        protected override void InitializeAssetMaps()
        {
            // The base maps are set up first; this game's map is then built on the same atlas and
            // registered, and every later initializer reads its coordinates, textures, fonts and
            // samples through pAssetMap_LF, so it has to exist before them.
            base.InitializeAssetMaps();

            pAssetMap_LF = new LanternFestivalAssetMap(this.atlas);
            assetMapManager.Add(pAssetMap_LF);
        }

        /// <summary>
        /// Initialuzes the variables that need to be initialized before assets are loaded in memory
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Base-game sizing: six paycharts, 40 paylines, all 40 bet, two lines per bet unit.
            m_iNumberOfPaycharts         = 6;

            // The free reel set does not use these line counts; InitReelSet sets its bet count to
            // 80 to match the 80-line payline configuration created below.
            m_iNumberOfPaylines          =  40;

            m_iPaylinesBetCount          =  40;

            m_iLinesPerBet               =  2;

            // Bet per line starts at the shared framework default and is later handed to both reel
            // sets, the winstack and every money string built in this class.
            m_iBetPerLine                = HydraReelSlotGame.CONFIG_defaultBetPerLine;

            // The two timer sprites draw nothing; they exist so timed sounds and dummy actions can
            // be queued on them and polled with ActionsComplete, which is how the bonus and
            // transition states wait before moving on.
            pSprite_Timer                = new PhantomSprite();

            pSprite_TransTimer           = new PhantomSprite();

            bCountupFreeSpinsInstantly   = true;        // REQUIREMENTS: Immediately spin the Free Bonus round pay amount on the meter then count up the symbols instead of counting up the symbols and then counting up the pay amount.
            
            // The base payline cycle rate comes from the same interval that InitReelSet later
            // gives to both payline renderers, so the two stay in step.
            SetBasePaylineCycleRate(GetPaylineCycleInterval());

            // Both payline configurations are created here, before any asset loads, because
            // InitReelSets reads their shapes and colours and GetSlotSymbolPositionsForPayline
            // reads their shapes during play.
            pBasePaylineConfig = new PaylineConfiguration_40_Lines_LanternFestival();

            pFreePaylineConfig = new PaylineConfiguration_80_Lines_LanternFestival();

            // Pre-fills 102 zero rects because the list is written by index, never appended to, in
            // InitCoords and InitDashboardCoords; any index not loaded from coordinates stays a
            // zero rect.
            for (int i = 0; i < 102 ; i++)
            {
                pList_LanternFestivalCoords.Add(new PhantomRect(0, 0, 0, 0));
            }

            // Per-spin state starts cleared; ResetSpinBasedVariables clears the same fields again
            // before each spin.
            jackpotWon                  = false;

            mouseButtonPressed          = false;

            iNumBonusSymbolsLanded      = 0;
        }

        public override PhantomSample GetIntroMusic()
        {
            // The intro music comes from this game's asset map, so InitializeAssetMaps must have
            // run before it is requested.
            return pAssetMap_LF.pSamples_Intro;
        }

            
        /// <summary>
        /// Initializes the base game coordianates
        /// </summary>
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            // After the base defaults are set, base slot 0 is replaced with this game's
            // "Background" rect.
            CoordLoader cl      =   pAssetMap_LF.pCoords;
            
            //HUD background rect
            pList_HydraBaseCoords[0] = cl.GetRect("Background");
        }

        /// <summary>
        /// Initializes the slot specific coordinates
        /// </summary>
        protected override void InitCoords()
        {
            // The base coordinates are set first so that the named rects below overwrite its
            // defaults in the shared Blade list.
            base.InitCoords();

            CoordLoader cl                                              = pAssetMap_LF.pCoords;
            
            PhantomRect reelFrameRect                                   = cl.GetRect("Reelframe");
            pList_HydraBladeCoords[0] = reelFrameRect.Clone();
            // Slot 0 keeps the full reel frame rect; the rect is then moved down by its own height
            // and flattened to zero height before slot 1 is filled, giving a line along the
            // frame's bottom edge. Example: y 0.10 and h 0.60 give slot 1 at y 0.70 with h 0.
            // InitReelSet uses slot 1's centre as the main reels' minimum-scale position and slot
            // 0's centre for the free reels.
            reelFrameRect.y                                             += reelFrameRect.h;
            reelFrameRect.h                                             = 0;

            //pixel coords
            pList_HydraBladeCoords[1] = reelFrameRect.Clone();
            // Blade slots 2–5, 19, 20 and 27 hold the winstack frame, line panels, mini reel
            // frame, pays area and mini reel text rects, which InitPhantomSprites and the winstack
            // setup in InitReelSet read by these numbers.
            pList_HydraBladeCoords[3] = cl.GetRect("LinePanel_Left");
            pList_HydraBladeCoords[4] = cl.GetRect("LinePanel_Right");
            pList_HydraBladeCoords[2] = cl.GetRect("Frame_Winstack");
            pList_HydraBladeCoords[19] = cl.GetRect("Pays_WinStack");
            pList_HydraBladeCoords[20] = cl.GetRect("Pays_FontRect");
            pList_HydraBladeCoords[27] = cl.GetRect("MiniReelText");
            pList_HydraBladeCoords[5] = cl.GetRect("MiniReelFrame");

            // Game-specific slots are read elsewhere by number: 11–13 free-spin panels and frame,
            // 18–20 help navigation buttons, 23–27 and 28–32 per-reel winstack symbol and reel
            // rects (read as 23 + i and 28 + i), 35–38 the free-spin award overlays, 41–43 jackpot
            // winstack positions.
            pList_LanternFestivalCoords[13] = cl.GetRect("FSReelFrame");
            pList_LanternFestivalCoords[11] = cl.GetRect("FSLinePanel_Left");
            pList_LanternFestivalCoords[12] = cl.GetRect("FSLinePanel_Right");
            pList_LanternFestivalCoords[17] = cl.GetRect("HelpScreen01");
            pList_LanternFestivalCoords[18] = cl.GetRect("ReturnToGameButton");
            pList_LanternFestivalCoords[19] = cl.GetRect("PreviousButton");
            pList_LanternFestivalCoords[20] = cl.GetRect("NextButton");
            pList_LanternFestivalCoords[23] = cl.GetRect("WinStackSymbol1");
            pList_LanternFestivalCoords[24] = cl.GetRect("WinStackSymbol2");
            pList_LanternFestivalCoords[25] = cl.GetRect("WinStackSymbol3");
            pList_LanternFestivalCoords[26] = cl.GetRect("WinStackSymbol4");
            pList_LanternFestivalCoords[27] = cl.GetRect("WinStackSymbol5");
            pList_LanternFestivalCoords[28] = cl.GetRect("WinStackReel1");
            pList_LanternFestivalCoords[29] = cl.GetRect("WinStackReel2");
            pList_LanternFestivalCoords[30] = cl.GetRect("WinStackReel3");
            pList_LanternFestivalCoords[31] = cl.GetRect("WinStackReel4");
            pList_LanternFestivalCoords[32] = cl.GetRect("WinStackReel5");
            pList_LanternFestivalCoords[35] = cl.GetRect("TouchAnyButtonToStart");
            pList_LanternFestivalCoords[36] = cl.GetRect("FreeSpinsAwarded");
            pList_LanternFestivalCoords[37] = cl.GetRect("BonusAwarded");
            pList_LanternFestivalCoords[38] = cl.GetRect("FSAwarded_FontRect");
            pList_LanternFestivalCoords[40] = cl.GetRect("Lines_FontRect");
            pList_LanternFestivalCoords[41] = cl.GetRect("ORANGEJACKPOT");
            pList_LanternFestivalCoords[42] = cl.GetRect("YELLOWJACKPOT");
            pList_LanternFestivalCoords[43] = cl.GetRect("WHITEJACKPOT");
            pList_LanternFestivalCoords[45] = cl.GetRect("WinStackCenterText");
            pList_LanternFestivalCoords[46] = cl.GetRect("Logo");
            pList_LanternFestivalCoords[47] = cl.GetRect("FSAwarded");
            pList_LanternFestivalCoords[48] = cl.GetRect("AdditionalFSAwarded");
            pList_LanternFestivalCoords[49] = cl.GetRect("AFSBonusFont_Fontrect");
            // The five reel rects must stay at consecutive indexes 50–54 because InitReelSet
            // addresses them as 50 + reel index; the free-spin entry animation also uses slot 50's
            // y as the final position of the clip-rect marker.
            pList_LanternFestivalCoords[50] = cl.GetRect("Reel1");
            pList_LanternFestivalCoords[51] = cl.GetRect("Reel2");
            pList_LanternFestivalCoords[52] = cl.GetRect("Reel3");
            pList_LanternFestivalCoords[53] = cl.GetRect("Reel4");
            pList_LanternFestivalCoords[54] = cl.GetRect("Reel5");
            // In each jackpot border pair the right piece sits at the lower index (61 yellow, 63
            // white, 65 orange), and InitPhantomSprites centres the left and right sprites on
            // these exact numbers.
            pList_LanternFestivalCoords[60] = cl.GetRect("FrameTop");
            pList_LanternFestivalCoords[61] = cl.GetRect("YellowBoarderRight");
            pList_LanternFestivalCoords[62] = cl.GetRect("YellowBoarderLeft");
            pList_LanternFestivalCoords[63] = cl.GetRect("WhiteBoarderRight");
            pList_LanternFestivalCoords[64] = cl.GetRect("WhiteBoarderLeft");
            pList_LanternFestivalCoords[65] = cl.GetRect("OrangeBoarderRight");
            pList_LanternFestivalCoords[66] = cl.GetRect("OrangeBoarderLeft");
            pList_LanternFestivalCoords[67] = cl.GetRect("MustAwardByLeft");
            pList_LanternFestivalCoords[68] = cl.GetRect("MustAwardCenter");
            pList_LanternFestivalCoords[69] = cl.GetRect("MustAwardByRight");
            // Award rects 70–75 are loaded per colour; only the grand-award ones (71 orange, 73
            // white, 75 yellow) position the grand-award animation sprites.
            pList_LanternFestivalCoords[72] = cl.GetRect("MinorAwardWhite");
            pList_LanternFestivalCoords[73] = cl.GetRect("GrandAwardWhite");
            pList_LanternFestivalCoords[70] = cl.GetRect("MinorAwardOrange");
            pList_LanternFestivalCoords[71] = cl.GetRect("GrandAwardOrange");
            pList_LanternFestivalCoords[74] = cl.GetRect("MinorAwardYellow");
            pList_LanternFestivalCoords[75] = cl.GetRect("GrandAwardYellow");
            // Font rects 76–78 centre the live prize texts for yellow, white and orange; the small
            // font rects 79–81 are loaded but not read by this class.
            pList_LanternFestivalCoords[76] = cl.GetRect("Yellow_FontRect");
            pList_LanternFestivalCoords[77] = cl.GetRect("White_FontRect");
            pList_LanternFestivalCoords[78] = cl.GetRect("Orange_FontRect");
            pList_LanternFestivalCoords[79] = cl.GetRect("OrangeSmall_FontRect");
            pList_LanternFestivalCoords[80] = cl.GetRect("WhiteSmall_FontRect");
            pList_LanternFestivalCoords[81] = cl.GetRect("YellowSmall_FontRect");
            // Slots 100 and 101 centre the transition overlay and its spin-count text shown near
            // the end of InitFSClickToContinue.
            pList_LanternFestivalCoords[100] = cl.GetRect("Transition");
            pList_LanternFestivalCoords[101] = cl.GetRect("Transition_Fontrect");

            // Scaling variables are computed after every rect above has been loaded.
            InitScalingVariables();
        }
        
        /// <summary>
        /// Initializes the paychart coordinates
        /// </summary>
        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();

            // Paychart slots reuse the help navigation rects: slot 0 from index 18, slots 1 and 3
            // both from index 19, slot 2 from index 20, so InitCoords must already have filled
            // those indexes.
            pList_HydraPaychartCoords[1] = pList_LanternFestivalCoords[19];
            pList_HydraPaychartCoords[0] = pList_LanternFestivalCoords[18];
            pList_HydraPaychartCoords[2] = pList_LanternFestivalCoords[20];
            pList_HydraPaychartCoords[3] = pList_LanternFestivalCoords[19];
        }
        
        /// <summary>
        /// Initializes the dashboard coordinates
        /// </summary>
        protected override void InitDashboardCoords()
        {
            base.InitDashboardCoords();

            CoordLoader cl                                              =   pAssetMap_LF.pCoords;
            // Credits, total bet and menu button rects go into Blade slots 10–13 and 18; the
            // free-spin dashboard rects go to game slots 82, 95, 90 and 99, of which InitDashboard
            // reads 90 and 99.
            pList_HydraBladeCoords[10] = cl.GetRect("Credits");
            pList_HydraBladeCoords[11] = cl.GetRect("DashCredits_FontRect");
            pList_HydraBladeCoords[12] = cl.GetRect("TotalBet");
            pList_HydraBladeCoords[13] = cl.GetRect("DashTotalBet_FontRect");
            pList_HydraBladeCoords[18] = cl.GetRect("MenuButtonA");
            pList_LanternFestivalCoords[82] = cl.GetRect("SpinsRemaining");
            pList_LanternFestivalCoords[95] = cl.GetRect("DashSpinsRemaining_FontRectcopy");
            pList_LanternFestivalCoords[90] = cl.GetRect("FreeSpinsPlayed");
            pList_LanternFestivalCoords[99] = cl.GetRect("DashFreeSpinsRemaining_FontRect");
        }
        
        /// <summary>
        /// Initializes all dashboard elements
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();

            // Dashboard elements are activated only when the in-game dashboard is configured;
            // otherwise this method adds nothing beyond the base setup.
            if (HydraBladeSlotGame.CONFIG_UseInGameDashboard)
            {
                // The first argument picks one of two element groups, 0 and 1. Both groups get the
                // same credits and total-bet meters and backgrounds on the same rects; only group
                // 0 gets the menu button and only group 1 gets the spins-remaining meter and
                // background.
                pDashboard.ActivateButton(0, 2, pAssetMap_LF.pTextures_DashMenuButton,
                    pList_HydraBladeCoords[18], pList_HydraBladeCoords[18].Center());

                pDashboard.ActivateMeter(0, 2, pAssetMap_LF.pFont_DashNum,
                    pList_HydraBladeCoords[11]);
                pDashboard.ActivateDashElement(0, 7, pAssetMap_LF.pTexture_DashCredits,
                    pList_HydraBladeCoords[10].Center());

                pDashboard.ActivateMeter(0, 3, pAssetMap_LF.pFont_DashNum,
                    pList_HydraBladeCoords[13]);
                pDashboard.ActivateDashElement(0, 5, pAssetMap_LF.pTexture_DashTotalBet,
                    pList_HydraBladeCoords[12].Center());

                // The spins-remaining number is drawn in font rect 99 while its background texture
                // is centred on rect 90.
                pDashboard.ActivateMeter(1, 4, pAssetMap_LF.pFont_DashNum, pList_LanternFestivalCoords[99]);
                pDashboard.ActivateDashElement(1, 6, pAssetMap_LF.pTexture_DashSpinsRemaining, pList_LanternFestivalCoords[90].Center());

                pDashboard.ActivateMeter(1, 2, pAssetMap_LF.pFont_DashNum,
                    pList_HydraBladeCoords[11]);
                pDashboard.ActivateDashElement(1, 7, pAssetMap_LF.pTexture_DashCredits,
                    pList_HydraBladeCoords[10].Center());

                pDashboard.ActivateMeter(1, 3, pAssetMap_LF.pFont_DashNum,
                    pList_HydraBladeCoords[13]);
                pDashboard.ActivateDashElement(1, 5, pAssetMap_LF.pTexture_DashTotalBet,
                    pList_HydraBladeCoords[12].Center());
            }
        }
        
        /// <summary>
        /// Initializes the coordinates for the celebration meters
        /// </summary>
        protected override void InitCelebrationCoords()
        {
            base.InitCelebrationCoords();

            CoordLoader cl                                              = pAssetMap_LF.pCoords;

            // Win meter rects used by InitCelebrations: 14 and 15 for the small win meter, 16 and
            // 17 for the big win meter, 22 and 23 for the small and big flashes, 24 and 25 for the
            // small and big glows.
            pList_HydraBladeCoords[14] = cl.GetRect("Win");
            pList_HydraBladeCoords[15] = cl.GetRect("DashWin_FontRect");
            pList_HydraBladeCoords[16] = cl.GetRect("BigWinMeter");
            pList_HydraBladeCoords[17] = cl.GetRect("WinMeter_FontRect");
            pList_HydraBladeCoords[23] = cl.GetRect("BigWinFlash");
            pList_HydraBladeCoords[25] = cl.GetRect("BigWinGlow");
            pList_HydraBladeCoords[24] = cl.GetRect("SmallWinGlow");
            pList_HydraBladeCoords[22] = cl.GetRect("SmallWinFlash");
        }
        
        /// <summary>
        /// Initializes the celebration stuff
        /// </summary>
        public override void InitCelebrations()
        {
            //set up the manager
            pSlotCelebrationManager = new LanternFestivalCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);

            ((LanternFestivalCelebrations)pSlotCelebrationManager).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
            ((LanternFestivalCelebrations)pSlotCelebrationManager).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);

            // The celebration manager above is built from m_bShowAsCash and
            // bCountupFreeSpinsInstantly, so InitPreAssetVariables must have set the latter first;
            // coin-spray and jewel particle systems are then registered under the numbers 3 and 4.
            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, 3);
            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, 4);

            ((LanternFestivalCelebrations)pSlotCelebrationManager).SetUsingWinMeter(CONFIG_UseInGameDashboard);

            ((LanternFestivalCelebrations)pSlotCelebrationManager).InitBigWinBeams(pAssetMap_Blade.pTexture_LightBeams, new PhantomPoint(.36953124f, .4652778f));

            ((LanternFestivalCelebrations)pSlotCelebrationManager).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);

            //set the win meter numbers
            if (HydraBladeSlotGame.CONFIG_UseInGameDashboard)
            {
                // With the in-game dashboard, both win fonts are the dashboard number font placed
                // in the same rect 15; the big-win meter gets its own font with rect 17 as its
                // count-up area, and the flash and glow setters take the small rect first and the
                // big one second.
                pSlotCelebrationManager.InitWinFonts(pAssetMap_LF.pFont_DashNum, pAssetMap_LF.pFont_DashNum, 
                    pList_HydraBladeCoords[15], pList_HydraBladeCoords[15]);

                ((LanternFestivalCelebrations)pSlotCelebrationManager).AddWinMeterBackgroundTexture(pAssetMap_LF.pTexture_DashWin, 
                    pList_HydraBladeCoords[14]);

                ((LanternFestivalCelebrations)pSlotCelebrationManager).SetBigWinFont(pAssetMap_LF.pFont_Meter, pList_HydraBladeCoords[17]);
                ((LanternFestivalCelebrations)pSlotCelebrationManager).SetWinMeterFlashPositions(pList_HydraBladeCoords[22],
                    pList_HydraBladeCoords[23]);
                ((LanternFestivalCelebrations)pSlotCelebrationManager).SetWinMeterGlowPositions(pList_HydraBladeCoords[24],
                    pList_HydraBladeCoords[25]);
                ((LanternFestivalCelebrations)pSlotCelebrationManager).InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pTexture_WinMeterGlow, pAssetMap_Blade.pTexture_WinMeterFlash);
                ((LanternFestivalCelebrations)pSlotCelebrationManager).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_LF.pTexture_DashBigWinMeter,
                    pList_HydraBladeCoords[16],
                    pList_HydraBladeCoords[17]);
            }

            //add the free spin samples
            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_LF.pSamples_FSLoop, null, null);
        }
        
        /// <summary>
        /// Initializes the paychart related stuff
        /// </summary>
        public override void InitPaycharts()
        {
            //set up the paychart object
            m_pPaychartObject = new HydraPaychart();
            // The payglass covers the reel-plate draw rect, and every help-screen texture becomes
            // one paychart page in array order, so the page count follows the asset array length.
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());

            for (int i = 0; i < pAssetMap_LF.pTexture_HelpScreens.Length; ++i)
            {
                m_pPaychartObject.AddPaychartPage(pAssetMap_LF.pTexture_HelpScreens[i]);
            }

            // Three navigation buttons with IDs 0, 1 and 2 are activated on rects 18, 19 and 20,
            // each centred on its rect and given a help sound from the base asset map.
            m_pPaychartObject.ActivateNavigationButton(0, pAssetMap_LF.pTextures_PreviousButton, pList_LanternFestivalCoords[18], pList_LanternFestivalCoords[18].Center(), assetMap_HydraBase.pSample_helpPrevious);
            m_pPaychartObject.ActivateNavigationButton(1, pAssetMap_LF.pTextures_ReturnButton, pList_LanternFestivalCoords[19], pList_LanternFestivalCoords[19].Center(), assetMap_HydraBase.pSample_helpReturnToGame);
            m_pPaychartObject.ActivateNavigationButton(2, pAssetMap_LF.pTextures_NextButton, pList_LanternFestivalCoords[20], pList_LanternFestivalCoords[20].Center(), assetMap_HydraBase.pSample_helpNext);

            // Opening the paychart plays the shared help sample.
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }
        
        /// <summary>
        /// Initializes the GUI for the cheat window
        /// </summary>
        protected override void InitCheatWindow()
        {
            // After the base cheat window is built, a free-spin cheat and six custom buttons are
            // added.
            base.InitCheatWindow();

            int[][][] nextFreeSpinReels =   new int[1][][];
            // The free-spin cheat data holds a single set whose five inner arrays each carry one
            // stop position, one per reel.
            nextFreeSpinReels[0] =          new int[][] { new int[]{69}, new int[]{100}, new int[]{36}, new int[]{251}, new int[]{72}};

            pCheatWindow.ActivateFreeSpinCheat(nextFreeSpinReels);

            // Add Custom Inspector test menus
            pCheatWindow.AddCustomCheat("Big Win", CheatBigWin, true);
            // Each custom button calls one of the private cheat methods at the end of the class;
            // the three progressive buttons also set a flag that AddPrePayBonusRoundsToQueue reads
            // on the next spin outside free spins.
            pCheatWindow.AddCustomCheat("20 Free spins", Cheat20Freespins, true);
            pCheatWindow.AddCustomCheat("50 Free spins", Cheat50Freespins, true);
            pCheatWindow.AddCustomCheat("White Progressive", CheatWhiteProgressive, true);
            pCheatWindow.AddCustomCheat("Yellow Progressive", CheatYellowProgressive, true);
            pCheatWindow.AddCustomCheat("Orange Progressive", CheatOrangeProgressive, true);
        }
        
        /// <summary>
        /// Initializes the textures that the slot game uses
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // The base and free-spin reel-plate textures are assigned after the base textures are
            // set up; the free-spin transitions later cross-fade spriteReelPlate and
            // spriteFreeSpinReelPlate.
            reelPlateDrawable = pAssetMap_LF.pTexture_Backgound;
            freeSpinReelPlateDrawable = pAssetMap_LF.pTexture_BackgoundFS;
        }
        
        /// <summary>
        /// Initializes the sprites the slot game uses
        /// </summary>
        public override void InitPhantomSprites()
        {
            // Each sprite is created from a texture and centred on a rect loaded in InitCoords, so
            // coordinate setup must run first. Sprites that belong only to free spins or overlays
            // start at fade level 0 and are brought in by the transition and bonus states.
            base.InitPhantomSprites();

            pSprite_ReelFrame = new PhantomSprite();
            pSprite_ReelFrame.CreateFromPhantomTexture(pAssetMap_LF.pTexture_BaseReelFrame);
            pSprite_ReelFrame.SetMidPosition(pList_HydraBladeCoords[0].Center());

            pSprite_FSReelFrame = new PhantomSprite();
            pSprite_FSReelFrame.CreateFromPhantomTexture(pAssetMap_LF.pTexture_FSReelFrame);
            pSprite_FSReelFrame.SetMidPosition(pList_LanternFestivalCoords[13].Center());
            // The free-spin reel frame starts hidden; InitFSClickToContinue places it below the
            // draw area, fades it up and moves it into rect 13.
            pSprite_FSReelFrame.SetFadeLevel(0);

            pSprite_WinstackFrame = new PhantomSprite();
            pSprite_WinstackFrame.CreateFromPhantomTexture(pAssetMap_LF.pTexture_WinStackFrame);
            pSprite_WinstackFrame.SetMidPosition(pList_HydraBladeCoords[2].Center());

            pSprite_Logo = new PhantomSprite();
            pSprite_Logo.CreateFromPhantomTexture(pAssetMap_LF.pTexture_Logo);
            pSprite_Logo.SetMidPosition(pList_LanternFestivalCoords[46].Center());

            // The credit meter and total-bet backgrounds are created as plain sprites with no
            // texture.
            pSprite_CreditMeterBackground                   = new PhantomSprite();            

            pSprite_TotalBetBackground                      = new PhantomSprite();
            
            pSprite_LeftPanel = new PhantomSprite();
            pSprite_LeftPanel.CreateFromPhantomTexture(pAssetMap_LF.pTexture_LinePanel_Left);
            pSprite_LeftPanel.SetMidPosition(pList_HydraBladeCoords[3].Center());
            
            pSprite_RightPanel = new PhantomSprite();
            pSprite_RightPanel.CreateFromPhantomTexture(pAssetMap_LF.pTexture_LinePanel_Right);
            pSprite_RightPanel.SetMidPosition(pList_HydraBladeCoords[4].Center());

            pSprite_FSLeftPanel = new PhantomSprite();
            pSprite_FSLeftPanel.CreateFromPhantomTexture(pAssetMap_LF.pTexture_FSLinePanel_Left);
            pSprite_FSLeftPanel.SetMidPosition(pList_LanternFestivalCoords[11].Center());
            pSprite_FSLeftPanel.SetFadeLevel(0);
            
            pSprite_FSRightPanel = new PhantomSprite();
            pSprite_FSRightPanel.CreateFromPhantomTexture(pAssetMap_LF.pTexture_FSLinePanel_Right);
            pSprite_FSRightPanel.SetMidPosition(pList_LanternFestivalCoords[12].Center());
            pSprite_FSRightPanel.SetFadeLevel(0);
            
            pSprite_FreeSpinsAwarded = new PhantomSprite();
            pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_LF.pTexture_WinStackFreeSpinsAwarded);
            pSprite_FreeSpinsAwarded.SetMidPosition(pList_LanternFestivalCoords[36].Center());
            pSprite_FreeSpinsAwarded.SetFadeLevel(0);
           
            pSprite_TouchToStart = new PhantomSprite();            
            pSprite_TouchToStart.CreateFromPhantomTexture(pAssetMap_LF.pTexture_TouchAnyButtonToStart);
            pSprite_TouchToStart.SetMidPosition(pList_LanternFestivalCoords[35].Center());
            pSprite_TouchToStart.SetFadeLevel(0);

            // Text sprites start empty: this one is filled by CountupFreeSpinsWon, while the
            // transition and retrigger texts get iNumFreeSpinsAwarded when their overlays are
            // queued.
            pSprite_FSAwardedText = new PhantomSprite(string.Empty, pAssetMap_LF.pFont_FSAwarded);
            pSprite_FSAwardedText.SetMidPosition(pList_LanternFestivalCoords[38].Center());
            pSprite_FSAwardedText.SetScale(1);

            pSprite_BonusTriggerText = new PhantomSprite();            
            pSprite_BonusTriggerText.CreateFromPhantomTexture(pAssetMap_LF.pTexture_WinStackBonusAwarded);
            pSprite_BonusTriggerText.SetMidPosition(pList_LanternFestivalCoords[37].Center());
            pSprite_BonusTriggerText.SetFadeLevel(0);

            pSprite_Transition = new PhantomSprite();            
            pSprite_Transition.CreateFromPhantomTexture(pAssetMap_LF.pTexture_Transition);
            pSprite_Transition.SetMidPosition(pList_LanternFestivalCoords[100].Center());
            pSprite_Transition.SetFadeLevel(0);

            pSprite_TransitionFont = new PhantomSprite(string.Empty, pAssetMap_LF.pFont_Transition);
            pSprite_TransitionFont.SetMidPosition(pList_LanternFestivalCoords[101].Center());
            pSprite_TransitionFont.SetFadeLevel(0);

            pSprite_RetriggerFrame = new PhantomSprite();
            pSprite_RetriggerFrame.CreateFromPhantomTexture(pAssetMap_LF.pTexture_AdditionalFSAwarded);
            pSprite_RetriggerFrame.SetMidPosition(pList_LanternFestivalCoords[48].Center());
            pSprite_RetriggerFrame.SetFadeLevel(0);

            pSprite_RetriggerText = new PhantomSprite(string.Empty, pAssetMap_LF.pFont_AFSBonus);
            pSprite_RetriggerText.SetMidPosition(pList_LanternFestivalCoords[49].Center());
            pSprite_RetriggerText.SetFadeLevel(0);

            // The bonus guarantee overlay is centred on Blade rect slot 30; it appears only at the
            // end of free spins when the bonus guarantee is in use.
            PhantomRect minMiddleReelRect = pList_HydraBladeCoords[30];

            pSprite_BonusGuarantee = new PhantomSprite();
            pSprite_BonusGuarantee.CreateFromPhantomTexture(pAssetMap_Blade.pTexture_BonusGuarantee);
            pSprite_BonusGuarantee.SetMidPosition(minMiddleReelRect.Center());
            pSprite_BonusGuarantee.SetFadeLevel(0);

            // An invisible marker whose only use is its y value: UpdateSprites copies that y into
            // the clip rects of every free reel each frame, so moving this sprite moves the top of
            // the free reels' visible area. It starts at the origin.
            pSprite_FreeReelsClipRectYCoord = new PhantomSprite();
            pSprite_FreeReelsClipRectYCoord.SetMidPosition(new PhantomPoint(0, 0));

            pSprite_White = new PhantomSprite();
            pSprite_White.CreateFromAnimatingTileMap(pAssetMap_LF.ae_WhiteJackpot);
            // The three jackpot celebration sprites are animated tile maps centred at (0.5, 0.5),
            // hidden until their progressive bonus starts and hidden again on every spin reset.
            pSprite_White.SetMidPosition(new PhantomPoint(.5f, .5f));
            pSprite_White.SetFadeLevel(0);

            pSprite_WhiteJackpotPrize = new PhantomSprite(string.Empty, pAssetMap_LF.pFont_White);
            // Prize text sprites get no fade level here; their text is rebuilt every frame in
            // UpdateSprites from the current total bet.
            pSprite_WhiteJackpotPrize.SetMidPosition(pList_LanternFestivalCoords[77].Center());

            pSprite_Yellow = new PhantomSprite();
            pSprite_Yellow.CreateFromAnimatingTileMap(pAssetMap_LF.ae_YellowJackpot);
            pSprite_Yellow.SetFadeLevel(0);
            pSprite_Yellow.SetMidPosition(new PhantomPoint(.5f,.5f));

            pSprite_YellowJackpotPrize = new PhantomSprite(string.Empty, pAssetMap_LF.pFont_Yellow);
            pSprite_YellowJackpotPrize.SetMidPosition(pList_LanternFestivalCoords[76].Center());

            pSprite_Orange = new PhantomSprite();
            pSprite_Orange.CreateFromAnimatingTileMap(pAssetMap_LF.ae_OrangeJackpot);
            pSprite_Orange.SetFadeLevel(0);
            pSprite_Orange.SetMidPosition(new PhantomPoint(.5f, .5f));

            pSprite_OrangeJackpotPrize = new PhantomSprite(string.Empty, pAssetMap_LF.pFont_Orange);
            pSprite_OrangeJackpotPrize.SetMidPosition(pList_LanternFestivalCoords[78].Center());

            pSprite_WhiteJackpotAnim = new PhantomSprite();
            // All three grand-award sprites use the same animation asset and differ only in
            // position (73 white, 75 yellow, 71 orange).
            pSprite_WhiteJackpotAnim.CreateFromAnimatingTileMap(pAssetMap_LF.pAnims_GrandAward);
            pSprite_WhiteJackpotAnim.SetMidPosition(pList_LanternFestivalCoords[73].Center());
            pSprite_WhiteJackpotAnim.SetFadeLevel(0);

            pSprite_YellowJackpotAnim = new PhantomSprite();
            pSprite_YellowJackpotAnim.CreateFromAnimatingTileMap(pAssetMap_LF.pAnims_GrandAward);
            pSprite_YellowJackpotAnim.SetMidPosition(pList_LanternFestivalCoords[75].Center());
            pSprite_YellowJackpotAnim.SetFadeLevel(0);

            pSprite_OrangeJackpotAnim = new PhantomSprite();
            pSprite_OrangeJackpotAnim.CreateFromAnimatingTileMap(pAssetMap_LF.pAnims_GrandAward);
            pSprite_OrangeJackpotAnim.SetMidPosition(pList_LanternFestivalCoords[71].Center());
            pSprite_OrangeJackpotAnim.SetFadeLevel(0);

            pSprite_FrameTop = new PhantomSprite();
            pSprite_FrameTop.CreateFromPhantomTexture(pAssetMap_LF.pTexture_FrameTop);
            pSprite_FrameTop.SetMidPosition(pList_LanternFestivalCoords[60].Center());

            pSprite_WhiteBoarderLeft = new PhantomSprite();
            // Each colour's left and right borders share one texture; the right-hand pieces use
            // the lower index of each rect pair.
            pSprite_WhiteBoarderLeft.CreateFromPhantomTexture(pAssetMap_LF.pTexture_WhiteBoarder);
            pSprite_WhiteBoarderLeft.SetMidPosition(pList_LanternFestivalCoords[64].Center());

            pSprite_WhiteBoarderRight = new PhantomSprite();
            pSprite_WhiteBoarderRight.CreateFromPhantomTexture(pAssetMap_LF.pTexture_WhiteBoarder);
            pSprite_WhiteBoarderRight.SetMidPosition(pList_LanternFestivalCoords[63].Center());

            pSprite_YellowBoarderLeft = new PhantomSprite();
            pSprite_YellowBoarderLeft.CreateFromPhantomTexture(pAssetMap_LF.pTexture_YellowBoarder);
            pSprite_YellowBoarderLeft.SetMidPosition(pList_LanternFestivalCoords[62].Center());

            pSprite_YellowBoarderRight = new PhantomSprite();
            pSprite_YellowBoarderRight.CreateFromPhantomTexture(pAssetMap_LF.pTexture_YellowBoarder);
            pSprite_YellowBoarderRight.SetMidPosition(pList_LanternFestivalCoords[61].Center());

            pSprite_OrangeBoarderLeft = new PhantomSprite();
            pSprite_OrangeBoarderLeft.CreateFromPhantomTexture(pAssetMap_LF.pTexture_OrangeBoarder);
            pSprite_OrangeBoarderLeft.SetMidPosition(pList_LanternFestivalCoords[66].Center());
            
            pSprite_OrangeBoarderRight = new PhantomSprite();
            pSprite_OrangeBoarderRight.CreateFromPhantomTexture(pAssetMap_LF.pTexture_OrangeBoarder);
            pSprite_OrangeBoarderRight.SetMidPosition(pList_LanternFestivalCoords[65].Center());
        }

       
        /// <summary>
        /// Initializes the math model
        /// </summary>
        public override void InitMathModel()
        {
            // After the base math setup, the game's own math class replaces mathModel, receives
            // its math data and initializes its variables; InitSymbolLists reads symbol pays from
            // it and InitReelSets casts it to LanternFestivalMathClass for reel probabilities, so
            // this has to run before both.
            base.InitMathModel();

            mathModel = new LanternFestivalMathClass();
            mathModel.SetMathLoader(pAssetMap_LF.pMaths);
            mathModel.InitMathVars();            
        }

        
        /// <summary>
        /// Initializes the symbol lists
        /// </summary>
        protected override void InitSymbolLists()
        {
            int index;            

            // Base symbols and free-spin symbols take their width and height from two separate
            // named coordinate rects.
            float regularSymbolWidth                                    = pAssetMap_LF.pCoords.GetRect("Symbol_170X112").w;
            float regularSymbolHeight                                   = pAssetMap_LF.pCoords.GetRect("Symbol_170X112").h;

            float freeSpinSymbolWidth                                   = pAssetMap_LF.pCoords.GetRect("FSSymbol_170x56").w;
            float freeSpinSymbolHeight                                  = pAssetMap_LF.pCoords.GetRect("FSSymbol_170x56").h;

            // Symbols keep their global index: main symbols 0–20 fill pSymbols_Main, free-spin
            // symbols 21–43 fill slots 21–43 of the 44-slot pSymbols_Free, and slots 1–20 of that
            // array stay null. Each symbol takes its pays from the math model and its rank from
            // iSymbolRank, so InitSymbolRanks must have run first.
            pSymbols_Main = new HydraSymbol[21];
            pSymbols_Free = new HydraSymbol[44];
            HydraSymbol freeSymbol                                      = null;
            for (index = 0; (int)index < 21; ++index)
            {
                freeSymbol                                              = new HydraSymbol((int)index, pAssetMap_LF.pAnims_BaseSymbols[index], regularSymbolWidth, regularSymbolHeight);
                freeSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(index));
                freeSymbol.SetSymbolRank(iSymbolRank[index]);
                pSymbols_Main[index]                                    = freeSymbol;
            }

            for (index = 21; index < 44; ++index)
            {
                freeSymbol                                              = new HydraSymbol(index, pAssetMap_LF.pAnims_FreeSymbols[index], freeSpinSymbolWidth, freeSpinSymbolHeight);
                freeSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(index));
                freeSymbol.SetSymbolRank(iSymbolRank[index]);
                pSymbols_Free[index]                                    = freeSymbol;
            }

            // After the second loop freeSymbol holds the last free-spin symbol (index 43), and
            // that same object is stored in slot 0.
            pSymbols_Free[0] = freeSymbol;

            // Base game wild and bonus behavior.
            pSymbols_Main[0].SetWildBehavior(true, true);
            // Symbols 0 and 1 are wilds that list each other as tall pieces, so the two halves of
            // the tall wild count as one symbol; the scatter/bonus pair 19 and 20 are linked the
            // same way, which GetNumberOfBonusSymbolsOnReel relies on to count a stacked bonus
            // only once.
            pSymbols_Main[0].AddTallSymbolPiece(1);
            pSymbols_Main[1].SetWildBehavior(true, true);
            pSymbols_Main[1].AddTallSymbolPiece(0);
            pSymbols_Main[19].SetIsScatterSymbol(true);
            pSymbols_Main[19].AddTallSymbolPiece(20);
            pSymbols_Main[19].SetIsBonusSymbol(true);
            pSymbols_Main[20].SetIsScatterSymbol(true);
            pSymbols_Main[20].AddTallSymbolPiece(19);
            pSymbols_Main[20].SetIsBonusSymbol(true);

            // Set base game tall symbol behavior.
            pSymbols_Main[2].AddTallSymbolPiece(3);
            pSymbols_Main[2].AddTallSymbolPiece(4);
            pSymbols_Main[2].AddTallSymbolPiece(5);
            pSymbols_Main[2].AddTallSymbolPiece(6);
            pSymbols_Main[2].AddTallSymbolPiece(7);
            pSymbols_Main[2].AddTallSymbolPiece(8);
            pSymbols_Main[2].AddTallSymbolPiece(9);
            
            // Symbols 2 to 9 form one group in which each member lists the other seven as tall
            // pieces, so any member stacked on another member is treated as part of the same tall
            // symbol; adding a member means adding it to all eight lists.
            pSymbols_Main[3].AddTallSymbolPiece(2);
            pSymbols_Main[3].AddTallSymbolPiece(4);
            pSymbols_Main[3].AddTallSymbolPiece(5);
            pSymbols_Main[3].AddTallSymbolPiece(6);
            pSymbols_Main[3].AddTallSymbolPiece(7);
            pSymbols_Main[3].AddTallSymbolPiece(8);
            pSymbols_Main[3].AddTallSymbolPiece(9);

            pSymbols_Main[4].AddTallSymbolPiece(2);
            pSymbols_Main[4].AddTallSymbolPiece(3);
            pSymbols_Main[4].AddTallSymbolPiece(5);
            pSymbols_Main[4].AddTallSymbolPiece(6);
            pSymbols_Main[4].AddTallSymbolPiece(7);
            pSymbols_Main[4].AddTallSymbolPiece(8);
            pSymbols_Main[4].AddTallSymbolPiece(9);

            pSymbols_Main[5].AddTallSymbolPiece(2);
            pSymbols_Main[5].AddTallSymbolPiece(3);
            pSymbols_Main[5].AddTallSymbolPiece(4);
            pSymbols_Main[5].AddTallSymbolPiece(6);
            pSymbols_Main[5].AddTallSymbolPiece(7);
            pSymbols_Main[5].AddTallSymbolPiece(8);
            pSymbols_Main[5].AddTallSymbolPiece(9);

            pSymbols_Main[6].AddTallSymbolPiece(2);
            pSymbols_Main[6].AddTallSymbolPiece(3);
            pSymbols_Main[6].AddTallSymbolPiece(4);
            pSymbols_Main[6].AddTallSymbolPiece(5);
            pSymbols_Main[6].AddTallSymbolPiece(7);
            pSymbols_Main[6].AddTallSymbolPiece(8);
            pSymbols_Main[6].AddTallSymbolPiece(9);

            pSymbols_Main[7].AddTallSymbolPiece(2);
            pSymbols_Main[7].AddTallSymbolPiece(3);
            pSymbols_Main[7].AddTallSymbolPiece(4);
            pSymbols_Main[7].AddTallSymbolPiece(5);
            pSymbols_Main[7].AddTallSymbolPiece(6);
            pSymbols_Main[7].AddTallSymbolPiece(8);
            pSymbols_Main[7].AddTallSymbolPiece(9);

            pSymbols_Main[8].AddTallSymbolPiece(2);
            pSymbols_Main[8].AddTallSymbolPiece(3);
            pSymbols_Main[8].AddTallSymbolPiece(4);
            pSymbols_Main[8].AddTallSymbolPiece(5);
            pSymbols_Main[8].AddTallSymbolPiece(6);
            pSymbols_Main[8].AddTallSymbolPiece(7);
            pSymbols_Main[8].AddTallSymbolPiece(9);

            pSymbols_Main[9].AddTallSymbolPiece(2);
            pSymbols_Main[9].AddTallSymbolPiece(3);
            pSymbols_Main[9].AddTallSymbolPiece(4);
            pSymbols_Main[9].AddTallSymbolPiece(5);
            pSymbols_Main[9].AddTallSymbolPiece(6);
            pSymbols_Main[9].AddTallSymbolPiece(7);
            pSymbols_Main[9].AddTallSymbolPiece(8);
            
            // Freespin wild and bonus behavior
            pSymbols_Free[21].SetWildBehavior(true, true);
            // The free-spin set repeats the base pattern with its own indexes: 21 and 22 are the
            // tall wild pair, 42 and 43 the tall scatter/bonus pair.
            pSymbols_Free[21].AddTallSymbolPiece(22);
            pSymbols_Free[22].SetWildBehavior(true, true);
            pSymbols_Free[22].AddTallSymbolPiece(21);
            pSymbols_Free[42].SetIsScatterSymbol(true);
            pSymbols_Free[42].AddTallSymbolPiece(43);
            pSymbols_Free[42].SetIsBonusSymbol(true);
            pSymbols_Free[43].SetIsScatterSymbol(true);
            pSymbols_Free[43].AddTallSymbolPiece(42);
            pSymbols_Free[43].SetIsBonusSymbol(true);

            // Free spin tall symbol behavior.
            pSymbols_Free[23].AddTallSymbolPiece(24);
            // Free-spin symbols 23 to 30 form the same kind of eight-member tall group as base
            // symbols 2 to 9.
            pSymbols_Free[23].AddTallSymbolPiece(25);
            pSymbols_Free[23].AddTallSymbolPiece(26);
            pSymbols_Free[23].AddTallSymbolPiece(27);
            pSymbols_Free[23].AddTallSymbolPiece(28);
            pSymbols_Free[23].AddTallSymbolPiece(29);
            pSymbols_Free[23].AddTallSymbolPiece(30);
            
            pSymbols_Free[24].AddTallSymbolPiece(23);
            pSymbols_Free[24].AddTallSymbolPiece(25);
            pSymbols_Free[24].AddTallSymbolPiece(26);
            pSymbols_Free[24].AddTallSymbolPiece(27);
            pSymbols_Free[24].AddTallSymbolPiece(28);
            pSymbols_Free[24].AddTallSymbolPiece(29);
            pSymbols_Free[24].AddTallSymbolPiece(30);

            pSymbols_Free[25].AddTallSymbolPiece(23);
            pSymbols_Free[25].AddTallSymbolPiece(24);
            pSymbols_Free[25].AddTallSymbolPiece(26);
            pSymbols_Free[25].AddTallSymbolPiece(27);
            pSymbols_Free[25].AddTallSymbolPiece(28);
            pSymbols_Free[25].AddTallSymbolPiece(29);
            pSymbols_Free[25].AddTallSymbolPiece(30);

            pSymbols_Free[26].AddTallSymbolPiece(23);
            pSymbols_Free[26].AddTallSymbolPiece(24);
            pSymbols_Free[26].AddTallSymbolPiece(25);
            pSymbols_Free[26].AddTallSymbolPiece(27);
            pSymbols_Free[26].AddTallSymbolPiece(28);
            pSymbols_Free[26].AddTallSymbolPiece(29);
            pSymbols_Free[26].AddTallSymbolPiece(30);

            pSymbols_Free[27].AddTallSymbolPiece(23);
            pSymbols_Free[27].AddTallSymbolPiece(24);
            pSymbols_Free[27].AddTallSymbolPiece(25);
            pSymbols_Free[27].AddTallSymbolPiece(26);
            pSymbols_Free[27].AddTallSymbolPiece(28);
            pSymbols_Free[27].AddTallSymbolPiece(29);
            pSymbols_Free[27].AddTallSymbolPiece(30);

            pSymbols_Free[28].AddTallSymbolPiece(23);
            pSymbols_Free[28].AddTallSymbolPiece(24);
            pSymbols_Free[28].AddTallSymbolPiece(25);
            pSymbols_Free[28].AddTallSymbolPiece(26);
            pSymbols_Free[28].AddTallSymbolPiece(27);
            pSymbols_Free[28].AddTallSymbolPiece(29);
            pSymbols_Free[28].AddTallSymbolPiece(30);

            pSymbols_Free[29].AddTallSymbolPiece(23);
            pSymbols_Free[29].AddTallSymbolPiece(24);
            pSymbols_Free[29].AddTallSymbolPiece(25);
            pSymbols_Free[29].AddTallSymbolPiece(26);
            pSymbols_Free[29].AddTallSymbolPiece(27);
            pSymbols_Free[29].AddTallSymbolPiece(28);
            pSymbols_Free[29].AddTallSymbolPiece(30);

            pSymbols_Free[30].AddTallSymbolPiece(23);
            pSymbols_Free[30].AddTallSymbolPiece(24);
            pSymbols_Free[30].AddTallSymbolPiece(25);
            pSymbols_Free[30].AddTallSymbolPiece(26);
            pSymbols_Free[30].AddTallSymbolPiece(27);
            pSymbols_Free[30].AddTallSymbolPiece(28);
            pSymbols_Free[30].AddTallSymbolPiece(29);
        }
        
        /// <summary>
        /// Initializes the symbol's ranks
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            // Base tall group 2–9 shares rank 0 and symbols 10–16 take ranks 1–7 in order; any
            // index not assigned here keeps the value the base class set.
            iSymbolRank[2] = 0;
            iSymbolRank[3] = 0;
            iSymbolRank[4] = 0;
            iSymbolRank[5] = 0;
            iSymbolRank[6] = 0;
            iSymbolRank[7] = 0;
            iSymbolRank[8] = 0;
            iSymbolRank[9] = 0;
            iSymbolRank[10] = 1;
            iSymbolRank[11] = 2;
            iSymbolRank[12] = 3;
            iSymbolRank[13] = 4;
            iSymbolRank[14] = 5;
            iSymbolRank[15] = 6;
            iSymbolRank[16] = 7;

            // In the free set, tall group 23–30 shares rank 0, pairs 31/32 and 33/34 share ranks 1
            // and 2, and 35–39 take ranks 3–7.
            iSymbolRank[23] = 0;
            iSymbolRank[24] = 0;
            iSymbolRank[25] = 0;
            iSymbolRank[26] = 0;
            iSymbolRank[27] = 0;
            iSymbolRank[28] = 0;
            iSymbolRank[29] = 0;
            iSymbolRank[30] = 0;
            iSymbolRank[31] = 1;
            iSymbolRank[32] = 1;
            iSymbolRank[33] = 2;
            iSymbolRank[34] = 2;
            iSymbolRank[35] = 3;
            iSymbolRank[36] = 4;
            iSymbolRank[37] = 5;
            iSymbolRank[38] = 6;
            iSymbolRank[39] = 7;
        }
        
        /// <summary>
        /// Initializes the reel sets
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Reel probabilities are looked up per reel set from the game's math class; the
            // payline shapes and colours come from the two configurations built in
            // InitPreAssetVariables.
            int[][] reelProbsForSet0 = (mathModel as LanternFestivalMathClass).GetReelProbsForSet(LanternFesitvalSlotGameEnums.REELSET_MAIN);
            int[][] reelProbsForSet1 = (mathModel as LanternFestivalMathClass).GetReelProbsForSet(LanternFesitvalSlotGameEnums.REELSET_FREE);

            // InitReelSet appends to pListReelSets, so the main set lands at list index 0 and the
            // free set at 1; RenderSymbolsLayer and RenderPaylineOverlayLayer address them by
            // those literal numbers, so this call order matters.
            InitReelSet(LanternFesitvalSlotGameEnums.REELSET_MAIN, m_iBetPerLine, pSymbols_Main, pBasePaylineConfig.GetPaylineShapes(), pBasePaylineConfig.GetPaylineColors(), reelProbsForSet0);
            InitReelSet(LanternFesitvalSlotGameEnums.REELSET_FREE, m_iBetPerLine, pSymbols_Free, pFreePaylineConfig.GetPaylineShapes(), pFreePaylineConfig.GetPaylineColors(), reelProbsForSet1);

            //reel set 0 is the only one that should not be disabled by default
            pListReelSets[LanternFesitvalSlotGameEnums.REELSET_MAIN].SetIsActive(true);
            // InitReelSet leaves every set inactive and invisible; only the main set is turned on
            // here, and the free set stays off until the free-spin entry makes it visible and
            // CalibrateFreeSpins activates it.
            pListReelSets[LanternFesitvalSlotGameEnums.REELSET_MAIN].SetIsVisible(true);
        }
        
        /// <summary>
        /// Initializes the given reel set
        /// </summary>
        /// <param name="reelSetID"></param>
        /// <param name="betPerLine"></param>
        /// <param name="symbols"></param>
        /// <param name="paylines"></param>
        /// <param name="reelProbs"></param>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {   
            //initialize the basic stuff. Look at HydraBase for the basic set of reels we have
            LanternFestivalReelSet reelSet                    = new LanternFestivalReelSet();

            // Each reel landing calls back into HandleReelLandedEvent, which stops the next reel
            // and plays the landing sound, and every payout asks GetMultiplierForPayout for its
            // multiplier.
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);

            reelSet.SetReelSetID(reelSetID);
            reelSet.SetBetPerLine(m_iBetPerLine);
            // Set 0 bets the configured 40 lines; any other ID bets 80, matching the free-spin
            // payline configuration.
            if (reelSetID == 0) 
            { 
                reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            }
            else
            {
                reelSet.SetPaylinesBetCount(80);
            }
            // Main reels show 4 rows on rect 50 + i and shrink toward the centre of Blade slot 1;
            // free reels show 8 rows on that rect moved down by its own height and shrink toward
            // the centre of Blade slot 0. Example: a reel rect at y 0.20 with h 0.50 places the
            // free reel at y 0.70.
            for (int i = 0; i < LanternFesitvalSlotGameEnums.REELS_COUNT; ++i)
            {
                HydraSlotReel reel;
                if (reelSetID == LanternFesitvalSlotGameEnums.REELSET_MAIN)
                {
                    reel = new LanternFestivalReel(i, symbols, reelProbs[i], 4, pList_LanternFestivalCoords[50 + i]);
                    reel.SetMinimumScalePosition(pList_HydraBladeCoords[1].Center());
                }
                else
                {
                    PhantomRect reelRect = pList_LanternFestivalCoords[50 + i];
                    reelRect.y += reelRect.h;
                    reel = new LanternFestivalReel(i, symbols, reelProbs[i], 8, reelRect);
                    reel.SetMinimumScalePosition(pList_HydraBladeCoords[0].Center());
                }

                reelSet.Add(reel);
            }

            // Only the main set gets a winstack; for each reel it collects the reel rect at 28 + i
            // and the winning-symbol rect at 23 + i.
            if (reelSetID == LanternFesitvalSlotGameEnums.REELSET_MAIN)
            {
                PhantomArrayList<PhantomRect>   winstackRects = new PhantomArrayList<PhantomRect>();
                PhantomArrayList<PhantomRect>   winningSymbolRects = new PhantomArrayList<PhantomRect>();
                for (int i = 0; i < reelSet.GetNumberOfReels(); ++i)
                {
                    winstackRects.Add(pList_LanternFestivalCoords[28 + i]);

                    PhantomRect winningSymbolDrawRect                   = pList_LanternFestivalCoords[23 + i];

                    winningSymbolRects.Add(winningSymbolDrawRect);
                }

                // A fixed base symbol size is shared by the winstack grid, which receives a clone,
                // and the winning-symbol area, which receives the same rect object twice.
                PhantomRect baseWinstackSymbolSize                      = new PhantomRect(0.2953125f, 0.15138888f, 0.0140625f, 0.017361112f);

                // The winstack is built from the mini reel frame texture and Blade rect 5, with
                // 0.9 as its last argument.
                pWinstack                                               = new LanternFestivalWinstack(pAssetMap_LF.pTexture_MiniReelFrame, 
                                                                                pList_HydraBladeCoords[5], 0.9f);

                pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, baseWinstackSymbolSize.Clone(), winstackRects, 4, pAssetMap_LF.pTilemap_MiniReelText, 1f, 
                    pList_HydraBladeCoords[27], 0, 1, 2);

                pWinstack.InitWinningSymbolArea(winningSymbolRects, 1, baseWinstackSymbolSize, baseWinstackSymbolSize);
                pWinstack.InitPaysArea(pAssetMap_LF.pFont_Pays, pList_HydraBladeCoords[20], 0.75f, pAssetMap_LF.pTexture_WinStackPays, pList_HydraBladeCoords[19]);
                pWinstack.InitLineText(pAssetMap_LF.pFont_Pays, pList_LanternFestivalCoords[40], 0.45f);

                // Each of the 21 main symbols gets a clone of its mini-symbol animation, keyed by
                // its symbol index.
                for (int i = 0; i < 21; i++)
                {
                    pWinstack.SetWinstackAnimatingTilemapForSymbol(i, pAssetMap_LF.pAnims_MiniSymbols[i].Clone(), i);
                }

                //Note: This is for the winstack and jackpot
                PhantomPoint[] jackpotPositions = new PhantomPoint[3];
                // Jackpot positions are ordered white, yellow, orange, from rects 43, 42 and 41,
                // the same colour order as the jackpot payline indexes -1, -2 and -3.
                jackpotPositions[0] = pList_LanternFestivalCoords[43].Center();
                jackpotPositions[1] = pList_LanternFestivalCoords[42].Center();
                jackpotPositions[2] = pList_LanternFestivalCoords[41].Center();

                (pWinstack as LanternFestivalWinstack).InitJackpotTextures(pAssetMap_LF.pTextures_JackpotWinstack, jackpotPositions);
                (pWinstack as LanternFestivalWinstack).SetIsJackpotIncluded(jackpotWon);                
            }

            if (reelSetID == LanternFesitvalSlotGameEnums.REELSET_MAIN)
            {
                // The main set's renderer is tied to the winstack and uses base-symbol shadow and
                // outline textures; the free set's renderer gets no winstack and uses the
                // free-symbol textures. Both are built with 0.4 times the payline cycle rate,
                // which the next lines override with GetPaylineCycleInterval.
                reelSet.AttachPaylineRenderer(new LanternFestivalScalingPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(), m_fPaylineCycleRate * .4f, 
                    pPoint_ReelframeMinCenter, pAssetMap_LF.pTexture_BaseSymbolShadow, pAssetMap_LF.pTexture_BaseSymbolOutline,
                    pAssetMap_LF.pTexture_BaseSymbolShadow, new PhantomPoint(.0048828125f, .008680556f)));
            }
            else
            {
                reelSet.AttachPaylineRenderer(new LanternFestivalScalingPaylineRenderer(GetGlobalReelframeScale, null, GetWinningSymbolMaxScale(),
                        m_fPaylineCycleRate * .4f, pPoint_ReelframeMinCenter, pAssetMap_LF.pTexture_FreeSymbolShadow, pAssetMap_LF.pTexture_FreeSymbolOutline,
                        pAssetMap_LF.pTexture_FreeSymbolShadow, new PhantomPoint(.0048828125f, .008680556f)));
            }
            (reelSet.GetPaylineRenderer() as LanternFestivalScalingPaylineRenderer).SetShouldAllClonedSymbolsAnimate(true);
            (reelSet.GetPaylineRenderer() as LanternFestivalScalingPaylineRenderer).SetPaylineCycleRate(GetPaylineCycleInterval());

            // Every set starts inactive and invisible; InitReelSets, the free-spin entry,
            // CalibrateFreeSpins and the free-spin exit switch these flags later.
            reelSet.SetIsActive(false);
            reelSet.SetIsVisible(false);
            // Line information is broadcast for every winning line.
            reelSet.SetDoBroadcastLineInfo(true);
            
            // Init runs only after all reels and the renderer are attached, and the set is
            // appended afterwards, so its list position follows the order of InitReelSet calls.
            reelSet.Init();
            pListReelSets.Add(reelSet);
        }
        
     
        /// <summary>
        /// Draws the stuff that gets drawn at the pre-symbol layer
        /// </summary>
        public override void RenderPreSymbolLayer()
        {
            // Drawing goes back to front: winstack frame and winstack, logo, base and free-spin
            // side panels (told apart by their fade levels), free-spin award overlays, the top
            // frame, then each jackpot's animation, borders and prize text.
            base.RenderPreSymbolLayer();

            pSprite_WinstackFrame.Draw();
            pWinstack.Draw();
            pSprite_Logo.Draw();
            pSprite_LeftPanel.Draw();
            pSprite_FSLeftPanel.Draw();
            pSprite_RightPanel.Draw();
            pSprite_FSRightPanel.Draw();
            pSprite_FreeSpinsAwarded.Draw();
            pSprite_TouchToStart.Draw();
            pSprite_FSAwardedText.Draw();
            pSprite_BonusTriggerText.Draw();

            pSprite_FrameTop.Draw();

            pSprite_WhiteJackpotAnim.Draw();
            pSprite_WhiteBoarderLeft.Draw();
            pSprite_WhiteBoarderRight.Draw();
            pSprite_WhiteJackpotPrize.Draw();
            pSprite_YellowJackpotAnim.Draw();
            pSprite_YellowBoarderLeft.Draw();
            pSprite_YellowBoarderRight.Draw();
            pSprite_YellowJackpotPrize.Draw();
            pSprite_OrangeJackpotAnim.Draw();
            pSprite_OrangeBoarderLeft.Draw();
            pSprite_OrangeBoarderRight.Draw();
            pSprite_OrangeJackpotPrize.Draw();

            // Outside free spins the base class draws the global scaling frame; during free spins
            // the free-spin frame returned by GetGlobalReelframeScalingSprite is drawn directly.
            if(!m_bDoingFreeSpins)
                DrawGlobalReelframeScalingSprite();
            else
            {
                GetGlobalReelframeScalingSprite().Draw();
            }

        }

        /// <summary>
        /// Updates the sprites
        /// </summary>
        protected override void UpdateSprites()
        {
            base.UpdateSprites();

            pSprite_Timer.Update();
            
            pSprite_TransTimer.Update();

            // Only the non-global reel frame is updated in this list.
            GetNonGlobalScalingReelframeSprite().Update();

            spriteFreeSpinReelPlate.Update();
            spriteReelPlate.Update();
            pSprite_WinstackFrame.Update();
            pSprite_Logo.Update();
            pSprite_LeftPanel.Update();
            pSprite_FSLeftPanel.Update();
            pSprite_RightPanel.Update();
            pSprite_FrameTop.Update();
            pSprite_FSRightPanel.Update();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_TouchToStart.Update();
            pSprite_FSAwardedText.Update();
            pSprite_BonusTriggerText.Update();
            pSprite_Transition.Update();
            pSprite_TransitionFont.Update();
            pSprite_RetriggerFrame.Update();
            pSprite_RetriggerText.Update();
            pSprite_BonusGuarantee.Update();
            
            pSprite_White.Update();
            // Prize texts are rebuilt every frame from the current total bet, so they follow bet
            // changes at once: white shows 25 times and yellow and orange 20 times the total bet.
            // Example: a total bet of 80 pennies shows 2000 for white and 1600 for the other two,
            // the same multipliers the jackpot cheats pay.
            pSprite_WhiteJackpotPrize.SetText(LanternFestivalUtil.GetMoneyStringFromPennies(25 * GetTotalBetAmount(false), true, false, 1, m_iBetPerLine));
            pSprite_WhiteJackpotPrize.Update();
            pSprite_Yellow.Update();
            pSprite_YellowJackpotPrize.SetText(LanternFestivalUtil.GetMoneyStringFromPennies(20 * GetTotalBetAmount(false), true, false, 1, m_iBetPerLine));
            pSprite_YellowJackpotPrize.Update();
            pSprite_Orange.Update();
            pSprite_OrangeJackpotPrize.SetText(LanternFestivalUtil.GetMoneyStringFromPennies(20 * GetTotalBetAmount(false), true, false, 1, m_iBetPerLine));
            pSprite_OrangeJackpotPrize.Update();

            pSprite_WhiteJackpotAnim.Update();
            pSprite_YellowJackpotAnim.Update();
            pSprite_OrangeJackpotAnim.Update();

            pSprite_FreeReelsClipRectYCoord.Update();

            // Every frame the marker's y is copied into all four clip rects (current and stored,
            // first and second layer) of each of the five free reels; moving the marker during the
            // free-spin entry moves the top edge of what the free reels show.
            for (int i = 0; i < 5; ++i)
            {
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].GetReel(i).prClipRect.y = pSprite_FreeReelsClipRectYCoord.GetMidPosition().y;
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].GetReel(i).prClipRect_Stored.y = pSprite_FreeReelsClipRectYCoord.GetMidPosition().y;
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].GetReel(i).prSecondLayerClipRect.y = pSprite_FreeReelsClipRectYCoord.GetMidPosition().y;
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].GetReel(i).prSecondLayerClipRect_Stored.y = pSprite_FreeReelsClipRectYCoord.GetMidPosition().y;
            }

        }

        /// <summary>
        /// Draws the symbol layer
        /// </summary>
        public override void RenderSymbolsLayer()
        {
            SetRenderTransformForSymbolDrawing();
            // During bonus 94 the non-global frame is drawn first and the main reels over it; in
            // every other state the main reels come first and the frame covers them. The free
            // reels always render afterwards, and their visibility flag decides whether anything
            // shows.
            if (GetCurrentBonusID() == 94)
            {
                GetNonGlobalScalingReelframeSprite().Draw();
                pListReelSets[0].Render();
            }
            else
            {
                pListReelSets[0].Render();
                GetNonGlobalScalingReelframeSprite().Draw();
            }
            
            pListReelSets[1].Render();
        }

        /// <summary>
        /// Draws the payline overlay layer
        /// </summary>
        public override void RenderPaylineOverlayLayer()
        {
            base.RenderPaylineOverlayLayer();
            // During bonus 97 the non-global frame and the free reels are drawn again, this time
            // above the payline overlay.
            if (GetCurrentBonusID() == 97)
            {
                GetNonGlobalScalingReelframeSprite().Draw();
                pListReelSets[1].Render();
            }
        }

        /// <summary>
        /// Draws the game overlay stuff
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Jackpot celebrations, the transition overlay, the retrigger overlay and the bonus
            // guarantee are drawn last, above everything else, and show only while their fade
            // level is raised.
            pSprite_White.Draw();
            pSprite_Yellow.Draw();
            pSprite_Orange.Draw();
            
            pSprite_Transition.Draw();
            pSprite_TransitionFont.Draw();
            pSprite_RetriggerFrame.Draw();
            pSprite_RetriggerText.Draw();
            pSprite_BonusGuarantee.Draw();
            
        }
        #endregion
        


        #region Gameplay funcs

        /// <summary>
        /// Resets the spin based variables
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Every spin hides the three grand-award animations and queues their stop at the
            // current time, then hides the jackpot celebration sprites, so a jackpot display from
            // the previous spin is not carried into the new one.
            pSprite_WhiteJackpotAnim.SetFadeLevel(0);
            pSprite_WhiteJackpotAnim.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            pSprite_YellowJackpotAnim.SetFadeLevel(0);
            pSprite_YellowJackpotAnim.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            pSprite_OrangeJackpotAnim.SetFadeLevel(0);
            pSprite_OrangeJackpotAnim.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());

            pSprite_White.SetFadeLevel(0);
            pSprite_Orange.SetFadeLevel(0);
            pSprite_Yellow.SetFadeLevel(0);

            // The click latch and jackpot flag are cleared, and the jackpot flag is pushed to the
            // winstack so it stops showing a jackpot.
            mouseButtonPressed                  = false;
            jackpotWon                          = false;
            (pWinstack as LanternFestivalWinstack).SetIsJackpotIncluded(jackpotWon);


            // iNumBonusSymbolsLanded restarts at 0 because HandleReelLandedEvent adds to it across
            // the five reel landings of one spin.
            iNumBonusSymbolsLanded              = 0;
        }

        /// <summary>
        /// Gets the game event to trigger the reel frame scaledown. Instead of spin started, we do it at spin ended.
        /// </summary>
        /// <returns></returns>
        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
        {
            // The reel frame scaledown is triggered by the spin ending, not by the spin starting.
            return SlotEventTypes.SPIN_ENDED;
        }

        /// <summary>
        /// Gets the event to trigger the scaleup. Instead of SPIN_ENDED, we use SPIN_STARTED here because it happens so fast
        /// the player might not realize the scaleup happens.
        /// </summary>
        /// <returns></returns>
        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
        {
            return SlotEventTypes.SPIN_STARTED;
        }

        /// <summary>
        /// Overriden so the Lantern Festival reelframe will scale down based on the symbols stopped.
        /// </summary>
        /// <param name="se"></param>
        protected override void HandleBeginGlobalScaledown(SlotEvent se)
        {
            // No scaledown happens during free spins. Otherwise the frame scales from its current
            // scale to the minimum, starting GetTimeUntilGlobalScaledownBegin after now and
            // lasting as long as the framework computes for reaching the minimum. Example: an
            // ordinary spin ending at 50000 ms starts shrinking at 56000 ms.
            if (!m_bDoingFreeSpins)
            {
                BeginGlobalReelframeScaleFromCurrentScale(PhantomUtil.PhantomGetTimeMS() + GetTimeUntilGlobalScaledownBegin(), GetGlobalScaleMin(), GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()));
            }
        }

        /// <summary>
        /// Similar to the override to HandleBeginGlobalScaledown, but we use SPIN_STARTED to trigger it.
        /// </summary>
        /// <param name="se"></param>
        protected override void HandleBeginGlobalScaleup(SlotEvent se)
        {
            if (!m_bDoingFreeSpins)
            {
                // Scaleup is skipped during free spins; outside them the base behaviour runs
                // unchanged.
                base.HandleBeginGlobalScaleup(se);
            }
        }

        /// <summary>
        /// Stops the next reel and plays the bonus trigger or reel stop sound
        /// depending on how many bonus symbols have landed
        /// </summary>
        /// <param name="reelSetID"></param>
        /// <param name="reelID"></param>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);

            // Reels land in order 0 to 4: each landing except the last stops the next reel,
            // passing 250 as the delay, so the landings of one spin chain through this method.
            bool isLastReel                                      = reelID == 4;

            if (!isLastReel)
            {
                pListReelSets[reelSetID].StopReel(reelID + 1, 250);
            }

            // iNumBonusSymbolsLanded goes up by one per reel showing any bonus symbol, so it
            // counts reels rather than symbols.
            if (GetNumberOfBonusSymbolsOnReel(reelSetID, reelID) > 0)
            {                
                ++iNumBonusSymbolsLanded;

                // The bonus-trigger sound plays only while a trigger is still possible: reel 3
                // needs 2 or more counted reels and reel 4 needs 3 or more, while reels 0–2 always
                // qualify. Example: bonus on reels 0 and 4 only gives a count of 2 on reel 4, so
                // the plain stop sound plays; bonus on reels 0, 2 and 4 passes on reel 4 and plays
                // sample index 2.
                if ((reelID != 3 || iNumBonusSymbolsLanded >= 2) 
                    && (reelID != 4 || iNumBonusSymbolsLanded >= 3))
                {
                    float time                                      = PhantomUtil.PhantomGetTimeMS();
                    
                    if (!bInstaSpinsEnabled)
                    {
                        // The sample is chosen by count minus one, so each qualifying reel plays
                        // the next sample in the array. With insta spins enabled, a qualifying
                        // reel plays no sound at all.
                        pSprite_Timer.QueuePlaySound(time, pAssetMap_Blade.pSamples_BladeBonusTrigs[iNumBonusSymbolsLanded - 1]);
                    }                    
                }
                else
                {
                    pAssetMap_Blade.pSample_ReelStop.Play();
                }
            }
            else
            {
                pAssetMap_Blade.pSample_ReelStop.Play();
            }

        }

        /// <summary>
        /// Since Lanter Festival has a different reelframe for main game/freegames, other stuff can use
        /// GetGlobalReelframeScalingSprite now instead. Use this, breaks anything currently using the old method.
        /// </summary>
        /// <returns></returns>
        protected override PhantomSprite GetGlobalReelframeScalingSprite()
        {
            // During free spins the free-spin frame is the global scaling sprite, otherwise the
            // base frame; GetNonGlobalScalingReelframeSprite returns the other one, so the two
            // roles swap together whenever m_bDoingFreeSpins flips.
            return m_bDoingFreeSpins ? pSprite_FSReelFrame : pSprite_ReelFrame;
        }

        /// <summary>
        /// Gets the reel that is not scaling globally during the fake block.
        /// </summary>
        /// <returns></returns>
        private PhantomSprite GetNonGlobalScalingReelframeSprite()
        {
            // Always the opposite frame from GetGlobalReelframeScalingSprite, used by the layers
            // and transitions that draw or move the second frame on its own.
            return m_bDoingFreeSpins ? pSprite_ReelFrame : pSprite_FSReelFrame;
        }

        /// <summary>
        /// Only the main reel set (ID 0) is counted: three or more bonus symbols start the
        /// scaledown 1000 ms after the spin ends, anything less waits 6000 ms.
        /// </summary>
        protected override float GetTimeUntilGlobalScaledownBegin()
        {
            // If the players get three or more bonus symbols, then we want the game to start scaling right after spinning.
            if (GetTotalNumberOfBonusSymbolsOnReels(0) >= 3)
            {
                return 1000;
            }
            return 6000;
        }

        /// <summary>
        /// Sets the slot game to pay out
        /// </summary>
        /// <param name="bDoPaylinePayouts"></param>
        /// <param name="bDoScatterPayouts"></param>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Dummy paylines for the active reel set are computed from the current total bet and
            // bet per line, and each one is handed to the winstack before the base payout runs.
            int reelSetID                                               = GetAppropriateReelSet();
            PhantomArrayList<WinningLineInfo> paylines;
            paylines                                                    = (pListReelSets[reelSetID].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine,m_bDoingFreeSpins));

            // make sure we set our pays to what they should be before paying out
            if (pWinstack != null)
            {
                (pWinstack as LanternFestivalWinstack).SetBetPerLine(m_iBetPerLine);
                // The winstack's bet per line is set first so the pays it shows match the current
                // bet; each payline is added with its symbol positions, its info and its winning
                // symbol count.
                for (int i = 0; i < paylines.Size(); ++i)
                {
                    // Positions come from the payline shape for the index; the negative indexes
                    // used for jackpot lines give an empty list.
                    PhantomArrayList<SlotSymbolPosition> winningSymbolPositions = GetSlotSymbolPositionsForPayline(paylines[i].paylineIndex);
                    pWinstack.AddPaylineInformationForPaylineIndex(0, paylines[i].paylineIndex, winningSymbolPositions, paylines[i],
                        paylines[i].winningSymbolCount, m_iBetPerLine);
                }
                
            }

            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
        }

        protected override void HandleWinningSpin(long lWinAmount)
        {

            // A winning spin hides the logo and a losing spin shows it again, so the logo's fade
            // tracks the result of the last spin.
            pSprite_Logo.SetFadeLevel(0);

            // Grab the lines that are set to pay
            PhantomArrayList<WinningLineInfo> theseLines = pListReelSets[GetAppropriateReelSet()].GetCurrentWinningLines();

            // Log the lines to the Debug Output
            for (int lineProcessed = 0; lineProcessed < theseLines.Size(); lineProcessed++)
            {
                // Each paying line is logged with a 1-based line number and its credits formatted
                // as money.
                UnityEngine.Debug.Log("Payline #" + (theseLines[lineProcessed].paylineIndex + 1).ToString() + " pays " + HydraUtil.GetMoneyStringFromPennies(theseLines[lineProcessed].creditsWon, false, false, true, 2));
            }

            base.HandleWinningSpin(lWinAmount);
        }
        protected override void HandleLosingSpin()
        {
            // Restores the logo hidden by a winning spin or by the free-spin entry.
            pSprite_Logo.SetFadeLevel(1);
            base.HandleLosingSpin();
        }
        protected override int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
        {
            // Counts bonus symbols on one reel, counting a tall bonus symbol once: a bonus symbol
            // is skipped when the symbol just above lists it as a tall piece. Example: rows
            // showing 19 then 20 give 1, because 19 lists 20; two separate bonus symbols with no
            // tall link give 2.
            int step = 0;
            int result = 0;
            HydraSymbol previousSym = null;
            //basically, we want to count all the bonus symbols that are stopped on a reel
            //however, we don't want a tall symbol to count twice.
            //if 2 of the same lantern symbols land, we won't do this check because they are different symbols
            //however, if a tall scatter symbol lands, we have 2 of them on the reel, but we want to count it only once
            for (step = 1; step < pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(iReelID) + 1; ++step)
            {
                HydraSymbol sym = pListReelSets[iSetID].GetHydraSymbolImage(iReelID, step);
                // Rows are read from 1 to the visible row count; the first bonus symbol has no
                // previous symbol and always counts.
                if ((sym.IsBonusSymbol() && previousSym == null) ||
                    (sym.IsBonusSymbol() && !(previousSym.SymbolIsTallSymbol(sym.GetIndex()))))
                {
                    ++result;                    
                }
                previousSym                                             = sym;
            }
            return result;
        }

        /// <summary>
        /// Adds the retrigger and progressive bonus rounds, if needed
        /// </summary>
        /// <param name="theQueue"></param>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            // The count is taken over all reels of the set that is currently in use.
            int numBonusSymbols                                         = this.GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet());
            // Exactly five bonus symbols broadcast special event 4 with an increment of 1.
            if (numBonusSymbols == 5)
            {
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(4, 1));
                Debug.Log("Achievement Broadcast: #24 Trigger a bonus with 5 symbols. Special Event, ID = 4, Incr. = 1");
            }
            // During free spins, more than two bonus symbols mark the round as retriggered and
            // queue a retrigger bonus; while the test flag is set, no retrigger is queued.
            if (m_bDoingFreeSpins || bTestFreeSpins)
            {
                if (GameDoesRetriggerFreeSpins())
                {
                    if (GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) > 2 && !bTestFreeSpins)
                    {
                        bHasRetriggered                                 = true;
                        AddRetriggerBonusToQueue(theQueue);
                    }
                }
            }
            // Jackpots are only queued outside free spins; a cheat flag wins over the math model,
            // only the first set flag in white, yellow, orange order is used, and it is cleared
            // after use.
            if (!m_DoingFreeSpins)
            {
                if (cheatWhiteJackpot)
                {
                    AddWhiteProgressiveBonusToQueue(theQueue, 25 * GetTotalBetAmount(false));
                    cheatWhiteJackpot                                   = false;
                    jackpotWon                                          = true;
                }
                else if (cheatYellowJackpot)
                {
                    AddYellowProgressiveBonusToQueue(theQueue, 20 * GetTotalBetAmount(false));
                    cheatYellowJackpot                                  = false;
                    jackpotWon                                          = true;
                }
                else if (cheatOrangeJackpot)
                {
                    AddOrangeProgressiveBonusToQueue(theQueue, 20 * GetTotalBetAmount(false));
                    cheatOrangeJackpot                                  = false;
                    jackpotWon                                          = true;
                }
                else
                {
                    // Each nonzero entry in the math model's jackpot array is a multiplier on the
                    // total bet: index 0 queues white, 1 yellow and any other index orange.
                    // Example: {0, 15, 0} with a total bet of 80 pennies queues a yellow jackpot
                    // of 1200. Several nonzero entries queue several jackpots, and any one of them
                    // sets jackpotWon.
                    int[] progressives                                  = (mathModel as LanternFestivalMathClass).GetJackpotPrizeValueArray();

                    for (int i = 0; i < progressives.Length; ++i)
                    {
                        if (progressives[i] != 0)
                        {
                            if (i == 0)
                            {
                                AddWhiteProgressiveBonusToQueue(theQueue, progressives[i] * GetTotalBetAmount(false));
                            }
                            else if (i == 1)
                            {
                                AddYellowProgressiveBonusToQueue(theQueue, progressives[i] * GetTotalBetAmount(false));
                            }
                            else
                            {
                                AddOrangeProgressiveBonusToQueue(theQueue, progressives[i] * GetTotalBetAmount(false));
                            }
                            jackpotWon                                  = true;
                        }
                    }
                }

                (pWinstack as LanternFestivalWinstack).SetIsJackpotIncluded(jackpotWon);


            }
        }


        protected override PhantomColor GetColorForBonusPaybox()
        {
            // Fixed fully opaque colour for the bonus paybox.
            return new PhantomColor(.98f,0f,.482f,1f);
        }
        /// <summary>
        /// Adds a bonus to the bonus queue
        /// </summary>
        /// <param name="theQueue"></param>
        protected virtual void AddWhiteProgressiveBonusToQueue(PhantomArrayList<BonusInformation> theQueue, long jackpotPrize)
        {
            // Queues the white jackpot as a bonus with ID 100, which InitBonus and UpdateBonus
            // route to the white handlers. Payline index -1 marks it as a line with no symbol
            // positions; times are zero, HUD items stay visible, and payout goes through the task
            // queue. A clone of its line is also added to the active reel set's winning lines.
            BonusInformation anInfo                                     = new BonusInformation();
            anInfo.eTaskType                                            = BonusRoundTasks.BONUS;
            anInfo.iUniqueID                                            = 100;

            anInfo.bHideHUDItems                                        = false;
            anInfo.bNeedsToShowPaylineInfo                              = false;
            anInfo.fTimeToShowTriggered                                 = 0;
            anInfo.fTimeToTransitionOutOf                               = 0;
            anInfo.m_bUsePayoutTaskQueue                                = true;
            anInfo.line.winningLineType                                 = WinningLineTypes.BONUS;
            anInfo.line.creditsWon                                      = jackpotPrize;
            anInfo.line.paylineIndex                                    = -1;
            anInfo.line.text                                            = "White Jackpot Pays " + LanternFestivalUtil.GetMoneyStringFromPennies(jackpotPrize, true, false, 1, m_iBetPerLine);

            AddBonusToQueue(anInfo, theQueue);
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(anInfo.line.Clone());
        }

        protected virtual void AddYellowProgressiveBonusToQueue(PhantomArrayList<BonusInformation> theQueue, long jackpotPrize)
        {
            // Same as the white version but with bonus ID 101, payline index -2 and yellow text.
            BonusInformation anInfo                                     = new BonusInformation();
            anInfo.eTaskType                                            = BonusRoundTasks.BONUS;
            anInfo.iUniqueID                                            = 101;

            anInfo.bHideHUDItems                                        = false;
            anInfo.bNeedsToShowPaylineInfo                              = false;
            anInfo.fTimeToShowTriggered                                 = 0;
            anInfo.fTimeToTransitionOutOf                               = 0;
            anInfo.m_bUsePayoutTaskQueue                                = true;
            anInfo.line.winningLineType                                 = WinningLineTypes.BONUS;
            anInfo.line.creditsWon                                      = jackpotPrize;
            anInfo.line.paylineIndex                                    = -2;
            anInfo.line.text                                            = "Yellow Jackpot Pays " + LanternFestivalUtil.GetMoneyStringFromPennies(jackpotPrize, true, false, 1, m_iBetPerLine);

            AddBonusToQueue(anInfo, theQueue);
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(anInfo.line.Clone());
        }
        protected virtual void AddOrangeProgressiveBonusToQueue(PhantomArrayList<BonusInformation> theQueue, long jackpotPrize)
        {
            // Same as the white version but with bonus ID 102, payline index -3 and orange text.
            BonusInformation anInfo                                     = new BonusInformation();
            anInfo.eTaskType                                            = BonusRoundTasks.BONUS;
            anInfo.iUniqueID                                            = 102;

            anInfo.bHideHUDItems                                        = false;
            anInfo.bNeedsToShowPaylineInfo                              = false;
            anInfo.fTimeToShowTriggered                                 = 0;
            anInfo.fTimeToTransitionOutOf                               = 0;
            anInfo.m_bUsePayoutTaskQueue                                = true;
            anInfo.line.winningLineType                                 = WinningLineTypes.BONUS;
            anInfo.line.creditsWon                                      = jackpotPrize;
            anInfo.line.paylineIndex                                    = -3;
            anInfo.line.text                                            = "Orange Jackpot Pays " + LanternFestivalUtil.GetMoneyStringFromPennies(jackpotPrize, true, false, 1, m_iBetPerLine);

            AddBonusToQueue(anInfo, theQueue);
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(anInfo.line.Clone());
        }
        
        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            // Bonus IDs 93, 97 and 94 keep their triggered display for 10; any other ID gets 0,
            // which TriggerFreeSpins treats as "advance the state immediately".
            if(iBonusID == 93)
            {
                return 10;
            }
            if(iBonusID == 97)
            {
                return 10;
            }
            if (iBonusID == 94)
            {
                return 10;
            }
            return 0;
        }
        protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
        {
            // No bonus has a transition-out time.
            return 0;
        }
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            // The award depends on the bonus symbols in the active set: 3 gives 10 spins, 4 gives
            // 20, 5 gives 50; any other count returns 0 and leaves iNumFreeSpinsAwarded unchanged.
            // The stored value drives the count-up speed and the transition text.
            switch (GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()))
            {
                case 3:
                    iNumFreeSpinsAwarded                                = 10;
                    return 10; 
                case 4:
                    iNumFreeSpinsAwarded                                = 20;
                    return 20;
                case 5:
                    iNumFreeSpinsAwarded                                = 50;
                    return 50;
                default:
                    return 0;

            }
        }
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            // Retriggers use the same table and overwrite iNumFreeSpinsAwarded, so the retrigger
            // overlay shows the spins just added.
            switch (GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()))
            {
                case 3:
                    iNumFreeSpinsAwarded                                = 10;
                    return 10;
                case 4:
                    iNumFreeSpinsAwarded                                = 20;
                    return 20;
                case 5:
                    iNumFreeSpinsAwarded                                = 50;
                    return 50;
                default:
                    return 0;

            }
        }
        protected virtual void FadeToFreeSpinReelPlate(float fTime, float fDuration)
        {
            // Only when a free-spin plate exists: the base plate fades from 1 to 0 while the
            // free-spin plate fades from 0 to 1, both starting at fTime and lasting fDuration.
            if (spriteFreeSpinReelPlate != null)
            {
                spriteReelPlate.QueueFade(fTime, 1, 0, fDuration);
                spriteFreeSpinReelPlate.QueueFade(fTime, 0, 1, fDuration);
            }
        }
        public override void FadeBackToBaseReelPlate(float fDuration)
        {
            // The requested duration is not used; the base runs with 0, and the non-global frame
            // is set back to the minimum global scale.
            base.FadeBackToBaseReelPlate(0);
            GetNonGlobalScalingReelframeSprite().SetScale(GetGlobalScaleMin());
        }
        public override void TriggerFreeSpins()
        {
            // Entering the triggered state resets the free-spin win and takes the spin count from
            // the newest bonus on the stack.
            m_eGameState                                                = GameStates.SHOWING_FREE_SPINS_TRIGGERED;
            m_i64FreeSpinWinAmount                                      = 0;
            SetNumberOfFreeSpins(m_CurrentBonusStack.Last().iFreeSpinCount);

            InitFreeSpinsTriggered();

            // A positive triggered time animates the triggering symbols; otherwise the timer is
            // zeroed and the state updated at once, so the elapsed time (now minus 0) already
            // exceeds 0 and the state advances right away.
            if (m_CurrentBonusStack.Last().fTimeToShowTriggered > 0)
            {
                SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].line);
            }
            else
            {
                m_fStateUpdateTimer     =   0; // immediately update the state
                UpdateFreeSpinsTriggeredState();
            }

            SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsTriggered(m_CurrentBonusStack.Last().fTimeToShowTriggered, m_CurrentBonusStack.Last().iUniqueID,
                                                                        m_CurrentBonusStack.Last().bNeedToShowTriggeredText, m_CurrentBonusStack.Last().bNeedToShowFreeSpinsRemainText,
                                                                        m_CurrentBonusStack.Last().sBonusTriggerEncouragementText));
            

            // Timers are restamped at the end so the triggered state measures its display time
            // from this moment.
            m_fPaylineChangedTimer      = PhantomUtil.PhantomGetTimeMS();
            m_bPaidOutThisSpin = true;
            m_iStatsFreeSpinCount = 0;

            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }
        
        /// <summary>
        /// Updates the state for the FST
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            // Insta spins set the timer to 5, so the elapsed time is almost the whole clock value
            // and the state advances on this call.
            if (bInstaSpinsEnabled)
            {
                m_fStateUpdateTimer = 5;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                m_eGameState                = GameStates.FINISH_SHOWING_FREE_SPINS_TRIGGERED;
                ClearWinningLines();
                // m_bDoingFreeSpins stays false through the entry states so the base frame keeps
                // the role of global scaling sprite; UpdateFSClickToContinue sets it to true only
                // after the transition overlay has finished.
                m_bDoingFreeSpins           = false;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(iFreeSpinWinOffset));
                m_bShownAllWinningPaylines  =   true;

                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            
            // When bonus 92 is triggered, the pending global scale countdown is cleared.
            if(GetCurrentBonusID() == 92)
            {
                ClearGlobalScaleCountdown();
            }
            
        }


        public override void InitBonus()
        {
            base.InitBonus();

            // Progressive bonus IDs 100–102 are passed to their colour's init.
            if (GetCurrentBonusID() == 100)
            {
                InitWhiteProgressivePayBonus();
            }
            else if (GetCurrentBonusID() == 101)
            {
                InitYellowProgressivePayBonus();
            }
            else if (GetCurrentBonusID() == 102)            
            {
                InitOrangeProgressivePayBonus();
            }
            // Unless insta spins are on, every bonus also holds the timer 1.5 payline cycle rates
            // ahead. Example: a rate of 2000 keeps the timer busy for 3000.
            if (!bInstaSpinsEnabled)
            {
                float curTime = PhantomUtil.PhantomGetTimeMS();
                curTime += m_fPaylineCycleRate * 1.5f;
                pSprite_Timer.QueueDummyAction(curTime, 1);
            }
        }
        

        public override void UpdateBonus()
        {
            base.UpdateBonus();
            // Progressive bonuses wait on the timer before paying; other bonuses rely on the base
            // update alone.
            if (GetCurrentBonusID() == 100 || GetCurrentBonusID() == 101 || GetCurrentBonusID() == 102)
            {
                UpdateProgressivePayBonus();
            }
        }

        protected virtual void InitWhiteProgressivePayBonus()
        {
            // The bonus win is the credits on the newest bonus line. Unless insta spins are on,
            // the hit sample plays, the white celebration and grand-award animation are shown and
            // started, and the timer is held 4000 ahead; with insta spins only the win amount is
            // set.
            BonusInformation bonus = m_CurrentBonusStack.Last();
            WinningLineInfo lineInfo = bonus.line;
            m_i64BonusWinAmount = lineInfo.creditsWon;
            float curTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pAssetMap_LF.pSamples_ProgressiveHit.Play();
                pSprite_White.SetFadeLevel(1);
                pSprite_White.QueueStartAnimation(curTime);
                pSprite_WhiteJackpotAnim.SetFadeLevel(1);
                pSprite_WhiteJackpotAnim.QueueStartAnimation(curTime);

                curTime += 4000;

                pSprite_Timer.QueueDummyAction(curTime, 1);
            }            
        }

        protected virtual void InitYellowProgressivePayBonus()
        {
            // Same flow as the white init, using the yellow celebration and grand-award sprites.
            BonusInformation bonus = m_CurrentBonusStack.Last();
            WinningLineInfo lineInfo = bonus.line;
            m_i64BonusWinAmount = lineInfo.creditsWon;
            float curTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pAssetMap_LF.pSamples_ProgressiveHit.Play();
                pSprite_Yellow.SetFadeLevel(1);
                pSprite_Yellow.QueueStartAnimation(curTime);
                pSprite_YellowJackpotAnim.SetFadeLevel(1);
                pSprite_YellowJackpotAnim.QueueStartAnimation(curTime);

                curTime += 4000;

                pSprite_Timer.QueueDummyAction(curTime, 1);
            }            
        }
        protected virtual void InitOrangeProgressivePayBonus()
        {
            // Same flow as the white init, using the orange celebration and grand-award sprites.
            BonusInformation bonus = m_CurrentBonusStack.Last();
            WinningLineInfo lineInfo = bonus.line;
            m_i64BonusWinAmount = lineInfo.creditsWon;
            float curTime = PhantomUtil.PhantomGetTimeMS();
            
            if (!bInstaSpinsEnabled)
            {
                pAssetMap_LF.pSamples_ProgressiveHit.Play();
                pSprite_Orange.SetFadeLevel(1);
                pSprite_Orange.QueueStartAnimation(curTime);
                pSprite_OrangeJackpotAnim.SetFadeLevel(1);
                pSprite_OrangeJackpotAnim.QueueStartAnimation(curTime);

                curTime += 4000;

                pSprite_Timer.QueueDummyAction(curTime, 1);
            }            
        }

        protected virtual void UpdateProgressivePayBonus()
        {
            // Payout continues only when every action on the timer is done, so the later of the
            // 4000 hold from the progressive init and the 1.5-cycle hold from InitBonus decides
            // when the jackpot pays.
            if (pSprite_Timer.ActionsComplete())
            {                
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Updates the fs transition in state
        /// </summary>
        protected override void InitFSTransIn()
        {
            base.InitFSTransIn();

            // The free-spin win offset is set before anything else. The bonus guarantee offset is
            // symbol 19's pay for the current bonus count times the total bet. Example: a pay of 5
            // for three symbols and a total bet of 40 give 200.
            SetFreeSpinWinOffset();

            long payAmount                                              = pSymbols_Main[19].GetSymbolPay(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet())) * GetTotalBetAmount(false);

            SetBonusGuaranteeOffset(payAmount);

            if (!bInstaSpinsEnabled)
            {
                float curTime                                           = PhantomUtil.PhantomGetTimeMS();

                // Entry timeline: at once the logo is hidden and the bonus-awarded text fades in
                // over 150; 3000 later that text fades out while the spins-awarded overlay, its
                // number and the touch-to-start prompt fade in.
                pSprite_Logo.QueueFade(curTime, 1, 0, 0);
                
                pSprite_BonusTriggerText.QueueFade(curTime, 0, 1, 150);

                curTime                                                 += 3000;

                pSprite_BonusTriggerText.QueueFade(curTime, 1, 0, 150);
                pSprite_FreeSpinsAwarded.QueueFade(curTime, 0, 1, 150);

                pSprite_FSAwardedText.QueueFade(curTime, 0, 1, 150);

                pSprite_TouchToStart.QueueFade(curTime, 0, 1, 150);
                pSprite_TouchToStart.QueueFade(curTime, 1, 0, 150);


                // The count-up starts at the same +3000 mark, and the timer's dummy action at that
                // mark gates UpdateFSTransIn; the count-up's own queue runs on the text sprite.
                CountupFreeSpinsWon(curTime);
                pSprite_Timer.QueueDummyAction(curTime, 1);

                
            }


        }

        protected override void UpdateFSTransIn()
        {
            base.UpdateFSTransIn();
            
            float curTime = PhantomUtil.PhantomGetTimeMS();

            // Nothing here proceeds until the timer finishes, unless insta spins skip the wait.
            if (pSprite_Timer.ActionsComplete() || bInstaSpinsEnabled)
            {
                // Whenever the prompt's queue is empty and no press has been seen, one blink is
                // queued: fade in, fade out 1250 later, then a 250 pause, so the prompt flashes
                // every 1500 until a press.
                if (pSprite_TouchToStart.ActionsComplete() && !mouseButtonPressed && !bInstaSpinsEnabled)
                {
                    pSprite_TouchToStart.QueueFade(curTime, 0, 1, 150);

                    curTime += 1250;

                    pSprite_TouchToStart.QueueFade(curTime, 1, 0, 150);

                    curTime                                             += 250;
                    
                    pSprite_TouchToStart.QueueDummyAction(curTime, 1);
                }
                // A mouse-button release is latched so it is not lost while the reel frame is
                // still animating.
                mouseButtonPressed                                      = (mouseButtonPressed || PhantomUtil.IsMouseButtonUp());
                // The state advances once a press has been seen and the global reel frame has no
                // pending actions, or at once with insta spins.
                if ((mouseButtonPressed && GetGlobalReelframeScalingSprite().ActionsComplete()) || bInstaSpinsEnabled)
                {
                    curTime                                             = PhantomUtil.PhantomGetTimeMS();
                    CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// Queues one text change per spin from 1 up to iNumFreeSpinsAwarded, each step later by a
        /// step time chosen from the award size, and returns the time after the last step.
        /// </summary>
        protected float CountupFreeSpinsWon(float fTime)
        {
            int countup;
            int SFXAll                                          = 0;
            int SFXEvenIncrements                               = 1;
            int SFXSixthIncrements                              = 2;
            int SFXOddAndSixthIncrements                        = 3;
            bool[] CountupID                                    = new bool[4] { false, false, false, false};
            float countupIncrements;

            // Up to 10 spins: a step every 125 with a sound on every step; up to 20: every 62.5
            // with a sound on even steps; up to 50: every 25 with a sound on every sixth step;
            // above 50: every 25 with no sound. Example: 20 spins take 20 × 62.5 = 1250 and play
            // 10 sounds.
            if (iNumFreeSpinsAwarded <= 10)
            {
                //Faster countup. Plays SFX every increment
                countupIncrements                                   = 125;
                CountupID[SFXAll]                                   = true;
            }
            else if (iNumFreeSpinsAwarded <= 20)
            {
                //Standard countup. Plays SFX every second increment
                countupIncrements                                   = 62.5f;
                CountupID[SFXEvenIncrements]                        = true;
            }
            else if (iNumFreeSpinsAwarded <= 50)
            {
                //Slow countup. Plays SFX every 6th increment
                countupIncrements                                   = 25;
                CountupID[SFXOddAndSixthIncrements]                 = true;
            }
            else
            {
                countupIncrements                                   = 25;
            }
            // Steps start at 1, so an award of 0 queues nothing and returns fTime unchanged.
            for (countup = 1; countup <= iNumFreeSpinsAwarded; ++countup)
            {
                pSprite_FSAwardedText.QueueChangeText(fTime, countup.ToString());
                if (CountupID[SFXAll])
                {
                    pSprite_FSAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
                }
                else if (CountupID[SFXEvenIncrements] || CountupID[SFXSixthIncrements])
                {
                    if (countup % 2 == 0)
                    {
                        pSprite_FSAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
                    }
                }
                else if (CountupID[SFXOddAndSixthIncrements])
                {
                    if (countup % 6 == 0)
                    {
                        pSprite_FSAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
                    }
                }
                fTime                                                   += countupIncrements;
            }
            return fTime;
        }

        /// <summary>
        /// Updates the fs click to continue state
        /// </summary>
        protected override void InitFSClickToContinue()
        {
            base.InitFSClickToContinue();

            // With insta spins the free reels are just made visible and no animation is queued.
            if (bInstaSpinsEnabled)
            {
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].SetIsVisible(true);
            }

            if (!bInstaSpinsEnabled)
            {
                float curTime = PhantomUtil.PhantomGetTimeMS();

                // Timeline from now: the intro sample plays, the winstack, its frame and the base
                // side panels fade out over 250, and the prompt's pending blinks are cleared
                // before it fades out with the award overlays.
                pSprite_Timer.QueuePlaySound(curTime, pAssetMap_LF.pSamples_FSIntro);

                MakeWinstackInvisible();
                pSprite_WinstackFrame.QueueFade(curTime, 1, 0, 250);
                pSprite_RightPanel.QueueFade(curTime, 1, 0, 250);
                pSprite_LeftPanel.QueueFade(curTime, 1, 0, 250);

                pSprite_TouchToStart.ClearActionsQueue();
                pSprite_TouchToStart.QueueFade(curTime, 1, 0, 250);
                pSprite_FreeSpinsAwarded.QueueFade(curTime, 1, 0, 250);
                pSprite_FSAwardedText.QueueFade(curTime, 1, 0, 250);

                // The free reels are randomized, made visible and put into their entry animation,
                // then the base frame (still the global sprite because the flag is false) scales
                // from the current global scale to 0.5 over 2000.
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].RandomizeReels();
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].SetIsVisible(true);
                (pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE] as LanternFestivalReelSet).SetIsDoingTransinAnimation(true);
                GetGlobalReelframeScalingSprite().QueueScale(curTime, GetGlobalReelframeScale(), .5f, 2000);
                curTime += 1000;

                // At +1000 the free-spin frame is placed one draw-area height lower at the x of
                // rect 13, shown, and moved up into rect 13 over 2000.
                PhantomRect drawRect                                = DrawUtils.GetDrawRegionRect().Clone();
                drawRect.y                                          += drawRect.h;
                PhantomRect freeSpinMinRect                         = pList_LanternFestivalCoords[13].Clone();
                freeSpinMinRect.y                                   = drawRect.y;

                GetNonGlobalScalingReelframeSprite().SetMidPosition(freeSpinMinRect.Center());
                GetNonGlobalScalingReelframeSprite().SetFadeLevel(1);
                GetNonGlobalScalingReelframeSprite().QueueMoveFromCurrentPosition(curTime, pList_LanternFestivalCoords[13].Center(), 2000);


                // The clip-rect marker starts 0.013888889 lower than the frame's start and moves
                // up to reel 1's top over 2000, uncovering the free reels as it rises.
                drawRect.y                                          +=.013888889f;


                pSprite_FreeReelsClipRectYCoord.SetMidPosition(new PhantomPoint(pList_LanternFestivalCoords[11].x, drawRect.y));
                pSprite_FreeReelsClipRectYCoord.QueueMoveFromCurrentPosition(curTime, new PhantomPoint(pList_LanternFestivalCoords[11].x, pList_LanternFestivalCoords[50].y), 2000);

                curTime += 1000;

                

                // At +2000 the reel plates cross-fade over 1000.
                spriteFreeSpinReelPlate.QueueFade(curTime, 0, 1, 1000);
                spriteReelPlate.QueueFade(curTime, 1, 0, 1000);
                curTime += 1000;
                // At +3000 the transition overlay and the spin-count text fade in over 500 and the
                // free-spin side panels over 250; at +8000 the overlay and text fade out over 50,
                // which is what UpdateFSClickToContinue waits for.
                pSprite_Transition.QueueFade(curTime, 1, 500);
                pSprite_TransitionFont.SetText(this.iNumFreeSpinsAwarded.ToString());
                pSprite_TransitionFont.QueueFade(curTime, 1, 500);
                pSprite_FSRightPanel.QueueFade(curTime, 1, 250);
                pSprite_FSLeftPanel.QueueFade(curTime, 1, 250);
                curTime += 5000;
                pSprite_Transition.QueueFade(curTime, 0, 50);
                pSprite_TransitionFont.QueueFade(curTime, 0, 50);
            }
        }


        protected override void UpdateFSClickToContinue()
        {
            base.UpdateFSClickToContinue();

            // Free-spin music starts once the timer's queued intro sample has been handled.
            if (pSprite_Timer.ActionsComplete())
            {
                pSlotCelebrationManager.StartFreeSpinMusic();
            }
            // When the transition overlay finishes, only the free reels are made active, the entry
            // animation ends and the flag flips, so the non-global frame hidden here is now the
            // base frame. With insta spins nothing was queued on the overlay, so this runs at
            // once.
            if (pSprite_Transition.ActionsComplete())
            {                
                CalibrateFreeSpins();
                (pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE] as LanternFestivalReelSet).SetIsDoingTransinAnimation(false);
                m_bDoingFreeSpins = true;
                GetNonGlobalScalingReelframeSprite().SetFadeLevel(0);
                CheckPayoutStatus();
            }
        }







        #region Transition out of free spins
        public override void TransitionOutOfFreeSpins()
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;

            // Free-spin variables and winning lines are cleared and the timer restamped so
            // UpdateTransitionOutOfFreeSpinMode can measure its duration.
            ResetFreeSpinSpecificVariables();

            ClearWinningLines();

            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

            // With anti-cheat enabled, the tracked free-spin count is removed.
            if (SlotGame.CONFIG_AntiCheatEnabled)
            {
                valueTracker.RemoveTrackedValue(freeSpinsTrackerHandle);
            }
        }
        /// <summary>
        /// Updates the transition out of free spin mode state
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float transitionOutOfFreeSpinModeDuration                   = GetTransitionOutOfFreeSpinModeDuration();

            // Insta spins shorten the wait to 5.
            if (bInstaSpinsEnabled)
            {
                transitionOutOfFreeSpinModeDuration                     = 5;
            }
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > transitionOutOfFreeSpinModeDuration)
            {
                // The flag is cleared first, so the global accessor now returns the base frame,
                // which is shown at minimum scale while the free-spin frame is hidden.
                m_bDoingFreeSpins = false;
                pSlotCelebrationManager.StopFreeSpinMusic(10);

                pAssetMap_LF.pSamples_FSEnd.Play();
                GetGlobalReelframeScalingSprite().SetFadeLevel(1);
                GetNonGlobalScalingReelframeSprite().SetFadeLevel(0);
                GetGlobalReelframeScalingSprite().SetScale(GetGlobalScaleMin());
                float curTime = PhantomUtil.PhantomGetTimeMS();

                pSprite_FSRightPanel.SetFadeLevel(0);
                pSprite_FSLeftPanel.SetFadeLevel(0);


                //On transitioning, hide the free game reels and show the base game reels
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].SetIsVisible(false);
                // The free reels are turned off and the main reels back on, so only one reel set
                // is active at a time.
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].SetIsActive(false);
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_MAIN].SetIsVisible(true);
                pListReelSets[LanternFesitvalSlotGameEnums.REELSET_MAIN].SetIsActive(true);





                if (!bInstaSpinsEnabled)
                {
                    
                    // Unless insta spins are on, the plates cross-fade back over 1000 and the
                    // winstack, its frame and the base side panels fade in over the same second.
                    spriteFreeSpinReelPlate.QueueFade(curTime, 1, 0, 1000);
                    spriteReelPlate.QueueFade(curTime, 0, 1, 1000);

                    MakeWinstackVisible();
                    pSprite_WinstackFrame.QueueFade(curTime, 0, 1, 1000);
                    pSprite_RightPanel.QueueFade(curTime, 0, 1, 1000);
                    pSprite_LeftPanel.QueueFade(curTime, 0, 1, 1000);

                    curTime += 1000;

                    //Show the paylines
                    pSprite_Timer.QueueDummyAction(curTime + 2000, 1);

                    // When the bonus guarantee is in use, its overlay appears at once with its
                    // sample and fades out over 100 starting 3000 from now.
                    if (bUseBonusGuarantee)
                    {
                        pSprite_BonusGuarantee.SetFadeLevel(1);
                        pAssetMap_LF.pSamples_BonusGuarantee.Play();
                        pSprite_BonusGuarantee.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000, 0, 100);
                    }
                }

                

                
                AdjustFreeSpinStats();

                // A free-spin win of 10000 or more broadcasts special event 3 with an increment of
                // 1.
                if (m_i64FreeSpinWinAmount >= 10000)
                {
                    SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(3, 1));
                    Debug.Log("Achievement Broadcast: #23 Earn 10,000 Credits in a Bonus round,  Special Event, ID = 3, Incr. = 1");
                }

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                

                ClearWinningLines();
                CalibrateNormalSpins();

                // The bonus total is shown as one scatter-only line: a dummy scatter payline takes
                // the credits and text of the first current winning line and the BONUS type, then
                // replaces all of the set's winning lines. This relies on both lists holding at
                // least one entry.
                int reelSetID                                           = GetAppropriateReelSet();

                PhantomArrayList<WinningLineInfo>  paylines;

                paylines = (pListReelSets[reelSetID] as LanternFestivalReelSet).GetDummyScatterOnlyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
                PhantomArrayList<WinningLineInfo> lines                 = pListReelSets[reelSetID].GetCurrentWinningLines();

                WinningLineInfo info                                    = lines[0].Clone();
                WinningLineInfo payline                                 = paylines[0];

                pListReelSets[reelSetID].ClearWinningLines();

                payline.creditsWon                                      = info.creditsWon;
                payline.text                                            = info.text;
                payline.winningLineType                                 = WinningLineTypes.BONUS;

                pListReelSets[reelSetID].AddWinningLine(payline);

                // The winstack displays the rebuilt bonus line.
                if (pWinstack != null)
                {
                    pWinstack.SetBonusToDisplay(payline);
                }
                // The celebration win amount and the free-spin offset are reset, and the spin is
                // marked as not yet paid so CheckPayoutStatus pays the bonus line.
                pSlotCelebrationManager.ResetWinAmount();

                ClearFreeSpinWinOffset();
                
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }
        #endregion
        #region Retrigger freespins

        protected override void InitFSRetrigger()
        {
            base.InitFSRetrigger();

            float fTime                                                 = PhantomUtil.PhantomGetTimeMS();

            // Unless insta spins are on, the retrigger frame and count fade in over 250 and fade
            // out over 250 3000 later; the count is the value GetNumberOfRetriggerSpinsAwarded
            // just stored.
            if (!bInstaSpinsEnabled)
            {
                pSprite_RetriggerFrame.QueueFade(fTime, 1, 250);

                pSprite_RetriggerText.SetText(this.iNumFreeSpinsAwarded.ToString());
                pSprite_RetriggerText.QueueFade(fTime, 1, 250);

                fTime += 3000;

                pSprite_RetriggerFrame.QueueFade(fTime, 0, 250);
                pSprite_RetriggerText.QueueFade(fTime, 0, 250);
            }
        }
        protected override void UpdateFSRetrigger()
        {
            // Payout continues once the retrigger text's queue is empty, which is at once under
            // insta spins because nothing was queued.
            if (pSprite_RetriggerText.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        #endregion
        protected override void UpdateFSTransOut()
        {
            // Each call broadcasts special events 1 and 2 with an increment of 1, then continues
            // payout.
            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
            Debug.Log("Achievement Broadcast: #21 Complete 15 Bonus Rounds Special Event, ID = 1, Incr = 1");
            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(2, 1));
            Debug.Log("Achievement Broadcast: #22 Complete 30 Bonus Rounds Special Event, ID = 2, Incr = 1");
            CheckPayoutStatus();
        }
        #endregion

        /// <summary>
        /// Customized so only one reelset can be visible and active at a time
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            // Exactly one reel set stays active and visible: the main set is switched off and the
            // free set on.
            pListReelSets[LanternFesitvalSlotGameEnums.REELSET_MAIN].SetIsActive(false);
            pListReelSets[LanternFesitvalSlotGameEnums.REELSET_MAIN].SetIsVisible(false);

            pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].SetIsActive(true);
            pListReelSets[LanternFesitvalSlotGameEnums.REELSET_FREE].SetIsVisible(true);
        }
        protected override bool GameDoesClickToContinue()
        {
            // Returning true enables the click-to-continue state, whose Init and Update overrides
            // run the free-spin entry animation.
            return true;
        }
        protected override bool GameDoesRetriggerFreeSpins()
        {
            // Enables retriggers, which AddPrePayBonusRoundsToQueue checks before queueing one.
            return true;
        }
        protected override bool GameDoesDoTransIn()
        {
            // Enables the transition-in state handled by InitFSTransIn and UpdateFSTransIn.
            return true;
        }
        protected override bool GameDoesDoTransOut()
        {
            // Enables the transition-out state handled by UpdateFSTransOut.
            return true;
        }

        #region Payline coordinates
        /// <summary>
        /// Returns a PhantomArrayList of the SlotSymbolPositions that make up the payline passed in, or an empty/metadata only payline
        /// </summary>
        /// <param name="iPaylineIndex"></param>
        /// <returns></returns>
        protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
        {
            PhantomArrayList<SlotSymbolPosition> result = new PhantomArrayList<SlotSymbolPosition>();

            // Negative indexes, which jackpot lines use, return an empty list. Otherwise one
            // position is added per reel, pairing the reel index with that reel's entry in the
            // shape; base or free shapes are chosen by the free-spin flag. Example: shape {1, 2,
            // 2, 2, 1} gives (0,1), (1,2), (2,2), (3,2), (4,1).
            if (iPaylineIndex > -1)
            {
                int[][] paylines;

                if (!m_DoingFreeSpins)
                {
                    paylines = pBasePaylineConfig.GetPaylineShapes();
                }
                else
                {
                    paylines = pFreePaylineConfig.GetPaylineShapes();
                }
                
                int[] payline = paylines[iPaylineIndex];

                for (int i = 0; i < payline.Length; ++i)
                {
                    result.Add(new SlotSymbolPosition(i, payline[i]));
                }
            }

            return result;
        }
        #endregion


        #region Cheat Functions
        /// <summary>
        /// Force a big win
        /// </summary>
        /// <param name="e"></param>
        private void CheatBigWin(ButtonEvent e)
        {
            // Each cheat builds one stop position per reel, places every reel of the active set
            // directly on it, then passes the same array to CheatAllReels and arms the reels for
            // the next spin.
            int[][] nextBigWin = new int[5][];
            nextBigWin[0] = new int[1];
            nextBigWin[1] = new int[1];
            nextBigWin[2] = new int[1];
            nextBigWin[3] = new int[1];
            nextBigWin[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            nextBigWin[0][0] = 95;
            nextBigWin[1][0] = 161;
            nextBigWin[2][0] = 50;
            nextBigWin[3][0] = 4;
            nextBigWin[4][0] = 77;

            for (int i = 0; i < LanternFesitvalSlotGameEnums.REELS_COUNT; i++)
            {
                reelSet.GetReel(i).SetReelPosition(nextBigWin[i][0]);
            }
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nextBigWin);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Cheats for 20 freespins
        /// </summary>
        /// <param name="e"></param>
        private void Cheat20Freespins(ButtonEvent e)
        {
            // Same mechanism as the big-win cheat with a different set of five stop positions.
            int[][] nextFreeSpin = new int[5][];
            nextFreeSpin[0] = new int[1];
            nextFreeSpin[1] = new int[1];
            nextFreeSpin[2] = new int[1];
            nextFreeSpin[3] = new int[1];
            nextFreeSpin[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            nextFreeSpin[0][0] = 149;
            nextFreeSpin[1][0] = 152;
            nextFreeSpin[2][0] = 79;
            nextFreeSpin[3][0] = 209;
            nextFreeSpin[4][0] = 2;
           
            for (int i = 0; i < LanternFesitvalSlotGameEnums.REELS_COUNT; i++)
            {
                reelSet.GetReel(i).SetReelPosition(nextFreeSpin[i][0]);
            }
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nextFreeSpin);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Cheats for 50 freespins
        /// </summary>
        /// <param name="e"></param>
        private void Cheat50Freespins(ButtonEvent e)
        {
            // Same as the 20-spin cheat except for the first reel's stop position.
            int[][] nextFreeSpin = new int[5][];
            nextFreeSpin[0] = new int[1];
            nextFreeSpin[1] = new int[1];
            nextFreeSpin[2] = new int[1];
            nextFreeSpin[3] = new int[1];
            nextFreeSpin[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            nextFreeSpin[0][0] = 1;
            nextFreeSpin[1][0] = 152;
            nextFreeSpin[2][0] = 79;
            nextFreeSpin[3][0] = 209;
            nextFreeSpin[4][0] = 2;


            for (int i = 0; i < LanternFesitvalSlotGameEnums.REELS_COUNT; i++)
            {
                reelSet.GetReel(i).SetReelPosition(nextFreeSpin[i][0]);
            }
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nextFreeSpin);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// For the White Jackpot
        /// </summary>
        /// <param name="e"></param>
        private void CheatWhiteProgressive(ButtonEvent e)
        {
            // All five reels get the same stop position; the white flag is set before the reels
            // are armed, and the next pre-pay step outside free spins turns it into a jackpot of
            // 25 times the total bet.
            int[][] nextFreeSpin = new int[5][];
            nextFreeSpin[0] = new int[1];
            nextFreeSpin[1] = new int[1];
            nextFreeSpin[2] = new int[1];
            nextFreeSpin[3] = new int[1];
            nextFreeSpin[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            nextFreeSpin[0][0] = 1;
            nextFreeSpin[1][0] = 1;
            nextFreeSpin[2][0] = 1;
            nextFreeSpin[3][0] = 1;
            nextFreeSpin[4][0] = 1;


            for (int i = 0; i < LanternFesitvalSlotGameEnums.REELS_COUNT; i++)
            {
                reelSet.GetReel(i).SetReelPosition(nextFreeSpin[i][0]);
            }
            cheatWhiteJackpot = true;
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nextFreeSpin);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
            
        }

        /// <summary>
        /// for Yellow Jackpot
        /// </summary>
        /// <param name="e"></param>
        private void CheatYellowProgressive(ButtonEvent e)
        {
            // Same as the white cheat but setting the yellow flag, paid at 20 times the total bet.
            int[][] nextFreeSpin = new int[5][];
            nextFreeSpin[0] = new int[1];
            nextFreeSpin[1] = new int[1];
            nextFreeSpin[2] = new int[1];
            nextFreeSpin[3] = new int[1];
            nextFreeSpin[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            nextFreeSpin[0][0] = 1;
            nextFreeSpin[1][0] = 1;
            nextFreeSpin[2][0] = 1;
            nextFreeSpin[3][0] = 1;
            nextFreeSpin[4][0] = 1;


            for (int i = 0; i < LanternFesitvalSlotGameEnums.REELS_COUNT; i++)
            {
                reelSet.GetReel(i).SetReelPosition(nextFreeSpin[i][0]);
            }
            cheatYellowJackpot = true;
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nextFreeSpin);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
            
        }

        /// <summary>
        /// For Orange Jackpot
        /// </summary>
        /// <param name="e"></param>
        private void CheatOrangeProgressive(ButtonEvent e)
        {
            // Same as the white cheat but setting the orange flag, paid at 20 times the total bet.
            int[][] nextFreeSpin = new int[5][];
            nextFreeSpin[0] = new int[1];
            nextFreeSpin[1] = new int[1];
            nextFreeSpin[2] = new int[1];
            nextFreeSpin[3] = new int[1];
            nextFreeSpin[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            nextFreeSpin[0][0] = 1;
            nextFreeSpin[1][0] = 1;
            nextFreeSpin[2][0] = 1;
            nextFreeSpin[3][0] = 1;
            nextFreeSpin[4][0] = 1;


            for (int i = 0; i < LanternFesitvalSlotGameEnums.REELS_COUNT; i++)
            {
                reelSet.GetReel(i).SetReelPosition(nextFreeSpin[i][0]);
            }
            cheatOrangeJackpot = true;
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(nextFreeSpin);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
           
        }
        #endregion
       
         
		
	}
}
