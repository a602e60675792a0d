/*
 * Runs a 5x4 slot game on top of TORVOVANFiveByFourHhsrSlotGame. It supplies the symbol ids, pay
 * tables, base and free-spin reel strips, bet stepping, payline evaluation and the presentation of
 * free spins and the HHSR respin feature. Setup runs through the base class's Init* hooks:
 * InitAssetBundles is queued as a coroutine that loads textures, tile maps, sounds and particles,
 * and later hooks build sprites, fonts and animating tile maps from them. After a spin,
 * HandleReelLandedEvent drives per-reel sounds, anticipation and wild overlays.
 * AddPrePayBonusRoundsToQueue then queues bonus 1 (respin) or bonus 2 plus a free-spins task (id
 * 0), and SetSlotToPayout scores lines through SetPaylinePayout and GetMultiplierForPayout. Shared
 * flags such as m_bDoingFreeSpins, bHotHotModeActive and bPayingRespin pick the symbol ids, fonts,
 * screen positions and multipliers used by most methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using RENNOTIA.Foundation.Slot;



namespace RENNOTIA.Foundation.Slot.MerlinPlus
{
    /// <summary>
    /// Game class whose overrides plug game-specific symbols, reels, pays and feature presentation
    /// into the base slot flow; the base class drives the calls.
    /// </summary>
    public class MerlinPlusSlotGame :
     TORVOVANFiveByFourHhsrSlotGame
  {
    /// <summary>
    /// Starting value for m_eSubGameState; InitPreAssetVariables assigns it.
    /// </summary>
    protected const int ZEUS_II_INITIAL_STATE = 0;
    /// <summary>
    /// Sub-state holder, reset to ZEUS_II_INITIAL_STATE in InitPreAssetVariables.
    /// </summary>
    protected int m_eSubGameState; 

    //Core Gameplay fields / rules specific fields
    protected bool bCollapsedSymbols;
    protected int iConsecutiveCollapse;
    protected PhantomRect rHelpPageButtonRect;
    protected PhantomRect rMaxBetButtonRect;

    //--SYMBOLS--
    protected const int SYMBOL_FIRST = 0;
    /// <summary>
    /// Base-game symbol ids run from 0 (wild) to 12 (bonus). These ids index animatingSymbols, the
    /// pay table and the reel strips in InitReelProbs.
    /// </summary>
    protected const int ZEUS_II_SYMBOL_WILD = SYMBOL_FIRST;
    protected const int ZEUS_II_SYMBOL_ZEUS = 1;
    protected const int ZEUS_II_SYMBOL_PEGASUS = 2;
    protected const int ZEUS_II_SYMBOL_BOAT = 3;
    protected const int ZEUS_II_SYMBOL_HELMET = 4;
    protected const int ZEUS_II_SYMBOL_HARP = 5;
    protected const int ZEUS_II_SYMBOL_VASE = 6;
    protected const int ZEUS_II_SYMBOL_GOLD_COIN= 7;
    protected const int ZEUS_II_SYMBOL_SILVER_COIN = 8;
    protected const int ZEUS_II_SYMBOL_BRONZE_COIN = 9;
    protected const int ZEUS_II_SYMBOL_WREATH = 10;
    protected const int ZEUS_II_SYMBOL_SCROLL = 11;
    protected const int ZEUS_II_SYMBOL_BONUS = 12;
    /// <summary>
    /// Number of base symbols (13). It is also the offset from a base symbol to its free-spin twin,
    /// e.g. Zeus 1 becomes FS Zeus 14.
    /// </summary>
    protected const int BASE_SYMBOl_COUNT = 13;
    /// <summary>
    /// The first free-spin id equals the FS wild id (13). Several wild checks below compare against
    /// this constant instead of ZEUS_II_SYMBOL_FS_WILD.
    /// </summary>
    protected const int SYMBOL_FS_FIRST = BASE_SYMBOl_COUNT;
    /// <summary>
    /// Free-spin symbols mirror the base list in the same order, so each FS id is its base id plus
    /// 13; FS bonus ends up as 12 + 13 = 25.
    /// </summary>
    protected const int ZEUS_II_SYMBOL_FS_WILD = BASE_SYMBOl_COUNT;
	protected const int ZEUS_II_SYMBOL_FS_ZEUS = ZEUS_II_SYMBOL_FS_WILD + 1;
	protected const int ZEUS_II_SYMBOL_FS_PEGASUS = ZEUS_II_SYMBOL_FS_ZEUS + 1;
	protected const int ZEUS_II_SYMBOL_FS_BOAT = ZEUS_II_SYMBOL_FS_PEGASUS + 1;
	protected const int ZEUS_II_SYMBOL_FS_HELMET = ZEUS_II_SYMBOL_FS_BOAT + 1;
	protected const int ZEUS_II_SYMBOL_FS_HARP = ZEUS_II_SYMBOL_FS_HELMET + 1;
	protected const int ZEUS_II_SYMBOL_FS_VASE = ZEUS_II_SYMBOL_FS_HARP + 1;
	protected const int ZEUS_II_SYMBOL_FS_GOLD_COIN = ZEUS_II_SYMBOL_FS_VASE + 1;
	protected const int ZEUS_II_SYMBOL_FS_SILVER_COIN = ZEUS_II_SYMBOL_FS_GOLD_COIN + 1;
	protected const int ZEUS_II_SYMBOL_FS_BRONZE_COIN = ZEUS_II_SYMBOL_FS_SILVER_COIN + 1;
	protected const int ZEUS_II_SYMBOL_FS_WREATH = ZEUS_II_SYMBOL_FS_BRONZE_COIN + 1;
	protected const int ZEUS_II_SYMBOL_FS_SCROLL = ZEUS_II_SYMBOL_FS_WREATH + 1;
	protected const int ZEUS_II_SYMBOL_FS_BONUS = ZEUS_II_SYMBOL_FS_SCROLL + 1;
  	/// <summary>
  	/// Total of base plus free-spin ids (26). It sizes animatingSymbols and is assigned to
  	/// animatingSymbolCount.
  	/// </summary>
  	protected const int ZEUS_II_SYMBOL_COUNT = BASE_SYMBOl_COUNT + BASE_SYMBOl_COUNT;
    //--SYMBOLS--

    public const int ZEUS_II_NUMBER_OF_COUNTER_LOOPS = 3;
    /// <summary>
    /// Copied into the base class's small-pay sound and counter-loop settings in
    /// InitPreAssetVariables.
    /// </summary>
    public const int ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
    /// <summary>
    /// Number of bonus-trigger hit effects. It sizes the loops over m_hitParticleSystem and
    /// m_pBonusHitSprite, which hold one slot for each of the first three reels.
    /// </summary>
    public const int ZEUS_II_NUMBER_OF_BONUS_TRIGGERS = 3;

    /// <summary>
    /// Text sprite that shows the free-spin total in the closing tally panel;
    /// TransitionOutOfFreeSpins fills it in.
    /// </summary>
    protected PhantomSprite m_pCreditsWonTextSprite;
    protected PhantomTileMap m_pSymbolAnimationsTilemap;
    protected PhantomTileMap m_pFSSymbolAnimationsTilemap;
    protected PhantomTileMap m_pBonusStartButtonTilemap;
    /// <summary>
    /// Big-win tile map loaded from jsonData. It backs m_pBigWinSpriteZII and is re-bound to it in
    /// InitPhantomSpritesOnFocus.
    /// </summary>
    protected PhantomTileMap m_pBigWinTilemapZeusII; 
    /// <summary>
    /// Animating wrapper around m_pBonusStartButtonTilemap, created in InitAnimatingTileMaps and
    /// drawn through m_pStartButtonSprite.
    /// </summary>
    protected AnimatingTileMap m_pBonusStartButtonAnimTilemap; 
    /// <summary>
    /// Set once the wild sound has played in SetSlotToPayout or AdvanceWinningLines, so the sound
    /// plays at most once per spin; ResetSpinBasedVariables clears it.
    /// </summary>
    protected bool wildSoundPlayed;
    /// <summary>
    /// True while the respin bonus (id 1) is paying. GetMultiplierForPayout returns a wild
    /// multiplier only while it is set. ResetSpinBasedVariables leaves it alone while bonus 1 is
    /// current.
    /// </summary>
    protected bool bPayingRespin;
	/// <summary>
	/// The three lightning layers make up the transition into and out of free spins. They are drawn
	/// together in RenderGameOverlay and are faded back to 0 each spin.
	/// </summary>
	protected PhantomSprite m_pLightningTransitionTop;
	protected PhantomSprite m_pLightningTransitionCenter;
	protected PhantomSprite m_pLightningTransitionBottom;
	protected PhantomSprite m_pBigWinSpriteZII;
    protected PhantomTileMap m_pLightningTransitionTopTileMap;
    protected PhantomTileMap m_pLightningTransitionCenterTileMap;
    protected PhantomTileMap m_pLightningTransitionBottomTileMap;
    protected PhantomTexture m_pStartButtonTexture;
    protected PhantomSprite m_pStartButtonSprite;
    protected PhantomTexture m_pCreditsAwardedTexture;
    protected PhantomSprite m_pCreditsAwardedSprite;
    protected PhantomTexture m_pWhiteTransitionFlashTexture;
    protected PhantomSprite m_pWhiteTransitionFlashSprite;
    protected PhantomFont winFSMeterSmallFont;
    protected PhantomFont winFSMeterMediumFont;
    protected PhantomFont winFSMeterLargeFont;
    protected PhantomSprite m_pFreeSpinsRemainTextSprite;
  

    /// <summary>
    /// Holds the bundle's JSON atlas data after InitAssetBundles. Most tile maps and the help-page
    /// textures are looked up from it by name.
    /// </summary>
    protected PhantomJSONData jsonData = new PhantomJSONData();

    protected PhantomSample Lightning1;
    protected PhantomSample baseToBonusTransitioPhantomSample;
    protected PhantomSample m_pBonusTally;
    protected PhantomSample wildAnimationv2Sample;

    /// <summary>
    /// One particle system per bonus-trigger reel (0 to 2), each loaded from its own numbered
    /// effect file in InitAssetBundles.
    /// </summary>
    protected PhantomParticleSystem[] m_hitParticleSystem = new PhantomParticleSystem[3];
    protected PhantomSprite[] m_pBonusHitSprite = new PhantomSprite[3];


    /// <summary>
    /// Wild 2X overlays indexed [reel, row]. Rows 1 to 4 are the visible rows used by the code
    /// below, so row 0 of each reel is built but never shown.
    /// </summary>
    protected PhantomSprite[,] m_pSpriteWild2XOverlayLanding = new PhantomSprite[5, 5];
    protected PhantomSprite[,] m_pSpriteWild2XOverlayLooping = new PhantomSprite[5, 5];
    /// <summary>
    /// Sound for a wild's 2X overlay landing. It is created at field init and filled with LoadSound
    /// in InitAssetBundles.
    /// </summary>
    protected PhantomSample pSample_2XLanding = new PhantomSample();

    /// <summary>
    /// Fifteen messages; GetEncouragementText picks one through rwrEncouragement, which
    /// InitPreAssetVariables builds over the range 0 to 15.
    /// </summary>
    protected string[] encouragementStrings = {"Good luck!", "Happy Spinning!", "Win! Win! Win!", "Can you get a 5-pay this spin?", "You gotta spend big to win big!", "Spin to win!", "Feed me!", "Keep winning!", "Best of luck!", "Bonne chance!", "Luck!", "Cash is coming your way!", "Do not stop now!", "A bonus round cometh!", "Big wins are around the corner!" };
    protected RandomWithoutRepeat rwrEncouragement;

    protected UnityEngine.Texture2D bigWinTexture000;
    protected UnityEngine.Texture2D bigWinTexture001;
    protected UnityEngine.Texture2D bigWinTexture002;
    protected UnityEngine.Texture2D font5x4DynamicCreditsL;
    protected UnityEngine.Texture2D font5x4DynamicCreditsM;
    protected UnityEngine.Texture2D font5x4DynamicCreditsS;
    protected UnityEngine.Texture2D reelplate_FreeSpins;
    protected UnityEngine.Texture2D Transition_Bottom;
    protected UnityEngine.Texture2D Transition_Text000;
    protected UnityEngine.Texture2D Transition_Text001;
    protected UnityEngine.Texture2D Transition_Text002;
    protected UnityEngine.Texture2D Transition_Text003;
    protected UnityEngine.Texture2D Transition_Top;
    /// <summary>
    /// Asset bundle opened in InitAssetBundles and unloaded at the end of it. FlushAllTextures
    /// flushes it only when it is not null.
    /// </summary>
    private PhantomAssetBundle bundle;

    protected UnityEngine.Texture2D[] JsonZuesBonusFiles = new UnityEngine.Texture2D[8];
    protected string[] JsonZuesBonusTxtFiles = new string[8];

    protected UnityEngine.Texture2D[] JsonZuesSymbols = new UnityEngine.Texture2D[7];
    protected string[] JsonZuesSymbolsTxtFiles = new string[7];

        /***************************** Initialization Methods ***************************/
    
    public MerlinPlusSlotGame()
    {
    }
    
        /// <summary>
        /// Display name of this slot.
        /// </summary>
        public override string GetSlotName() { return "Age Of Merlin+"; }


 
        /// <summary>
        /// Maps a bonus unique id to a stats label. Id 0 is the FREE_SPINS task queued in
        /// AddPrePayBonusRoundsToQueue; every other id yields an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0: return "Free Spins";
                default: break;
            }
            return string.Empty;
        }
    
    /// <summary>
    /// Runs the base setup first, then builds paylines, pays, reels and the base reel strips. It
    /// saves the reels only after InitReelProbs has set the strips and positions. InitBonusCoords
    /// is an empty override here.
    /// </summary>
    public override void Init()
    {
        base.Init();
        InitPaylineRenderer();
        InitSymbolPays();
        InitReels();
        InitReelProbs();
        SetSavedReels();
        InitBonusCoords();
    }
    
        /// <summary>
        /// Stores the revision keyword string and logs the value from GetLastRevInfo at TRIVIAL
        /// debug level.
        /// </summary>
        protected override void InitRevInfo()
        {
            revKeywordSubstitionIdString = "$Id: MerlinSlotGame.cs 20593 2013-11-26 20:57:48Z jdoe $:";
            PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
        }
    
    /// <summary>
    /// Decides whether the repeat-bet button may fire. The cost is line bet times half the lines
    /// bet, because each bet step covers two lines: 50 lines at 1 per line costs 25, plus
    /// betPerLine * m_iFeatureBet when HHSR mode is on.
    /// </summary>
    public override bool OkToFireRepeatBet()
    {
        long betAmount = m_iBetPerLine * (m_iPaylinesBetCount / 2);

        if (bHotHotModeActive)
        {
            betAmount += (m_iBetPerLine * m_iFeatureBet);
        }
        // During free spins, any pending bonus task other than FREE_SPINS blocks the spin.
        // Otherwise a spin is allowed only while spins remain and the game is placing bets; no
        // credits are checked.
        if (m_bDoingFreeSpins)
        {
            if (m_CurrentBonusStack.Size() > 0 && m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS)
            {
                return false;
            }
            if (FreeSpinsRemain() && m_eGameState == GameStates.PLACING_BETS)
            {
                return true;
            }
        }
        else if (m_bTournamentMode)
        {
            // Tournament play needs only a non-zero bet and a finished countup and spin, because
            // DoPlayRepeatBet charges no credits in that mode.
            if (m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && IsCountupAndSpinCompleted())
            {
                return true;
            }
        }
        else
        {
            // Normal play refuses while any bonus is active or queued. It then requires enough
            // credits for the cost computed above.
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
            {
                return false;
            }
            if (m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && m_iCredits >= betAmount && IsCountupAndSpinCompleted())
            {
                return true;
            }
        }
        return false;
    }

        /// <summary>
        /// Checks max bet using the maximum line bet across all paylines, halved as in
        /// OkToFireRepeatBet. The feature-bet term uses the current m_iBetPerLine, not the maximum.
        /// </summary>
        public override bool OkToFireMaxBet()
        {
            long betAmount = GetMaxBetPerLine() * (m_iNumberOfPaylines / 2);
            if (bHotHotModeActive)
                betAmount += m_iBetPerLine * m_iFeatureBet;
            // Max bet is never offered during free spins or while a bonus is active or queued.
            if ( m_bDoingFreeSpins)
            {
                return false;
            }
            else if ( m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0 )
            {
                return false;
            }
            else if ( m_bTournamentMode)
            {
                return IsCountupAndSpinCompleted();
            }
            return ( m_iCredits >= betAmount && IsCountupAndSpinCompleted() );
        }
    
    /// <summary>
    /// Starts a spin. Free spins use up one spin and count a stat without charging credits.
    /// Tournament mode forces max lines and max bet but charges nothing. Normal play charges (lines
    /// / 2) * betPerLine plus the feature bet when HHSR is on.
    /// </summary>
    public override void DoPlayRepeatBet()
    {
        m_eGameState = GameStates.SPINNING_REELS;
        
        if (m_bDoingFreeSpins)
        {
            m_iNumberOfFreeSpins -= 1;
            m_iStatsFreeSpinCount++;
        }
        else
        {
        if (m_bTournamentMode)
        {
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = GetMaxBetPerLine();
        }
            // UpdatePlacingBetsState runs before the charge, so the deduction uses the bet values
            // left after that call.
            UpdatePlacingBetsState();
            if (!m_bTournamentMode)
            {
                m_iCredits -= (m_iPaylinesBetCount / 2) * m_iBetPerLine;
                if (bHotHotModeActive)
                {
                    m_iCredits -= m_iFeatureBet * m_iBetPerLine;
                }
            }
        }
        
        // Clean-up, reel start and the play-button effect run on every path, whatever kind of spin
        // this is.
        PreSpinCleanUp();
        SetAllReelsToSpin();
        m_iMaxRepeatPlayState = 2;
        playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());

        // Plays the max-bet sound when lines times bet equals all paylines at the max line bet,
        // e.g. 50 * max. Free spins never play it.
        if (m_iPaylinesBetCount * m_iBetPerLine == m_iNumberOfPaylines * GetMaxBetPerLine() && !m_bDoingFreeSpins)
        {
            m_pSampleMaxBet.Play();
        }
    }
    
    /// <summary>
    /// Steps the line bet up by two lines and wraps past the maximum, so 48 goes to 50 and 50 goes
    /// to 2. Symbols go idle, the line sound for the new count plays, and HHSR mode is toggled off
    /// the base game's active state.
    /// </summary>
    public override void DoBetOnePayline()
    {
        if (m_eGameState != GameStates.PLACING_BETS)
        {
            m_eGameState = GameStates.PLACING_BETS;
        }
        m_iPaylinesBetCount += 2;
        if (m_iPaylinesBetCount > m_iNumberOfPaylines)
        {
            m_iPaylinesBetCount = 2;
        }
        m_bIncreasedPaylineBetCount = true;
        m_bShowingSolidPaylines = true;
        // set all reels to idle: move all symbols to idle animation
        SetAllSymbolsState(SymbolStates.IDLE);
        m_iMaxRepeatPlayState = 1;
        // The fresh sample is replaced at once by the lineSamples entry. The index (count - 1) / 2
        // maps 2 lines to 0 and 50 lines to 24.
        if (m_pLineBetSound == null)
        {
            m_pLineBetSound = new PhantomSample();
        }
        m_pLineBetSound = this.lineSamples[(int)((m_iPaylinesBetCount - 1) / 2)];
        this.m_pLineBetSound.Play();

        if (bHotHotModeActive && !m_bDoingFreeSpins)
        {
            ToggleHotHotMode();
        }

        // Runs after the count change so the max-bet HHSR check sees the new line count.
        CheckForMaxBetHHSRActivation();
    }
    
    /// <summary>
    /// Steps down by two lines and wraps from 2 to 0, which is below 1, back to m_iNumberOfPaylines
    /// (50). The rest mirrors DoBetOnePayline.
    /// </summary>
    public override void DoBetOneLessPayline()
    {
        if (m_eGameState != GameStates.PLACING_BETS)
        {
            m_eGameState = GameStates.PLACING_BETS;
        }
        m_iPaylinesBetCount -= 2;
        if (m_iPaylinesBetCount < 1)
        {
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }
        m_bIncreasedPaylineBetCount = true;
        m_bShowingSolidPaylines = true;
        // set all reels to idle: move all symbols to idle animation
        SetAllSymbolsState(SymbolStates.IDLE);
        m_iMaxRepeatPlayState = 1;
        if (m_pLineBetSound == null)
        {
            m_pLineBetSound = new PhantomSample();
        }
        m_pLineBetSound = this.lineSamples[(int)((m_iPaylinesBetCount - 1) / 2)];
        this.m_pLineBetSound.Play();

        if (bHotHotModeActive && !m_bDoingFreeSpins)
        {
            ToggleHotHotMode();
        }

        CheckForMaxBetHHSRActivation();

    }
    
     /// <summary>
     /// Picks the next line count from the current bet, which is betPerLine * lines without
     /// halving. Below 5 selects 2 lines, below 50 selects 10, below 100 selects 20, and so on up
     /// to 50. At 250 or more no branch matches and only the sound plays. Each branch also resets
     /// the line bet to CONFIG_defaultBetPerLine.
     /// </summary>
     public override void HandleIncreaseBetButton(ButtonEvent e)
    {
        long iCurBet = m_iBetPerLine * m_iPaylinesBetCount;
        if (iCurBet < 5)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 2;
        }
        else if (iCurBet < 50)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 10;
        }
        else if (iCurBet < 100)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 20;
        }
        else if (iCurBet < 150)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 30;
        }
        else if (iCurBet < 200)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 40;
        }
        else if (iCurBet < 250)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 50;
        }
        // Clamps to the game's payline count in case a branch picked more lines than the slot has.
        if (m_iPaylinesBetCount > m_iNumberOfPaylines)
        {
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        if (m_pLineBetSound == null)
        {
            m_pLineBetSound = new PhantomSample();
        }
        m_pLineBetSound = this.lineSamples[(int)((m_iPaylinesBetCount - 1) / 2)];
        m_pLineBetSound.Play();
        m_iMaxRepeatPlayState = 1;
    }
    
     /// <summary>
     /// Mirror of HandleIncreaseBetButton using strict greater-than thresholds. For example, 120
     /// selects 20 lines and 260 selects 50, while a bet of 5 or less changes nothing before the
     /// sound plays.
     /// </summary>
     public override void HandleDecreaseBetButton(ButtonEvent e)
    {
        long iCurBet = m_iBetPerLine * m_iPaylinesBetCount;
        if (iCurBet > 250)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 50;
        }
        else if (iCurBet > 200)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 40;
        }
        else if (iCurBet > 150)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 30;
        }
        else if (iCurBet > 100)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 20;
        }
        else if (iCurBet > 50)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 10;
        }
        else if (iCurBet > 5)
        {
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 2;
        }

        if (m_pLineBetSound == null)
        {
            m_pLineBetSound = new PhantomSample();
        }
        m_pLineBetSound = this.lineSamples[(int)((m_iPaylinesBetCount - 1) / 2)];
        m_pLineBetSound.Play();
        m_iMaxRepeatPlayState = 1;
    }
    
    /// <summary>
    /// Builds one SPECIFIC_SYMBOLS win for the scatter symbol. The count is clamped to 0 to 5, and
    /// the payout is pay(count) * betPerLine * (lines / 2) * multipliers. The line is added and
    /// broadcast only when the payout is positive. In this game GetScatterSymbol returns -1.
    /// </summary>
    public override void SetScatterPayout()
    {
        WinningLineInfo newInfo = new WinningLineInfo();
        int iCount = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
        
        if (iCount < 0)
        {
            iCount = 0;
        }
        else if (iCount > 5)
        {
            iCount = 5;
        }
        
        long iScatterPayout = GetSymbolPayout(GetScatterSymbol(), iCount) * m_iBetPerLine * (m_iPaylinesBetCount / 2);
        
        if (iScatterPayout > 0)
        {
            newInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            newInfo.paylineIndex = -1;
            newInfo.creditsWon = iScatterPayout * GetMultiplierForPayout() * m_iPowerMultiplier;
            newInfo.winningSymbolCount = iCount;
            newInfo.ClearWinningSymbols();
            newInfo.AddWinningSymbol(GetScatterSymbol());
            
            // Marks every visible cell, rows 1 to GetSlotRowCount, that shows the scatter symbol
            // so those cells are highlighted with the win.
            for (int i = 0; i < m_iNumberOfReels; i++)
            {
                for (int c = 1; c <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); c++)
                {
                    if (GetSymbolImageIndex(i, c) == GetScatterSymbol())
                    {
                        newInfo.AddSymbolOfInterest(i, c);
                    }
                }
            }
            
            newInfo.text = "Scatter Pays " + newInfo.creditsWon.ToString();
            
            AddWinningLine(newInfo);
            
            SlotEventDispatcher.Broadcast(new SlotEventScatterPay(iCount, m_bDoingFreeSpins, newInfo.creditsWon));
        }
    }
    
    /// <summary>
    /// Sets game constants before any asset exists: 50 paylines with two lines per bet step, all 50
    /// lines bet at the default line bet, 4 paycharts and 26 animating symbols.
    /// </summary>
    public override void InitPreAssetVariables()
    {
        base.InitPreAssetVariables();
        rwrEncouragement = new RandomWithoutRepeat(0, 15);
        m_eSubGameState = ZEUS_II_INITIAL_STATE;
        
        animatingSymbolCount = ZEUS_II_SYMBOL_COUNT;
        m_iNumberOfPaylines = 50;
        m_iNumberOfPaycharts = 4;
        m_iLinesPerBet = 2;
        m_iPaylinesBetCount = 50;
        m_iBetPerLine = CONFIG_defaultBetPerLine;
        m_iNumberOfSmallPaySounds = ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS;
        m_iNumberOfNormalPayCounterLoops = ZEUS_II_NUMBER_OF_COUNTER_LOOPS;
        
        // Raises the denomination draw rects for indices 0 to 16 by 0.03 of screen height.
        for (int i = ZEUS_II_SYMBOL_WILD; i < 17; i++)
        {
            denomDrawRects[i].y -= 0.03f;
        }
        
        // HHSR starts off here. InitPostAssetVariables calls ToggleHotHotMode once after assets
        // load.
        bHotHotModeActive = false;
        bDoingHotHotRespin = false;
        m_iNumberRespinsToDo = 0;
    }
    
    /// <summary>
    /// Per-spin reset. While the respin bonus (id 1) is current, bPayingRespin and the looping 2X
    /// overlays are kept so held wilds keep their multiplier visuals across respins. Otherwise the
    /// overlays fade out over 250 ms.
    /// </summary>
    public override void ResetSpinBasedVariables()
    {
        base.ResetSpinBasedVariables();
        if (GetCurrentBonusID() != 1)
        {
            bPayingRespin = false;
        }
        m_pLightningTransitionTop.SetFadeLevel(0);
        m_pLightningTransitionCenter.SetFadeLevel(0);
        m_pLightningTransitionBottom.SetFadeLevel(0);
        wildSoundPlayed = false;
        if (GetCurrentBonusID() != 1)
        {
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    m_pSpriteWild2XOverlayLooping[i, j].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250f);
                }
            }
        }
    }
    
    public override void InitBonusCoords()
    {
    }
    
    /// <summary>
    /// Fills iSymbolRank for Zeus to Silver Coin in both symbol sets, with FS ids 14 to 21 sharing
    /// the ranks of base ids 1 to 8. It then registers five pay values per symbol. Wild and bonus
    /// symbols in both sets get all-zero pays.
    /// </summary>
    public override void InitSymbolPays()
    {
        base.InitSymbolPays();
        
        iSymbolRank[1] = 0; // Zeus
        iSymbolRank[2] = 1; // Pegasus
        iSymbolRank[3] = 2; // Boat
        iSymbolRank[4] = 3; // Helmet
        iSymbolRank[5] = 4; // Harp
        iSymbolRank[6] = 5; // Vase
        iSymbolRank[7] = 6; // Gold Coin
        iSymbolRank[8] = 7; // Silver Coin
        iSymbolRank[14] = 0;
        iSymbolRank[15] = 1;
        iSymbolRank[16] = 2;
        iSymbolRank[17] = 3;
        iSymbolRank[18] = 4;
        iSymbolRank[19] = 5;
        iSymbolRank[20] = 6;
        iSymbolRank[21] = 7;

        AddSymbolPay(ZEUS_II_SYMBOL_WILD, 0, 0, 0, 0, 0);
        AddSymbolPay(ZEUS_II_SYMBOL_ZEUS, 0, 2, 20, 50, 150); // Zeus
        AddSymbolPay(2, 0, 0, 15, 50, 150); // Pegasus
        AddSymbolPay(3, 0, 0, 15, 50, 150); // Boat
        AddSymbolPay(4, 0, 0, 15, 50, 150); // Helmet
        AddSymbolPay(5, 0, 0, 10, 40, 150); // Harp
        AddSymbolPay(6, 0, 0, 10, 40, 150); // Vase
        AddSymbolPay(7, 0, 0, 10, 40, 150); // Gold Coin
        AddSymbolPay(8, 0, 0, 10, 40, 150); // Silver Coin
        AddSymbolPay(9, 0, 0, 5, 25, 100); // Bronze Coin
        AddSymbolPay(10, 0, 0, 5, 25, 100); // Wreath
        AddSymbolPay(11, 0, 0, 5, 25, 100); // Scroll

        // The free-spin table repeats the base table at ids offset by 13, so a line pays the same
        // in both modes.
        AddSymbolPay(13, 0, 0, 0, 0, 0);
        AddSymbolPay(14, 0, 2, 20, 50, 150); // Zeus
        AddSymbolPay(15, 0, 0, 15, 50, 150); // Pegasus
        AddSymbolPay(16, 0, 0, 15, 50, 150); // Boat
        AddSymbolPay(17, 0, 0, 15, 50, 150); // Helmet
        AddSymbolPay(18, 0, 0, 10, 40, 150); // Harp
        AddSymbolPay(19, 0, 0, 10, 40, 150); // Vase
        AddSymbolPay(20, 0, 0, 10, 40, 150); // Gold Coin
        AddSymbolPay(21, 0, 0, 10, 40, 150); // Silver Coin
        AddSymbolPay(22, 0, 0, 5, 25, 100); // Bronze Coin
        AddSymbolPay(23, 0, 0, 5, 25, 100); // Wreath
        AddSymbolPay(24, 0, 0, 5, 25, 100); // Scroll
        AddSymbolPay(ZEUS_II_SYMBOL_BONUS, 0, 0, 0, 0, 0);
        AddSymbolPay(ZEUS_II_SYMBOL_FS_BONUS, 0, 0, 0, 0, 0);

    }
    
        /// <summary>
        /// Queues the bundle-loading coroutine after the base class's own loaders.
        /// </summary>
        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(InitAssetBundles());
        }
        /// <summary>
        /// Coroutine that yields one frame at a time until the bundle is ready, then loads
        /// textures, the JSON atlas, tile maps, sounds and hit particles. It unloads the bundle and
        /// calls EndInitCoroutine to let the init queue move on. Later Init* hooks use fields
        /// assigned here, such as reelplate_FreeSpins and the tile maps.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            bundle = new PhantomAssetBundle();
            bundle.Init("MerlinPlus.unity3d", ZeusIIBundleVersion);

            while (!bundle.ReadyForLoad())
            {
                yield return null;
            }

            // The dynamic credit fonts reuse the base win-meter font textures rather than loading
            // their own.
            font5x4DynamicCreditsL = fontWinMeterDynamicFontL;
            font5x4DynamicCreditsM = fontWinMeterDynamicFontM;
            font5x4DynamicCreditsS = fontWinMeterDynamicFontS;
            freeSpinReelPlateHotHotTexture = bundle.Load<UnityEngine.Texture2D>("Reelplate_FreeSpins_HHSR");
            reelPlateHotHotTexture = bundle.Load<UnityEngine.Texture2D>("Reelplate_Base_HHSR");
            reelPlateTexture = bundle.Load<UnityEngine.Texture2D>("Reelplate_Base");
            reelplate_FreeSpins = bundle.Load<UnityEngine.Texture2D>("Reelplate_FreeSpins");
          

            //==========HELP AND PAYTABLE TEXTURES============//

            string[] jsonStrings = new string[] {
                    "ZeusII_Bonus1", "ZeusII_Bonus2", "ZeusII_Bonus3", "ZeusII_Bonus4",
                    "ZeusII_Bonus5", "ZeusII_Bonus6", "ZeusII_Bonus7", "ZeusII_Bonus8",
                    "ZeusII_SymbolsHelpScreens_PLUS1", "ZeusII_SymbolsHelpScreens_PLUS2", "ZeusII_SymbolsHelpScreens_PLUS3", "ZeusII_SymbolsHelpScreens_PLUS4",
                    "ZeusII_SymbolsHelpScreens_PLUS5", "ZeusII_SymbolsHelpScreens_PLUS6", "ZeusII_SymbolsHelpScreens_PLUS7", "ZeusII_SymbolsHelpScreens_PLUS8"
                    
                    };

            // One texture per JSON name, loaded in the same order so jsonData.Load can pair names
            // with textures by index.
            UnityEngine.Texture2D[] jsonTextures = new UnityEngine.Texture2D[jsonStrings.Length];

            for (int i = 0; i < jsonTextures.Length; i++)
            {
                jsonTextures[i] = bundle.Load<UnityEngine.Texture2D>(jsonStrings[i]);
            }

            jsonData.Load(bundle, jsonStrings, string.Empty, jsonTextures);
            m_pBigWinTilemapZeusII = new PhantomTileMap(jsonData, "BigWin", 1280, 720);
	        m_pLightningTransitionTopTileMap = new PhantomTileMap(jsonData, "Transition_Top", 1280, 720, 1f, 1.031746f);
	        m_pLightningTransitionBottomTileMap = new PhantomTileMap(jsonData, "Transition_Bottom", 1280, 720, 1f, 1.5793651f);
	        m_pLightningTransitionCenterTileMap = new PhantomTileMap(jsonData, "Transition_Text", 1280, 720, 1f, 1.0669291f);
            m_pWhiteTransitionFlashTexture = new PhantomTexture(jsonData, "WhiteFlash", 1280, 720); 
	        m_pBonusStartButtonTilemap = new PhantomTileMap(jsonData, "PressToStartButton", 1280, 720);
            // The static free-spin symbol map is built on the same line as the tally texture; both
            // come from jsonData.
            m_pCreditsAwardedTexture = new PhantomTexture(jsonData, "TallyBackground", 1280, 720); m_pStaticFSSymbolTilemap = new PhantomTileMap(jsonData, "SymbolsFreeSpinStill", 1242, 700);
            // The HHSR static symbol map and the base static map are built from the same atlas
            // name, as two separate instances.
            m_pStaticHHSymbolTilemap = new PhantomTileMap(jsonData, "SymbolsBaseStill", 1242, 700);
	        m_pFSSymbolAnimationsTilemap = new PhantomTileMap(jsonData, "SymbolsFreeSpinAnim", 1242, 700);
            m_pSymbolAnimationsTilemap = new PhantomTileMap(jsonData, "SymbolsBaseAnims", 1242, 700);
            m_pStaticSymbolTilemap = new PhantomTileMap(jsonData, "SymbolsBaseStill", 1242, 700);
            
            baseToBonusTransitioPhantomSample = new PhantomSample();
            this.baseToBonusTransitioPhantomSample.LoadSound(bundle, "BaseToBonusTransition");
            Lightning1 = new PhantomSample();
            Lightning1.LoadSound(bundle, "Lightning1");
            m_pBonusTally = new PhantomSample();
            m_pBonusTally.LoadSound(bundle, "Bonus_Tallyv2");
            wildAnimationv2Sample = new PhantomSample();
            wildAnimationv2Sample.LoadSound(bundle, "Wild_Animationv2");
            freeSpinIntroSample.LoadSound(bundle, "FreeSpinIntro");
            freeSpinMusicSample.LoadSound(bundle, "FreeSpinMusic");
            pSample_2XLanding.LoadSound(bundle, "2XWildMult");

            // Each hit effect loads the effect file numbered i + 1 and is wrapped in a sprite.
            // InitPhantomSprites rebuilds these sprites later.
            for (int i = 0; i < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; i++)
            {
                m_hitParticleSystem[i] = new PhantomParticleSystem();
                m_hitParticleSystem[i].LoadFromEFXFile(bundle, "Hit" + (i + 1).ToString());
                m_pBonusHitSprite[i] = new PhantomSprite(m_hitParticleSystem[i]);
            }
            // Unloaded only after every Load and LoadSound call above, since all of them read from
            // the bundle.
            bundle.Unload();
            InitCoroutineQueue.EndInitCoroutine();
        }

    /// <summary>
    /// Builds the free-spin reel plate drawable at the slot's reel-plate size from the texture
    /// loaded in InitAssetBundles.
    /// </summary>
    public override void InitPhantomTextures()
    {
        base.InitPhantomTextures();
        freeSpinReelPlateDrawable = new PhantomTexture(reelplate_FreeSpins, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
    }
    
    public override void InitPhantomTileMaps()
    {
        base.InitPhantomTileMaps();
    }
    
    /// <summary>
    /// Builds one AnimatingTileMap per symbol id (26 in all). Wild, Zeus and bonus get an animation
    /// map and a frame range. The rest pass a null animation map and only draw their static tile.
    /// </summary>
    public override void InitAnimatingTileMaps()
    {
        base.InitAnimatingTileMaps();
        
        
        animatingSymbols = new AnimatingTileMap[ZEUS_II_SYMBOL_COUNT];
        
        
        animatingSymbols[ZEUS_II_SYMBOL_WILD] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, 0, 36, 83, 16);//wild
        animatingSymbols[ZEUS_II_SYMBOL_ZEUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, 1, 84, 117, 16);//zeus
        animatingSymbols[ZEUS_II_SYMBOL_PEGASUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 2, 0, 0, 16);//pegasus
        animatingSymbols[ZEUS_II_SYMBOL_BOAT] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 3, 0, 0, 16);//boat
        animatingSymbols[ZEUS_II_SYMBOL_HELMET] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 4, 0, 0, 16);//helmet
        animatingSymbols[ZEUS_II_SYMBOL_HARP] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 5, 0, 0, 16);//harp
        animatingSymbols[ZEUS_II_SYMBOL_VASE] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 6, 0, 0, 16);//vase
        animatingSymbols[ZEUS_II_SYMBOL_GOLD_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 7, 0, 0, 16);//gold
        animatingSymbols[ZEUS_II_SYMBOL_SILVER_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 8, 0, 0, 16);//silver
        animatingSymbols[ZEUS_II_SYMBOL_BRONZE_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 9, 0, 0, 16);//bronze
        animatingSymbols[ZEUS_II_SYMBOL_WREATH] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 10, 0, 0, 16);//wreath
        animatingSymbols[ZEUS_II_SYMBOL_SCROLL] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 11, 0, 0, 16);//scroll
        animatingSymbols[ZEUS_II_SYMBOL_BONUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, 12, 0, 35, 16);//bonus
        
        
        // The free-spin entries reuse the base entries' tile indexes and frame ranges, pointed at
        // the free-spin maps.
        animatingSymbols[ZEUS_II_SYMBOL_FS_WILD] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, m_pFSSymbolAnimationsTilemap, 0, 36, 83, 16);//wild
        animatingSymbols[ZEUS_II_SYMBOL_FS_ZEUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, m_pFSSymbolAnimationsTilemap, 1, 84, 117, 16);//zeus
        animatingSymbols[ZEUS_II_SYMBOL_FS_PEGASUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 2, 0, 0, 16);//pegasus
        animatingSymbols[ZEUS_II_SYMBOL_FS_BOAT] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 3, 0, 0, 16);//boat
        animatingSymbols[ZEUS_II_SYMBOL_FS_HELMET] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 4, 0, 0, 16);//helmet
        animatingSymbols[ZEUS_II_SYMBOL_FS_HARP] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 5, 0, 0, 16);//harp
        animatingSymbols[ZEUS_II_SYMBOL_FS_VASE] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 6, 0, 0, 16);//vase
        animatingSymbols[ZEUS_II_SYMBOL_FS_GOLD_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 7, 0, 0, 16);//gold
        animatingSymbols[ZEUS_II_SYMBOL_FS_SILVER_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 8, 0, 0, 16);//silver
        animatingSymbols[ZEUS_II_SYMBOL_FS_BRONZE_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 9, 0, 0, 16);//bronze
        animatingSymbols[ZEUS_II_SYMBOL_FS_WREATH] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 10, 0, 0, 16);//wreath
        animatingSymbols[ZEUS_II_SYMBOL_FS_SCROLL] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 11, 0, 0, 16);//scroll
        animatingSymbols[ZEUS_II_SYMBOL_FS_BONUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, m_pFSSymbolAnimationsTilemap, 12, 0, 35, 16);//bonus
        
        
        // Animating wrapper for the start button used on the free-spins intro screen.
        m_pBonusStartButtonAnimTilemap = new AnimatingTileMap(m_pBonusStartButtonTilemap, 0, 39, 16, true);
    }
    
    /// <summary>
    /// Builds three free-spin win-meter fonts from the large, medium and small textures. Each glyph
    /// rect is in normalized texture coordinates. In the large font each digit is 0.0488 wide and
    /// starts where the previous one ends, e.g. '0' at 0.0918 and '1' at 0.0918 + 0.0488 = 0.1406.
    /// </summary>
    public override void InitPhantomFonts()
    {
        base.InitPhantomFonts();
        winFSMeterLargeFont = new PhantomFont(font5x4DynamicCreditsL, 1024, 128);
        winFSMeterLargeFont.SetPixelPerScreenDimensions(1280, 720);
        winFSMeterLargeFont.AddCharacter('$', new PhantomRect(0.0f, 0.0f, 0.042f, 0.65f));
        winFSMeterLargeFont.AddCharacter(',', new PhantomRect(0.042f, 0.0f, 0.0254f, 0.65f));
        winFSMeterLargeFont.AddCharacter('.', new PhantomRect(0.0674f, 0.0f, 0.0244f, 0.65f));
        winFSMeterLargeFont.AddCharacter('0', new PhantomRect(0.0918f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('1', new PhantomRect(0.1406f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('2', new PhantomRect(0.1895f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('3', new PhantomRect(0.2383f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('4', new PhantomRect(0.2871f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('5', new PhantomRect(0.3359f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('6', new PhantomRect(0.3848f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('7', new PhantomRect(0.4336f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('8', new PhantomRect(0.4824f, 0.0f, 0.0488f, 0.65f));
        winFSMeterLargeFont.AddCharacter('9', new PhantomRect(0.5313f, 0.0f, 0.0488f, 0.65f));
        winFSMeterMediumFont = new PhantomFont(font5x4DynamicCreditsM, 512, 128);
        winFSMeterMediumFont.SetPixelPerScreenDimensions(1280, 720);
        winFSMeterMediumFont.AddCharacter('$', new PhantomRect(0.0f, 0.0f, 0.084f, 0.65f));
        winFSMeterMediumFont.AddCharacter(',', new PhantomRect(0.084f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('.', new PhantomRect(0.1348f, 0.0f, 0.0488f, 0.65f));
        winFSMeterMediumFont.AddCharacter('0', new PhantomRect(0.1836f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('1', new PhantomRect(0.2344f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('2', new PhantomRect(0.2852f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('3', new PhantomRect(0.3359f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('4', new PhantomRect(0.3867f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('5', new PhantomRect(0.4375f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('6', new PhantomRect(0.4883f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('7', new PhantomRect(0.5391f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('8', new PhantomRect(0.5898f, 0.0f, 0.0508f, 0.65f));
        winFSMeterMediumFont.AddCharacter('9', new PhantomRect(0.6406f, 0.0f, 0.0508f, 0.65f));
        winFSMeterSmallFont = new PhantomFont(font5x4DynamicCreditsS, 256f, 128f);
        winFSMeterSmallFont.SetPixelPerScreenDimensions(1280, 720);
        winFSMeterSmallFont.AddCharacter('$', new PhantomRect(0.0f, 0.0f, 0.168f, 0.65f));
        winFSMeterSmallFont.AddCharacter(',', new PhantomRect(0.168f, 0.0f, 0.1016f, 0.65f));
        winFSMeterSmallFont.AddCharacter('.', new PhantomRect(0.2695f, 0.0f, 0.0977f, 0.65f));
        winFSMeterSmallFont.AddCharacter('0', new PhantomRect(0.3672f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('1', new PhantomRect(0.4219f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('2', new PhantomRect(0.4766f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('3', new PhantomRect(0.5313f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('4', new PhantomRect(0.5859f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('5', new PhantomRect(0.6406f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('6', new PhantomRect(0.6953f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('7', new PhantomRect(0.75f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('8', new PhantomRect(0.8047f, 0.0f, 0.0547f, 0.65f));
        winFSMeterSmallFont.AddCharacter('9', new PhantomRect(0.8594f, 0.0f, 0.0547f, 0.65f));
    }
    
    /// <summary>
    /// Big-win text uses the large free-spin font, centered both ways. The two HUD texts are moved
    /// to this layout's anchor points.
    /// </summary>
    public override void InitPhantomTexts()
    {
        base.InitPhantomTexts();
        bigWinText = new PhantomText(winFSMeterLargeFont);
        bigWinText.SetMiddleAligned();
        bigWinText.SetCenterAligned();
        bigWinText.SetAnchorPosition(-1, -1);
        torvovanCreditsPerLineText.SetAnchorPosition(0.5109375f, 0.9298611f);
        torvovanLinesPlayedText.SetAnchorPosition(0.328125f, 0.93472224f);
    }
    
    /// <summary>
    /// Creates overlay sprites, all starting invisible at fade 0, and places them in normalized
    /// screen coordinates. The credits-won text sits 0.1 right and 0.075 below the tally panel's
    /// midpoint.
    /// </summary>
    public override void InitPhantomSprites()
    {
        base.InitPhantomSprites();
        m_pBigWinSpriteZII = new PhantomSprite(m_pBigWinTilemapZeusII);
        m_pBigWinSpriteZII.SetFadeLevel(0.0f);
        m_pBigWinSpriteZII.SetMidPosition(0.50039065f, 0.3472222222222222f);
        m_pCreditsAwardedSprite = new PhantomSprite(m_pCreditsAwardedTexture);
        m_pCreditsAwardedSprite.SetFadeLevel(0.0f);
        m_pCreditsAwardedSprite.SetMidPosition(0.5f, 0.4f);
        m_pCreditsAwardedSprite.SetScale(1.25f);
        m_pCreditsWonTextSprite = new PhantomSprite(string.Empty, winFSMeterLargeFont);
        m_pCreditsWonTextSprite.SetMidPosition(m_pCreditsAwardedSprite.GetMidPosition().x + 0.1f, m_pCreditsAwardedSprite.GetMidPosition().y + .075f);
        m_pFreeSpinsRemainTextSprite = new PhantomSprite(string.Empty, winMeterLargeFont);
        m_pFreeSpinsRemainTextSprite.SetScale(0.9f);
        m_pLightningTransitionBottom = new PhantomSprite(m_pLightningTransitionBottomTileMap);
        m_pLightningTransitionBottom.SetFadeLevel(0.0f);
        m_pLightningTransitionBottom.SetMidPosition(0.5f, 0.7118055555555555f);
        m_pLightningTransitionCenter = new PhantomSprite(m_pLightningTransitionCenterTileMap);
        m_pLightningTransitionCenter.SetFadeLevel(0.0f);
        m_pLightningTransitionCenter.SetMidPosition(0.5f, 0.3854166666666667f);
        m_pLightningTransitionTop = new PhantomSprite(m_pLightningTransitionTopTileMap);
        m_pLightningTransitionTop.SetFadeLevel(0.0f);
        m_pLightningTransitionTop.SetMidPosition(0.5f, 0.10694444444444445f);
        m_pStartButtonSprite = new PhantomSprite(m_pBonusStartButtonAnimTilemap);
        m_pStartButtonSprite.SetFadeLevel(0.0f);
        m_pStartButtonSprite.SetMidPosition(0.5f, 0.6f);
        m_pWhiteTransitionFlashSprite = new PhantomSprite(m_pWhiteTransitionFlashTexture);
        m_pWhiteTransitionFlashSprite.SetFadeLevel(0.0f);
        m_pWhiteTransitionFlashSprite.SetMidPosition(0.5f, 0.43333333333333335f);
        // The flash texture is scaled by 16 so it covers the screen.
        m_pWhiteTransitionFlashSprite.SetScale(16);

        for (int c = 0; c < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; c++)
        {
            m_pBonusHitSprite[c] = new PhantomSprite(m_hitParticleSystem[c]);
        }

        // Creates a landing and a looping 2X overlay sprite for each [reel, row] cell, centred on
        // that cell's symbol. Each cell gets its own tile map instance.
        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 5; j++)
            {

                m_pSpriteWild2XOverlayLanding[i, j] = new PhantomSprite(new PhantomTileMap(jsonData,"2xactivate", 1280, 720));
                m_pSpriteWild2XOverlayLanding[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType));
                m_pSpriteWild2XOverlayLanding[i, j].SetFadeLevel(0f);
                
                m_pSpriteWild2XOverlayLooping[i, j] = new PhantomSprite(new PhantomTileMap(jsonData, "2xloop", 1280, 720));
                m_pSpriteWild2XOverlayLooping[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType));
                m_pSpriteWild2XOverlayLooping[i, j].SetFadeLevel(0f);
                
            }
        }
        
    }
    
    /// <summary>
    /// Mouse-over and disabled rects for the paychart prev, return and next buttons.
    /// RenderPaycharts tests and draws them.
    /// </summary>
    public override void InitAllOtherAssets()
    {
        base.InitAllOtherAssets();
        paychartPrevButtonMODrawRect = new PhantomRect(.34609374f, .76111114f, 0.0375f, 0.030555556f);
        paychartPrevButtonMORect = new PhantomRect(.3078125f, .73333335f, 0.075f, 0.06111111f);
        paychartPrevButtonDisabledDrawRect = new PhantomRect(.3453125f, .8638889f, 0.0375f, 0.030555556f);
        paychartReturnButtonMODrawRect = new PhantomRect(.44296876f, .75972223f, 0.11484375f, 0.034722224f);
        paychartReturnButtonMORect = new PhantomRect(.4421875f, .7291666f, 0.11484375f, 0.06666667f);
        paychartReturnButtonDisabledDrawRect = new PhantomRect(.4421875f, .7625f, 0.21484375f, 0.033333335f);
        paychartNextButtonMODrawRect = new PhantomRect(.6171875f, .76111114f, 0.0375f, 0.030555556f);
        paychartNextButtonMORect = new PhantomRect(.61640626f, .73333335f, 0.075f, 0.06111111f);
        paychartNextButtonDisabledDrawRect = new PhantomRect(.61640626f, .8638889f, 0.0375f, 0.030555556f);
    }
    
    /// <summary>
    /// Hides big-win text and flips HHSR mode once, after InitPreAssetVariables left
    /// bHotHotModeActive false.
    /// </summary>
    public override void InitPostAssetVariables()
    {
        base.InitPostAssetVariables();
        m_bShowBigWinText = false;
        
        ToggleHotHotMode();
    }
    
    /// <summary>
    /// Starts the exit from free spins. It resets symbol and skittle offsets, then either switches
    /// state at once (insta spins) or queues the tally and lightning sequence. Both paths end in
    /// TRANSITION_OUT_OF_FREE_SPINS with the state timer reset, and
    /// UpdateTransitionOutOfFreeSpinMode finishes the job.
    /// </summary>
    public override void TransitionOutOfFreeSpins()
    {
        SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0f, 0f));
        skittleRenderer.SetDrawRectOffsetL(0f, 0f);
        skittleRenderer.SetDrawRectOffsetR(0f, 0f);
        bShowingBigWin = false;
        if (bInstaSpinsEnabled)
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            this.ClearWinningLines();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            return;
        }
        else
        {
            // The tally shows the free-spin total plus iFreeSpinWinOffset when an offset is in
            // use.
            if (bHasFreeSpinWinOffset)
            {
                m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            }
            else
            {
                m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
            }
            // The tally panel is shown only when the free-spin win exceeds twice lines times line
            // bet. With 50 lines at 1 per line the threshold is 100. The panel holds for 3000 ms
            // and then shrinks over 500 ms.
            if (m_i64FreeSpinWinAmount > m_iPaylinesBetCount * m_iBetPerLine * 2)
            {
                m_pCreditsAwardedSprite.SetFadeLevel(1.0f);
                m_pCreditsAwardedSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000f);
                m_pCreditsAwardedSprite.QueueScale(PhantomUtil.PhantomGetTimeMS() + (3000f), 1f, 0f, 500.0f);
                StopFreeSpinMusic();
                m_pBonusTally.Play();
                m_pCreditsWonTextSprite.SetFadeLevel(1.0f);
                m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000f, 0f, 0f);
                m_pLightningTransitionTop.SetCurrentTile(0);
                m_pLightningTransitionCenter.SetCurrentTile(0);
                m_pLightningTransitionBottom.SetCurrentTile(0);
                
                // Lightning starts at +3250 ms, after the panel's 3000 ms hold. The white flash
                // fades in at +187.5 ms over 150 ms and fades out at +437.5 ms over 500 ms, both
                // measured from that start.
                m_pLightningTransitionTop.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3250f, 1f, 0f);
                m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3250f, 1f, 0f);
                m_pLightningTransitionBottom.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3250f, 1f, 0f);
                
                m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3250f, 0, 15, 16);
                m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3250f, 0, 15, 16);
                m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3250f, 0, 7, 16);
                
                m_pLightningTransitionCenter.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3250f, Lightning1);
                
                m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f + 3250f, 0f, 1f, 150f);
                // The dummy sprite's 3500 ms action gates UpdateTransitionOutOfFreeSpinMode, so
                // the state ends shortly after the lightning begins.
                m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3500f);
                m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f + 3250f, 1f, 0f, 500.0f);
            }
            else
            {
                // Without a tally the same lightning and flash sequence starts at +1750 ms, and
                // the dummy action is 2000 ms.
                m_pLightningTransitionTop.SetCurrentTile(0);
                m_pLightningTransitionCenter.SetCurrentTile(0);
                m_pLightningTransitionBottom.SetCurrentTile(0);
                
                m_pLightningTransitionTop.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750f, 1f, 0f);
                m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750f, 1f, 0f);
                m_pLightningTransitionBottom.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750f, 1f, 0f);
                
                m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750f, 0, 15, 16);
                m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750f, 0, 15, 16);
                m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750f, 0, 7, 16);
                
                m_pLightningTransitionCenter.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 1750f, Lightning1);
                
                m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f + 1750f, 0f, 1f, 150f);
                m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000f);
                m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 437.5f + 1750f, 1f, 0f, 500.0f);
            }
            
            if (spinMusic.IsPlaying())
            {
                spinMusic.Stop();
            }
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            this.ClearWinningLines();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }
    }
    
    /// <summary>
    /// Polled each frame. Once the dummy sprite's queued delay ends, it clears the transition
    /// visuals, ends free spins, reports stats and the FreeSpinsEnded event, and rebuilds the base
    /// reels. Credits to pay out and the win amount are zeroed before CheckPayoutStatus.
    /// </summary>
    public override void UpdateTransitionOutOfFreeSpinMode()
    {
        if (m_pDummySprite.ActionsComplete())
        {
            StopFreeSpinMusic();
            m_pCreditsAwardedSprite.SetFadeLevel(0.0f);
            m_pWhiteTransitionFlashSprite.SetFadeLevel(0.0f);
            m_pLightningTransitionTop.SetFadeLevel(0);
            m_pLightningTransitionCenter.SetFadeLevel(0);
            m_pLightningTransitionBottom.SetFadeLevel(0);
            m_bDoingFreeSpins = false;
            AdjustFreeSpinStats();
            SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
            ClearWinningLines();
            // The base strips are rebuilt before the saved reels are restored. This undoes the
            // switch InitBonus or UpdateBonus made with SetSavedReels and InitFreeSpinReelProbs.
            InitReelProbs();
            // Restore Saved reels, So that we can spin the real reels.
            RestoreSavedReels();
            m_i64CreditsToPayout = 0;
            m_iWinAmount = 0;
            m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
            SetAllSymbolsState(SymbolStates.IDLE);
            m_bPaidOutThisSpin = false;
            CheckPayoutStatus();
        }
    }
    
    /// <summary>
    /// Queues bonus rounds before the spin pays. Bonus 1 fires when HHSR is on and reel 0 holds
    /// exactly 4 clump symbols. Bonus 2 plus a FREE_SPINS task fires on 3 or more base bonus
    /// symbols. Three or more FS bonus symbols retrigger free spins instead.
    /// </summary>
    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
    {
        int i = 0;
        if (bHotHotModeActive && GetNumberOfSymbolsOnReel(0, GetClumpSymbol(), false) == 4)
        {
            // When every symbol is a clump, HHSR ends and the method returns early, so the
            // bonus-symbol checks below are skipped for this spin.
            if (AreAllSymbolsClump())
            {
                EndHhsr();
                m_iNumberRespinsToDo = 0;
                return;
            }
            
            // Plays the 2X landing overlay on each wild in rows 1 to 4. The landing lasts tiles *
            // 1000 / 16 ms, e.g. 32 tiles take 2000 ms. At that time the landing sprite hides and
            // the looping sprite shows.
            for (i = 0; i < 5; i++)
            {
                for (var j = 1; j < 5; j++)
                {
                    if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_WILD || GetSymbolImageIndex(i, j) == SYMBOL_FS_FIRST)
                    {
                        var time = PhantomUtil.PhantomGetTimeMS();
                        pSample_2XLanding.Play();
                        m_pSpriteWild2XOverlayLanding[i, j].SetFadeLevel(1f);
                        m_pSpriteWild2XOverlayLanding[i, j].QueueTileMapAnimation(time, 0,
                                m_pSpriteWild2XOverlayLanding[0, 0].GetNumberOfTiles() - 1,
                                16);
                        time += m_pSpriteWild2XOverlayLanding[0, 0].GetNumberOfTiles() * 1000f / 16;
                        m_pSpriteWild2XOverlayLanding[i, j].QueueFade(time, 0, 0);
                        m_pSpriteWild2XOverlayLooping[i, j].QueueFade(time, 1, 0);
                    }
                }
            }
            
            // Set before queuing, so GetMultiplierForPayout applies wild multipliers to this
            // spin's line pays.
            bPayingRespin = true;
            
            BonusInformation newBonus = new BonusInformation();
            
            newBonus.eTaskType = BonusRoundTasks.BONUS;
            newBonus.iUniqueID = 1;
            
            newBonus.fTimeToShowTriggered = 0.0f;
            // Bonus 1 shows at once and takes 2300 ms to leave, or 10 ms with insta spins.
            newBonus.fTimeToTransitionOutOf = 2300f;
            if (bInstaSpinsEnabled)
            {
                newBonus.fTimeToTransitionOutOf = 10f;
            }
            newBonus.m_bUsePayoutTaskQueue = false;
            
            
            
            newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
            
            // Highlights Zeus and wild in the symbol set of the current mode.
            if (m_bDoingFreeSpins)
            {
                newBonus.line.AddWinningSymbol(ZEUS_II_SYMBOL_FS_ZEUS);
                newBonus.line.AddWinningSymbol(ZEUS_II_SYMBOL_FS_WILD);
            }
            else
            {
                newBonus.line.AddWinningSymbol(ZEUS_II_SYMBOL_ZEUS);
                newBonus.line.AddWinningSymbol(ZEUS_II_SYMBOL_WILD);
            }
            newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            
            newBonus.bNeedsToShowPaylineInfo = false;
            
            // Marks every visible cell holding Zeus or wild in either set as a symbol of interest.
            for (i = 0; i < 5; i++)
            {
                for (var j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                {
                    if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_ZEUS || GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_FS_ZEUS)
                    {
                        newBonus.line.AddSymbolOfInterest(i, j);
                    }
                    if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_WILD || GetSymbolImageIndex(i, j) == SYMBOL_FS_FIRST)
                    {
                        newBonus.line.AddSymbolOfInterest(i, j);
                    }
                }
            }
            
            AddBonusToQueue(newBonus, pQueue);
            
            // Broadcast after the bonus is queued, with both arguments 1.
            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
        }
        
        // Bonus 2 is the trigger display; it waits 2000 ms, or 10 ms with insta spins. InitBonus,
        // UpdateBonus and HandleBonusInput run the intro sequence under this id.
        if (GetTotalNumberOfSymbolsOnReels(ZEUS_II_SYMBOL_BONUS) >= 3)
        {
            BonusInformation newBonus = new BonusInformation();
            
            newBonus.eTaskType = BonusRoundTasks.BONUS;
            newBonus.iUniqueID = 2;
            
            newBonus.fTimeToShowTriggered = 2000.0f;
            if (bInstaSpinsEnabled)
            {
                newBonus.fTimeToShowTriggered = 10f;
            }
            newBonus.fTimeToTransitionOutOf = 0.0f;
            newBonus.m_bUsePayoutTaskQueue = false;
            
            newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
            
            newBonus.line.AddWinningSymbol(ZEUS_II_SYMBOL_BONUS);
            
            newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            
            newBonus.bNeedsToShowPaylineInfo = false;
            
            newBonus.bHideHUDItems = false;
            
            for (i = 0; i < 5; i++)
            {
                for (var j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                {
                    if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_BONUS)
                    {
                        newBonus.line.AddSymbolOfInterest(i, j);
                    }
                }
            }
            
            AddBonusToQueue(newBonus, pQueue);
            
            // The FREE_SPINS task carries unique id 0, the id GetBonusStatsName labels "Free
            // Spins". Unlike bonus 2 it uses the payout task queue and shows payline info.
            BonusInformation newBonus2 = new BonusInformation();
            
            newBonus2.bHideHUDItems = false;
            newBonus2.bNeedsToShowPaylineInfo = true;
            
            newBonus2.eTaskType = BonusRoundTasks.FREE_SPINS;
            
            newBonus2.iUniqueID = 0;
            
            // information for when to show the bonus (wait time) and how long (transition time)
            newBonus2.fTimeToShowTriggered = 0.0f;
            // Leaves after 3000 ms, or 10 ms with insta spins.
            newBonus2.fTimeToTransitionOutOf = 3000.0f;
            if (bInstaSpinsEnabled)
            {
                newBonus2.fTimeToTransitionOutOf = 10f;
            }
            newBonus2.m_bUsePayoutTaskQueue = true;
            
            // sets the amount of free spins to use
            newBonus2.iFreeSpinCount = ZEUS_II_SYMBOL_WREATH;
            
            newBonus2.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
            
            // setup the symbol names to highlight
            newBonus2.line.AddWinningSymbol(ZEUS_II_SYMBOL_BONUS);
            
            // type of line
            newBonus2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            
            // whether or not to show the line info (left side payline information)
            newBonus2.bNeedsToShowPaylineInfo = true;
            
            // Marks the same bonus cells as the bonus-2 entry so both highlight the triggering
            // symbols.
            for (i = 0; i < 5; i++)
            {
                for (var j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
                {
                    if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_BONUS)
                    {
                        newBonus2.line.AddSymbolOfInterest(i, j);
                    }
                }
            }
            
            AddBonusToQueue(newBonus2, pQueue);
        }
        else if (GetTotalNumberOfSymbolsOnReels(ZEUS_II_SYMBOL_FS_BONUS) >= 3)
        {
            // Only reached when fewer than three base bonus symbols are showing. The argument's
            // value is 10, the same count the FREE_SPINS task is given.
            RetriggerFreeSpins(ZEUS_II_SYMBOL_WREATH);
        }
    }
    
    /// <summary>
    /// No post-pay bonus rounds in this game.
    /// </summary>
    protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        
    }
    
    /*************************** MerlinSlotGame Methods ***************************/
    
    public override void InitReelProbs()
    {
        // Base reel strips of raw symbol ids 0 to 12, one array per reel, with different lengths.
        // Each reel takes its strip and a random stop in [0, length), because
        // UnityEngine.Random.Range with ints excludes the maximum.
        base.InitReelProbs();
        int[] R1 = {
        5, 9, 10, 1, 1, 
        1, 1, 1, 7, 4, 
        5, 12, 6, 3, 9, 
        12, 4, 6, 8, 12, 
        6, 3, 9, 6, 4, 
        5, 9, 7, 2, 2, 
        6, 5, 10, 3, 8, 
        5, 11, 2, 2, 4, 
        6, 5, 7, 4, 9, 
        7, 2, 2, 9, 7, 
        4, 8, 6, 11, 10, 
        4, 9, 2, 2, 3, 
        8, 5, 6, 3, 10, 
        4, 5, 10, 11, 3, 
        8, 11, 10, 7, 9, 
        11, 8, 7, 6, 3 };
        int[] R2 = {
        11, 8, 6, 1, 1,
        1, 1, 1, 1, 1,
        8, 7, 9, 3, 11,
        12, 7, 6, 5, 12,
        9, 2, 2, 5, 12, 
        7, 6, 4, 5, 7, 
        4, 8, 2, 2, 3, 
        9, 10, 3, 4, 0, 
        10, 5, 7 };
        int[] R3 = {
        7, 9, 10, 1, 1, 
        1, 1, 6, 7, 11, 
        12, 6, 7, 8, 12, 
        6, 5, 3, 12, 8, 
        10, 11, 8, 7, 11, 
        4, 5, 2, 2, 11, 
        8, 10, 2, 4, 6, 
        3, 9, 4, 6, 2, 
        3, 4, 5, 0, 4, 
        3, 9, 0, 3, 2, 
        2, 4, 10, 6, 7, 
        5, 11 };
        int[] R4 = {
        11, 7, 9, 1, 1, 
        1, 1, 1, 10, 7, 
        9, 11, 0, 4, 5, 
        6, 10, 9, 7, 3, 
        10, 6, 8, 5, 11, 
        3, 10, 2, 2, 8, 
        11, 6, 8, 5, 11, 
        6, 5, 7, 9, 3, 
        4, 8, 3, 2, 2, 
        0, 4, 3, 2, 2, 
        0, 9, 3, 4, 0, 
        3, 7, 8, 0, 2, 
        2, 11, 9, 7, 11, 
        10, 9 };
        int[] R5 = {
        11, 7, 9, 1, 1, 
        1, 1, 1, 8, 5, 
        11, 7, 6, 8, 2, 
        2, 5, 8, 6, 9, 
        10, 4, 7, 6, 11, 
        2, 2, 9, 11, 8, 
        10, 6, 5, 9, 3, 
        5, 8, 7, 5, 10, 
        2, 2, 4, 11, 8, 
        0, 0, 0, 3, 3, 
        9, 3, 4, 0, 5, 
        4, 10, 2, 2, 4, 
        7, 6, 11, 3, 7, 
        10, 6, 8, 5, 10 };
        // Reels 0 to 4 take R1 to R5 in order. Each gets a fresh random stop so the first screen
        // varies.
        slotReels[0].InitReelStrip(R1, R1.Length);
        slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, R1.Length));
        
        slotReels[1].InitReelStrip(R2, R2.Length);
        slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, R2.Length));
        
        slotReels[2].InitReelStrip(R3, R3.Length);
        slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, R3.Length));
        
        slotReels[3].InitReelStrip(R4, R4.Length);
        slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, R4.Length));
        
        slotReels[4].InitReelStrip(R5, R5.Length);
        slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, R5.Length));
    }
    
    /// <summary>
    /// Free-spin strips written with the FS symbol constants (ids 13 to 25). InitBonus or
    /// UpdateBonus load them after SetSavedReels. Each reel again starts at a random stop in [0,
    /// length).
    /// </summary>
    public override void InitFreeSpinReelProbs()
    {
        base.InitFreeSpinReelProbs();
        int[] R1 = {
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_BONUS,
                    ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SCROLL,
                    ZEUS_II_SYMBOL_FS_BONUS,ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_BOAT,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                    ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_SCROLL};
        int[] R2 = {
                    ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_SCROLL,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_BONUS,
                    ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SCROLL,
                    ZEUS_II_SYMBOL_FS_BONUS,ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SCROLL,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_GOLD_COIN,
                    ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_BOAT,
                    ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_HARP};
        int[] R3 = {
                    ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_GOLD_COIN,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_BONUS,
                    ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_BONUS,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_BONUS,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SCROLL};
        int[] R4 = {
                    ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_SCROLL,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_BOAT,
                    ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SCROLL,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_GOLD_COIN,
                    ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_GOLD_COIN,
                    ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_HELMET};
        int[] R5 = {
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_BOAT,
                    ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_ZEUS,
                    ZEUS_II_SYMBOL_FS_ZEUS,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_SILVER_COIN,
                    ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_WILD,ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                    ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_WREATH,
                    ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_BOAT,
                    ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                    ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_SILVER_COIN,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_HELMET,
                    ZEUS_II_SYMBOL_FS_VASE,ZEUS_II_SYMBOL_FS_GOLD_COIN,ZEUS_II_SYMBOL_FS_HARP,
                    ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_BRONZE_COIN,ZEUS_II_SYMBOL_FS_GOLD_COIN,
                    ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_SCROLL,ZEUS_II_SYMBOL_FS_BRONZE_COIN,
                    ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_BOAT,ZEUS_II_SYMBOL_FS_PEGASUS,
                    ZEUS_II_SYMBOL_FS_PEGASUS,ZEUS_II_SYMBOL_FS_HARP,ZEUS_II_SYMBOL_FS_VASE,
                    ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_WREATH,ZEUS_II_SYMBOL_FS_SCROLL,
                    ZEUS_II_SYMBOL_FS_HELMET,ZEUS_II_SYMBOL_FS_WREATH};

        // The same five reels are re-stripped in place, so the base strips must be rebuilt by
        // InitReelProbs on exit, as UpdateTransitionOutOfFreeSpinMode does.
        slotReels[0].InitReelStrip(R1, R1.Length);
        slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, R1.Length));

        slotReels[1].InitReelStrip(R2, R2.Length);
        slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, R2.Length));

        slotReels[2].InitReelStrip(R3, R3.Length);
        slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, R3.Length));

        slotReels[3].InitReelStrip(R4, R4.Length);
        slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, R4.Length));

        slotReels[4].InitReelStrip(R5, R5.Length);
        slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, R5.Length));
    }
    
    /// <summary>
    /// Maps held-symbol kinds to ids: wild and clump are wild and Zeus in each set. Any unmatched
    /// kind falls back to 0, the base wild.
    /// </summary>
    protected override int GetHeldSymbolValue(HeldSymbols heldSymbolToLookup)
    {
        int heldSymbol = 0;
        
        switch (heldSymbolToLookup)
        {
        case HeldSymbols.WILD:           heldSymbol = ZEUS_II_SYMBOL_WILD; break;
        case HeldSymbols.CLUMP:          heldSymbol = ZEUS_II_SYMBOL_ZEUS; break;
        case HeldSymbols.WILD_FS:        heldSymbol = ZEUS_II_SYMBOL_FS_WILD; break;
        case HeldSymbols.CLUMP_FS:       heldSymbol = ZEUS_II_SYMBOL_FS_ZEUS; break;
        }
        
        return heldSymbol;
    }
    
    /// <summary>
    /// Zeus is the clump symbol. Reel 0 needs 4 of them with HHSR on to trigger bonus 1. The FS id
    /// is returned during free spins so the counts match what is on the reels.
    /// </summary>
    protected override int GetClumpSymbol()
    {
        if (m_bDoingFreeSpins)
        {
            return ZEUS_II_SYMBOL_FS_ZEUS;
        }
        return ZEUS_II_SYMBOL_ZEUS;
    }
    
    public override int GetWildSymbol() {
        
        if (m_bDoingFreeSpins)
            return ZEUS_II_SYMBOL_FS_WILD;
        return ZEUS_II_SYMBOL_WILD;
    }
    
    /// <summary>
    /// Returns -1, an id no reel strip contains.
    /// </summary>
    public override int GetScatterSymbol() { return -1; }
    
    public override int GetOnReelsSpecialSymbol()
    {
        
        if (m_bDoingFreeSpins)
            return ZEUS_II_SYMBOL_FS_ZEUS;
        return ZEUS_II_SYMBOL_ZEUS;
    }
    
    /// <summary>
    /// The bonus symbol of the current mode. HandleReelLandedEvent uses it for anticipation
    /// counting and hit-effect placement.
    /// </summary>
    public override int GetFreeSpinSymbol()
    {
        if (m_bDoingFreeSpins)
        {
            return ZEUS_II_SYMBOL_FS_BONUS;
        }
        return ZEUS_II_SYMBOL_BONUS;
    }
    
    public override int GetFirstSymbol()
    {
        if (m_bDoingFreeSpins)
        {
            return ZEUS_II_SYMBOL_FS_WILD;
        }
        return ZEUS_II_SYMBOL_WILD;
    }
    
    public override int GetLastSymbol() {
        
        if (m_bDoingFreeSpins)
            return ZEUS_II_SYMBOL_FS_BONUS;
        return ZEUS_II_SYMBOL_BONUS;
        
    }
    
    /// <summary>
    /// Returns the base count (13), not the 26 ids held in animatingSymbols.
    /// </summary>
    public override int GetSymbolCount() { return BASE_SYMBOl_COUNT; }
    
    /// <summary>
    /// Returns null on both paths, so no winning-wild sound is supplied.
    /// </summary>
    public override PhantomSample GetWinningWildSoundFilename()
    {
        if (!m_bDoingFreeSpins)
        {
            return null;
        }
        
        return null;
    }
    
    /// <summary>
    /// Sets up bonus 2 and bonus 1 after the base setup. With insta spins, bonus 2 swaps straight
    /// to the free-spin reels. Otherwise it starts the lightning intro, and UpdateBonus makes the
    /// swap once the 250 ms dummy delay ends.
    /// </summary>
    public override void InitBonus()
    {
        base.InitBonus();
        
        if (GetCurrentBonusID() == 2)
        {
            if (bInstaSpinsEnabled)
            {
                SetSavedReels();
                InitFreeSpinReelProbs();
                m_bDoingFreeSpins = true;
                CheckPayoutStatus();
            }
            else
            {
                baseToBonusTransitioPhantomSample.Play();
                m_pCreditsWonTextSprite.SetFadeLevel(0f);
                m_pLightningTransitionTop.SetCurrentTile(0);
                m_pLightningTransitionCenter.SetCurrentTile(0);
                m_pLightningTransitionBottom.SetCurrentTile(0);
                m_pLightningTransitionTop.SetFadeLevel(1.0f);
                m_pLightningTransitionCenter.SetFadeLevel(1.0f);
                m_pLightningTransitionBottom.SetFadeLevel(1.0f);
                
                m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 15, 16);
                m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 15, 16);
                m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 7, 16);
                
                m_pLightningTransitionCenter.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), Lightning1);
                
                // The white flash fades in at +187.5 ms over 350 ms and out at +375 ms over 250
                // ms, covering the reel swap made when the 250 ms dummy action ends.
                m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 187.5f, 0f, 1f, 350f);
                m_pWhiteTransitionFlashSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 375f, 1f, 0f, 250f);
                m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250f);
                // The start button grows from scale 0 to 1 over 500 ms. HandleBonusInput accepts a
                // click only once it reaches exactly 1.
                m_pStartButtonSprite.SetScale(0f);
                m_pStartButtonSprite.SetFadeLevel(1f);
                m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 500f);
                m_pStartButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                m_pTransitionBlueOverlaySprite.SetFadeLevel(0f);
                m_pCreditsAwardedSprite.SetScale(1f);
                // The intro sound is queued 3000 ms in. HandleBonusInput needs it playing before
                // it accepts the start click.
                m_pStartButtonSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3000f, freeSpinIntroSample, true);
            }
        }
        
        if (GetCurrentBonusID() == 1)
        {
            InitHhsrBonus();
        }
    }
    
    /// <summary>
    /// Both feature bonuses keep the reels drawn under their overlays.
    /// </summary>
    public override void RenderBonusRound()
    {
        base.RenderBonusRound();
        if (GetCurrentBonusID() == 2)
        {
            RenderReelStuff();
        }
        if (GetCurrentBonusID() == 1)
        {
            RenderReelStuff();
        }
    }
    
    /// <summary>
    /// During a skill stop, any running anticipation sound is cut to its end sample and the
    /// anticipation sprite is cleared.
    /// </summary>
    public override void UpdateGame()
    {
        base.UpdateGame();
        if (m_bDoingSkillStop)
        {
            if (m_pAnticipationSound.IsPlaying())
            {
                m_pAnticipationSound.Stop();
                m_pAnticipationSoundEnd.Play();
            }

            if (m_pReelAnticipationSprite.GetFadeLevel() > 0f)
            {
                m_pReelAnticipationSprite.ClearActionsQueue();
                m_pReelAnticipationSprite.SetFadeLevel(0f);
            }
        }
    }
    
    /// <summary>
    /// Bonus 2: once the player has dismissed the start button (scale 0, center lightning faded,
    /// both queues empty), payout checking resumes. Separately, the first frame after the dummy
    /// delay swaps to the free-spin reels and dims them with the blue overlay at 0.6.
    /// </summary>
    public override void UpdateBonus()
    {
        base.UpdateBonus();
        if (GetCurrentBonusID() == 2)
        {
            if (m_pLightningTransitionCenter.ActionsComplete() && m_pStartButtonSprite.ActionsComplete()
            && m_pStartButtonSprite.GetScale() == 0f && m_pLightningTransitionCenter.GetFadeLevel() == 0f)
            {
                CheckPayoutStatus();
            }
            if (!m_bDoingFreeSpins && m_pDummySprite.ActionsComplete())
            {
                // Reels are saved before the free-spin strips overwrite them.
                // UpdateTransitionOutOfFreeSpinMode restores them afterwards.
                SetSavedReels();
                InitFreeSpinReelProbs();
                m_pTransitionBlueOverlaySprite.SetFadeLevel(0.6f);
                m_bDoingFreeSpins = true;
            }
        }
        // Bonus 1 is driven by UpdateHhsrBonus. Skill stop is cancelled once two or fewer respins
        // remain.
        if (GetCurrentBonusID() == 1)
        {
            UpdateHhsrBonus();
            if (m_iNumberRespinsToDo <= 2 && m_bDoingSkillStop)
            {
                m_bDoingSkillStop = false;
            }
        }
    }
    
    /// <summary>
    /// Builds the four help-page textures from jsonData on every call and draws the one matching
    /// m_iCurrentPaychartIndex. An index outside 0 to 3 draws no page. The button panel is drawn
    /// 0.1 lower than its stored rect.
    /// </summary>
    public override void RenderPaycharts()
    {
        payglass1Drawable = new PhantomTexture(jsonData, "HelpPage1",1280,720);
        payglass2Drawable = new PhantomTexture(jsonData, "HelpPage2", 1280, 720);
        payglass3Drawable = new PhantomTexture(jsonData, "HelpPage3", 1280, 720);
        payglass4Drawable = new PhantomTexture(jsonData, "HelpPage4", 1280, 720);

        if (m_iCurrentPaychartIndex == 0)
        {
            payglass1Drawable.Draw(new PhantomRect(.20781250f, .14166667f, .58437500f, .66944444f), null);
        }
        else if (m_iCurrentPaychartIndex == 1)
        {
            payglass2Drawable.Draw(new PhantomRect(.20781250f, .14166667f, .58437500f, .66944444f), null);
        }
        else if (m_iCurrentPaychartIndex == 2)
        {
            payglass3Drawable.Draw(new PhantomRect(.20781250f, .14166667f, .58437500f, .66944444f), null);
        }
        else if (m_iCurrentPaychartIndex == 3)
        {
            payglass4Drawable.Draw(new PhantomRect(.20781250f, .14166667f, .58437500f, .66944444f), null);
        }
        
        paychartButtonPanelDrawable.Draw(new PhantomRect(paychartButtonPanelDrawRect.x,paychartButtonPanelDrawRect.y+.1f, paychartButtonPanelDrawRect.w,paychartButtonPanelDrawRect.h), paychartButtonPanelUVRect, null);
        PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
        
        // Highlights at most one button under the mouse, testing prev, then return, then next.
        if (paychartPrevButtonMORect.Contains(mousePos))
        {
            paychartButtonPanelDrawable.Draw(new PhantomRect(paychartPrevButtonMODrawRect.x,paychartPrevButtonMODrawRect.y,paychartPrevButtonMODrawRect.w,paychartPrevButtonMODrawRect.h), paychartPrevButtonMOUVRect, null);
        }
        else if (paychartReturnButtonMORect.Contains(mousePos))
        {
            paychartButtonPanelDrawable.Draw(new PhantomRect(paychartReturnButtonMODrawRect.x,paychartReturnButtonMODrawRect.y,paychartReturnButtonMODrawRect.w,paychartReturnButtonMODrawRect.h), paychartReturnButtonMOUVRect, null);
        }
        else if (paychartNextButtonMORect.Contains(mousePos))
        {
            paychartButtonPanelDrawable.Draw(new PhantomRect(paychartNextButtonMODrawRect.x,paychartNextButtonMODrawRect.y,paychartNextButtonMODrawRect.w,paychartNextButtonMODrawRect.h), paychartNextButtonMOUVRect, null);
        }
    }
    
    /// <summary>
    /// Draws credits, bet, win and free-spins-left text. Anchor positions shift for free spins, and
    /// again when free spins run with HHSR on.
    /// </summary>
    public override void RenderCreditAndBetInformation()
    {
        if (m_bDoingFreeSpins && bHotHotModeActive)
        {
            creditsText.SetAnchorPosition(new PhantomPoint(0.415625f, 0.80833334f));
        } else if (m_bDoingFreeSpins)
        {
            creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80833334f));
        }
        else
        {
            creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80777776f));
        }
        
        creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
        creditsText.Draw();
        if (m_bDoingFreeSpins && bHotHotModeActive)
        {
            betText.SetAnchorPosition(new PhantomPoint(0.5570313f, 0.80833334f));
        } else if (m_bDoingFreeSpins)
        {
            betText.SetAnchorPosition(new PhantomPoint(.57421875f, .80833334f));
        }
        else
        {
            betText.SetAnchorPosition(new PhantomPoint(.57421875f, .80777776f));
        }
        RenderTransform t = new RenderTransform();
        t.xScale = 0.8f;
        
        // The bet shown matches the charge in DoPlayRepeatBet: line bet times half the lines, plus
        // line bet times feature bet when HHSR is on.
        if (bHotHotModeActive)
        {
            betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)) + (m_iBetPerLine * m_iFeatureBet), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
        }
        else
        {
            betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)), m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine));
        }
        betText.Draw(t);
        
        
        
        // Steps the win animation about every 33.3 ms and wraps after frame 33, giving 34 frames
        // per loop. The first wrap clears bWinAnimFirstLoop.
        if (bShowingWinAnimation)
        {
            if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 33.3f)
            {
                currentWinAnimFrame++;
                if (currentWinAnimFrame > 33)
                {
                    currentWinAnimFrame = 0;
                    bWinAnimFirstLoop = false;
                }
                lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
            }
        }
        
        string sCurWinAmount;
        
        // With an offset, the base game shows the offset alone and free spins show offset plus
        // free-spin total. Without one, each mode shows its own win amount.
        if (!bHasFreeSpinWinOffset)
        {
            if (!m_bDoingFreeSpins)
            {
                sCurWinAmount = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
            }
            else
            {
                sCurWinAmount = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
            }
        }
        else
        {
            if (!m_bDoingFreeSpins)
            {
                sCurWinAmount = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
            }
            else
            {
                sCurWinAmount = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine);
            }
        }
        
        // Font size follows string length: up to 4 characters large, up to 6 medium, longer small.
        // For example, "1,250" (5 characters) gets the medium font.
        if (sCurWinAmount.Length <= 4)
        {
            winText.SetFont(winMeterLargeFont);
        }
        else if (sCurWinAmount.Length <= 6)
        {
            winText.SetFont(winMeterMediumFont);
        }
        else
        {
            winText.SetFont(winMeterSmallFont);
        }
        
        
        
        // In free spins with credits still to pay, the free-spin font set replaces the base one.
        // With none to pay, only strings over 6 characters switch, to the free-spin small font.
        if (m_bDoingFreeSpins)
        {
            if (m_i64CreditsToPayout > 0)
            {
                if (sCurWinAmount.Length <= 4)
                {
                    winText.SetFont(winFSMeterLargeFont);
                }
                else if (sCurWinAmount.Length <= 6)
                {
                    winText.SetFont(winFSMeterMediumFont);
                }
                else
                {
                    winText.SetFont(winFSMeterSmallFont);
                }
            }
            else
            {
                if (sCurWinAmount.Length > 6)
                {
                    winText.SetFont(winFSMeterSmallFont);
                }
            }
        }
        winText.SetAnchorPosition(new PhantomPoint(0.7105468594091184f, 0.7857777700398837f));
        winText.SetText(sCurWinAmount);
        winText.Draw(null);
        
        if ( m_bDoingFreeSpins)
        {
			// While bonus 2 is current the counter shows the fixed text "10" instead of
			// m_iNumberOfFreeSpins.
			if(GetCurrentBonusID() == 2)
			{
				m_pFreeSpinsRemainTextSprite.SetText("10");
			}
			else
			{
				m_pFreeSpinsRemainTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
			}
            
            if (!bHotHotModeActive)
            {
                m_pFreeSpinsRemainTextSprite.SetMidPosition(0.296f, 0.793f);
            }
            else
            {
                m_pFreeSpinsRemainTextSprite.SetMidPosition(0.275f, 0.795f);
            }
            m_pFreeSpinsRemainTextSprite.Update();
            m_pFreeSpinsRemainTextSprite.Draw();
        }
    }
    
    /// <summary>
    /// Draws every reel position 0 to 5, including the rows outside the visible window. Reels or
    /// cells marked invisible are skipped. Reel fades set alpha, and the reel's scroll offset moves
    /// each symbol vertically.
    /// </summary>
    public override void RenderSymbolsLayer()
    {
        int i = 0;
        int j = 0;
        float x = 0f;
        float y = 0f;
        RenderTransform t = new RenderTransform();
        
        for (i = 0; i < 5; i++)
        {
            for (j = 0; j < 6; j++)
            {
                if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE || slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                {
                    continue;
                }
                
                // Alpha is the elapsed fraction of the fade, clamped to 0 to 1. With a 500 ms fade
                // at 250 ms, fade-in gives 0.5 and fade-out gives 1 - 0.5 = 0.5.
                if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                {
                    t.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                }
                else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT )
                {
                    t.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                }
                else
                {
                    t.color.a = 1.0f;
                }
                
                if (t.color.a > 1.0f)
                {
                    t.color.a = 1.0f;
                }
                else if (t.color.a < 0.0f)
                {
                    t.color.a = 0.0f;
                }
                
                PhantomPoint tempMidPointCoordinate = SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType);
                x = tempMidPointCoordinate.x;
                y = tempMidPointCoordinate.y + slotReels[i].fCurrentYOffset;
                
                // Animations run only in the visible rows, and only for symbols not drawn on the
                // second layer. Everything else is drawn static, clipped to the reel window.
                if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING && (j >= 1
                    && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)))
                {
                    if (!SymbolAnimatesOnSecondLayer(slotReels[i].slotSymbolTypes[j]))
                    {
                        RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
                    }
                }
                else
                {
                    DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                    // In the base game with HHSR on and its transition finished, wild, Zeus and
                    // bonus draw through their animating maps. The other base symbols come from
                    // the HHSR static map. Ids not listed in the switch draw nothing in this
                    // branch.
                    if (!m_bDoingFreeSpins && bHotHotModeActive && hotHotModeTransitionSprite.ActionsComplete())
                    {
                        switch (slotReels[i].GetReelSymbol(j))
                        {
                        case ZEUS_II_SYMBOL_WILD:   animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(x, y), false, t); break;
                        case ZEUS_II_SYMBOL_ZEUS:  animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(x, y), false, t);    break;
                        case ZEUS_II_SYMBOL_PEGASUS:     m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_PEGASUS, x, y, t);          break;//Pegasus
                        case ZEUS_II_SYMBOL_BOAT:        m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_BOAT, x, y, t);             break;//Boat
                        case ZEUS_II_SYMBOL_HELMET:      m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_HELMET, x, y, t);           break;//Helmet
                        case ZEUS_II_SYMBOL_HARP:        m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_HARP, x, y, t);             break;//Harp
                        case ZEUS_II_SYMBOL_VASE:        m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_VASE, x, y, t);             break;//Vase
                        case ZEUS_II_SYMBOL_GOLD_COIN:   m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_GOLD_COIN, x, y, t);        break;//GoldCoin
                        case ZEUS_II_SYMBOL_SILVER_COIN:        m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_SILVER_COIN, x, y, t);        break;//SilverCoin
                        case ZEUS_II_SYMBOL_BRONZE_COIN:       m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_BRONZE_COIN, x, y, t); break;//BronzeCoin
                        case ZEUS_II_SYMBOL_WREATH:      m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_WREATH, x, y, t);            break;//Wreath
                        case ZEUS_II_SYMBOL_SCROLL:      m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_SCROLL, x, y, t);            break;//Scroll
                        case ZEUS_II_SYMBOL_BONUS:       animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(x, y), false, t);             break;//Bonus
                        }
                    }
                    else
                    {
                        animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMid(new PhantomPoint(x, y), false, t);
                    }
                    DrawUtils.UnSetClipRect();
                }
            }
        }
    }
    
    /// <summary>
    /// Draws the bonus hit effects, then the 2X overlays for rows 1 to 4. A landing overlay follows
    /// the moving reel while that cell's bracket sprite (row index j - 1) is below half fade.
    /// Otherwise it stays at the fixed cell position.
    /// </summary>
    public override void RenderSymbolOverlayLayer()
    {
        base.RenderSymbolOverlayLayer();
        float ctime = PhantomUtil.PhantomGetTimeMS();
        m_pBonusHitSprite[0].Update();
        m_pBonusHitSprite[1].Update();
        m_pBonusHitSprite[2].Update();
            m_pBonusHitSprite[0].Draw();
            m_pBonusHitSprite[1].Draw();
            m_pBonusHitSprite[2].Draw();
            float x = 0f, y = 0f;
            for (var i = 0; i < 5; i++)
            {
                for (var j = 1; j < 5; j++)
                {
                    PhantomPoint tempMidPointCoordinate = SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType);
                    x = tempMidPointCoordinate.x;
                    y = tempMidPointCoordinate.y + slotReels[i].fCurrentYOffset;

                    if (m_pSymbolBracketSprite[i, j - 1].GetFadeLevel() < 0.5f)
                    {
                        m_pSpriteWild2XOverlayLanding[i, j].SetMidPosition(x, y);
                      
                    }
                    else
                    {
                        
                        m_pSpriteWild2XOverlayLanding[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j, m_eSlotType));
                       
                    }

                    m_pSpriteWild2XOverlayLanding[i, j].Update();
                    m_pSpriteWild2XOverlayLanding[i, j].Draw();
                   

                    m_pSpriteWild2XOverlayLooping[i, j].Update();
                    // A visible looping overlay whose queue has run out is given another full pass
                    // of its tiles at 16 per second, so it keeps looping.
                    if (m_pSpriteWild2XOverlayLooping[i, j].GetFadeLevel() > 0.5f && m_pSpriteWild2XOverlayLooping[i, j].ActionsComplete())
                    {
                        m_pSpriteWild2XOverlayLooping[i, j].QueueTileMapAnimation(ctime, 0, (m_pSpriteWild2XOverlayLooping[0, 0].GetNumberOfTiles() - 1), 16);
                    }
                    m_pSpriteWild2XOverlayLooping[i, j].Draw();
                   
                }
            }

    }
    
    /// <summary>
    /// Draws base overlays, big-win sprites and coin sprays, then this game's overlays. The white
    /// flash is drawn last so it covers everything.
    /// </summary>
    public override void RenderGameOverlay()
    {
        base.RenderGameOverlay();
        m_pFiveKindNumberSprite.Update();
        m_pFiveKindNumberSprite.Draw();
        fiveOfAKindSprite[0].Draw();
        fiveOfAKindSprite[1].Draw();
        
        for (int i = 0; i < 3; i++)
        {
            m_pBigWinSprite[i].Update();
            m_pBigWinSprite[i].Draw();
            pCoinSpray[i].Update();
            pCoinSpray[i].Draw();
        }
        
        if (bShowingBigWin)
        {
            // After the big win starts, the payout music fades in over 500 ms. The delay is 7000
            // ms for types 0 and 1 and 36000 ms for type 2. bigWinSoundDone makes this happen once
            // per big win.
            float waitTime = 0.0f;
            
            switch (iBigWinType)
            {
            case 0: waitTime = 7000f; break;
            case 1: waitTime = 7000f; break;
            case 2: waitTime = 36000f; break;
            }
            
            if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= waitTime)
            {
                bigWinSoundDone = true;
                payoutMusic.SetFadeIn(500f);
            }
        }
        m_pBigWinSpriteZII.Update();
        m_pBigWinSpriteZII.Draw();
        m_pLightningTransitionTop.Update();
        m_pLightningTransitionCenter.Update();
        m_pLightningTransitionBottom.Update();
        m_pCreditsAwardedSprite.Update();
        m_pCreditsAwardedSprite.Draw();
        m_pCreditsWonTextSprite.Update();
        m_pCreditsWonTextSprite.Draw();
        // Lightning layers are drawn after the tally panel and credits text, so they cover them.
        m_pLightningTransitionTop.Draw();
        m_pLightningTransitionCenter.Draw();
        m_pLightningTransitionBottom.Draw();
        m_pStartButtonSprite.Update();
        m_pStartButtonSprite.Draw();
        if (m_pCreditsAwardedSprite.GetFadeLevel() == 1f)
        {
            PhantomText freespinsAwardedText = new PhantomText(winMeterMediumFont);
            freespinsAwardedText.SetMiddleAligned();
            freespinsAwardedText.SetCenterAligned();
            freespinsAwardedText.SetAnchorPosition(0.67f, 0.5f);
            freespinsAwardedText.Draw();
        }
        m_pWhiteTransitionFlashSprite.Update();
        m_pWhiteTransitionFlashSprite.Draw();
    }
    
    /// <summary>
    /// Cycles winning lines while payouts or five-of-a-kind are shown. An empty list marks all
    /// lines shown at once. Cycling waits while any non-looping symbol animation is playing, or
    /// while the winning-wild sample plays within 4000 ms of the last change.
    /// </summary>
    public override void UpdatePaylineLayer()
    {
        if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
        {
            if (currentWinningLines.Size() < 1)
            {
                m_bShownAllWinningPaylines = true;
            }
            else
            {
                bool bIsAnimationPlaying = false;
                int i;
                int j;
                
                for (i = 0; i < m_iNumberOfReels; i++)
                {
                    for (j = 0; j < 6; j++)
                    {
                        if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING
                            && !animatingSymbols[GetSymbolImageIndex(i, j)].Loops() && animatingSymbols[GetSymbolImageIndex(i, j)].IsAnimating())
                        {
                            bIsAnimationPlaying = true;
                            break;
                        }
                    }
                }
                
                if (m_pSampleWinningWild.IsPlaying(0) && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer < 4000f)
                {
                    bIsAnimationPlaying = true;
                }
                
                if (!bIsAnimationPlaying)
                {
                    // Moves to the next line only after m_fPaylineCycleRate ms since the last
                    // change, then resets the timer and broadcasts the newly shown line.
                    if (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate)
                    {
                        AdvanceWinningLines();
                        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                        SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex,
                            false));
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Accepts the free-spins start click only during bonus 2 with the intro sound playing and the
    /// button fully grown. It fades the sound out, shrinks the button over 500 ms, fades the center
    /// lightning from +500 ms and starts the free-spin music. UpdateBonus then sees the finished
    /// state and resumes payout.
    /// </summary>
    public override void HandleBonusInput()
    {
        if (GetCurrentBonusID() == 2 && freeSpinIntroSample.IsPlaying() && UnityEngine.Input.GetMouseButtonUp(0) && m_pStartButtonSprite.GetScale() == 1f)
        {
            m_pStartButtonSprite.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500f, freeSpinIntroSample, false);
            m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, 500f);
            m_pStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000f, 1f, 0f, 250f);
            m_pStartButtonSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
            m_pLightningTransitionTop.SetFadeLevel(0f);
            m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 1f, 0f, 500f);
            m_pLightningTransitionBottom.SetFadeLevel(0f);
            m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 250f);
            StartFreeSpinMusic();
        }
    }
    
    /// <summary>
    /// A reel counts as locked when all four of its bracket sprites are above half fade and their
    /// current tiles read exactly 3, 1, 1, 0 from top to bottom.
    /// </summary>
    public override bool IsReelLocked(int reel)
    {
        if (m_pSymbolBracketSprite[reel, 0].GetCurrentTile() == 3 && m_pSymbolBracketSprite[reel, 1].GetCurrentTile() == 1
            && m_pSymbolBracketSprite[reel, 2].GetCurrentTile() == 1 && m_pSymbolBracketSprite[reel, 3].GetCurrentTile() == 0
            && m_pSymbolBracketSprite[reel, 0].GetFadeLevel() > 0.5f && m_pSymbolBracketSprite[reel, 1].GetFadeLevel() > 0.5f
            && m_pSymbolBracketSprite[reel, 2].GetFadeLevel() > 0.5f && m_pSymbolBracketSprite[reel, 3].GetFadeLevel() > 0.5f)
        {
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// Scores one payline from the left. The run grows while symbols match the first symbol, or
    /// while wilds stand in for it. A leading wild takes on the first non-wild symbol it meets. For
    /// W W Z Z X: the wild count reaches 2, Z takes over at position 3, the run ends at 4, and X
    /// breaks it.
    /// </summary>
    public override void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
    {
        WinningLineInfo newInfo = new WinningLineInfo();
        long iNormalPayout = 0;
        int winningSymbolCount = 1;
        int wildCount = 0;
        int wildMultiplierCount = 0;
        int firstSymbol = paylineSymbols[0];
        int iSymbolToAverageWith = 0x0;
        
        if (SymbolIsWild(firstSymbol))
        {
            wildCount = 1;
            wildMultiplierCount = 1;
        }
        
        // wildMultiplierCount acts as a flag set to 1 whenever any wild joins the run. wildCount
        // only counts wilds before the run's symbol is fixed.
        for (int i = 1; i < paylineSymbols.Size(); i++)
        {
            if (paylineSymbols[i] == firstSymbol)
            {
                winningSymbolCount++;
                if (SymbolIsWild(firstSymbol))
                {
                    wildCount++;
                    wildMultiplierCount = 1;
                }
            }
            else if (SymbolIsWild(paylineSymbols[i]) && WildsCountForSymbol(firstSymbol))
            {
                winningSymbolCount++;
                wildMultiplierCount = 1;
            }
            else if (SymbolIsWild(firstSymbol) && WildsCountForSymbol(paylineSymbols[i]))
            {
                firstSymbol = paylineSymbols[i];
                winningSymbolCount++;
                wildMultiplierCount = 1;
            }
            else
            {
                break;
            }
        }
        
        if (firstSymbol != GetScatterSymbol())
        {
            long nonWildPayout = 0;
            long wildPayout = 0;
            
            // A run that still starts with a wild has no non-wild payout. Otherwise pay =
            // pay(symbol, run length) * line bet * payline multiplier, times GetWildMultiplier
            // when any wild took part.
            if (!SymbolIsWild(firstSymbol))
            {
                nonWildPayout = GetSymbolPayout(firstSymbol, winningSymbolCount)
                        * m_iBetPerLine * GetMultiplierForPayline(payline);
                
                if (wildMultiplierCount > 0)
                {
                    nonWildPayout *= GetWildMultiplier(paylineSymbols, winningSymbolCount);
                }
            }
            
            if (wildCount != 0)
            {
                wildPayout = GetSymbolPayout(GetWildSymbol(), wildCount) * m_iBetPerLine * GetMultiplierForPayline(payline);
            }
            
            // The larger of the wild-only and symbol payouts wins. Ties go to the symbol payout
            // when it is positive. A symbol win that used wilds also flags the winning-wild sound.
            if (wildPayout > nonWildPayout)
            {
                iNormalPayout = wildPayout;
                newInfo.AddWinningSymbol(GetWildSymbol());
                newInfo.winningSymbolCount = wildCount;
                iSymbolToAverageWith = GetWildSymbol();
            }
            else if (nonWildPayout > 0)
            {
                if (wildMultiplierCount > 0)
                {
                    m_bNeedToPlayWinningWildSound = true;
                }
                iNormalPayout = nonWildPayout;
                newInfo.AddWinningSymbol(firstSymbol);
                newInfo.winningSymbolCount = winningSymbolCount;
                iSymbolToAverageWith = firstSymbol;
            }
        }
        
        if (iNormalPayout > 0)
        {
            newInfo.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
            newInfo.paylineIndex = payline;
            // The final amount applies GetMultiplierForPayout and the power multiplier. The text
            // shows the payline 1-based.
            newInfo.creditsWon = iNormalPayout * GetMultiplierForPayout(paylineSymbols, newInfo.winningSymbolCount) * m_iPowerMultiplier;
            newInfo.text = GetLinePayText(payline + 1, newInfo.creditsWon, GetMultiplierForPayout(paylineSymbols, newInfo.winningSymbolCount));
            newInfo.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
            
            // Broadcast uses the rank set in InitSymbolPays for the paying symbol.
            SlotEventDispatcher.Broadcast(new SlotEventLinePay(iSymbolRank[iSymbolToAverageWith], newInfo.winningSymbolCount, m_bDoingFreeSpins));
            AddWinningLine(newInfo);
        }
    }
    
    /// <summary>
    /// Returns a message picked through rwrEncouragement.
    /// </summary>
    public override string GetEncouragementText()
    {
        return encouragementStrings[rwrEncouragement.GetNextIndex()];
    }
    
    public string GetLinePayText(int paylineIndex, long creditsWon, int multiplier)
    {
        if (multiplier > 1)
            return "Line " + paylineIndex + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon / multiplier,
                    m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine) + " x " +
                    multiplier.ToString() + " = " + PhantomSlotUtil.GetCreditsString(creditsWon,
                    m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
        else
            return "Line " + paylineIndex + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon,
                    m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine);
    }
    
    /// <summary>
    /// Adds 2 for each wild in either set within the winning run. It is used only while
    /// bPayingRespin is set, so a respin line with two wilds pays x4 and one with a single wild
    /// pays x2. Every other case returns 1.
    /// </summary>
    public override int GetMultiplierForPayout(PhantomArrayList<int> paylineSymbols, int winningSymbolCount)
    {
        int multiplier = 0;
        for (int i = 0; i < winningSymbolCount; i++)
        {
            if (paylineSymbols[i] == ZEUS_II_SYMBOL_WILD || paylineSymbols[i] == ZEUS_II_SYMBOL_FS_WILD)
            {
                multiplier += 2;
            }
        }
        
        if (multiplier > 0 && bPayingRespin)
        {
            return multiplier;
        }
        return 1;
    }
    
    /// <summary>
    /// Handles a reel stopping. It shows 2X overlays on new wilds while reel 0 is locked, plays
    /// stop and landing sounds for unlocked reels, clears anticipation, plays bonus-trigger sounds,
    /// and updates HHSR start checks. It also counts bonus symbols on reels 0 and 1 and shows hit
    /// effects.
    /// </summary>
    public override void HandleReelLandedEvent(int reel, int row)
    {
        int addRespinIndex = 0;
		// Picks the held-symbol sprite layer: index 1 in the base game, 0 in free spins.
		if(!m_bDoingFreeSpins)
		{
			addRespinIndex = 1;
		}
        if (IsReelLocked(0) && !IsReelLocked(reel))
        {
			for(int i = 1; i < 5; i++)
			{
				// Checks rows 1 to 4 of the landed reel. A wild gets a landing overlay only when
				// no held-symbol sprite is visible on its cell, so already held wilds are not
				// replayed.
				if (GetSymbolImageIndex(reel, (i)) == ZEUS_II_SYMBOL_WILD || GetSymbolImageIndex(reel, (i)) == ZEUS_II_SYMBOL_FS_WILD)
			 {
				 if (m_pHeldSymbolSprite[addRespinIndex, reel, (i - 1)].GetFadeLevel() < 0.5f)
				 {
				     var time = PhantomUtil.PhantomGetTimeMS();
                     m_pSpriteWild2XOverlayLanding[reel, i].SetFadeLevel(1f);
                     m_pSpriteWild2XOverlayLanding[reel, i].QueueTileMapAnimation(time, 0,
                        m_pSpriteWild2XOverlayLanding[0, 0].GetNumberOfTiles() - 1,
                        16);
                     time += m_pSpriteWild2XOverlayLanding[0, 0].GetNumberOfTiles() * 1000f / 16;
                     m_pSpriteWild2XOverlayLanding[reel, i].QueueFade(time, 0, 0);
                     m_pSpriteWild2XOverlayLooping[reel, i].QueueFade(time, 1, 0);
                     pSample_2XLanding.Play();
                 }
			 }
            }
        }
        
        if (!IsReelLocked(reel))
        {
            PlaySlotSoundEffect(SoundTypes.REEL_STOP);
            PlaySymbolLandingSound(reel, row);
        }
        
        anticipationAnimatingTileMap.StopAnimating();
        bDoingAnticipation = false;
        this.m_pReelAnticipationSprite.ClearActionsQueue();
        m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), m_pReelAnticipationSprite.GetFadeLevel(), 0f, 150f);
        m_pReelAnticipationSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
        m_pSampleCymroll.Stop();
        bDoingAnticipation = false;

        // Once reel 2 lands with three or fewer bonus symbols, the anticipation sound is cut to
        // its end sample.
        if (reel == 2 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) <= 3 && m_pAnticipationSound.IsPlaying())
        {
            m_pAnticipationSound.Stop();
            m_pAnticipationSoundEnd.Play();
        }

        int iAdjacentBonusSymbols = CountAdjacentFreeSpinSymbols(false);
        // Trigger sounds escalate: reel 0 needs one adjacent bonus symbol, reel 1 needs more than
        // one, and reel 2 needs more than two.
        if (iAdjacentBonusSymbols > 0 && !bInstaSpinsEnabled)
        {
            if (reel == 0)
            {
                bonusTrigger1v2PhantomSample.Play();
            }

            if (reel == 1 && iAdjacentBonusSymbols > 1)
            {
                bonusTrigger2v2PhantomSample.Play();
            }

            if (reel == 2 && iAdjacentBonusSymbols > 2)
            {
                bonusTrigger3v2PhantomSample.Play();
            }
        }
        
        CheckForAndUpdateHhsrStartOnReelsLanded(reel);
        if (reel == 0 && GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol(), false) > 0)
        {
            FsSymbolsLanded += 1;
        }
        if (reel == 1)
        {
            if (GetNumberOfSymbolsOnReel(reel, GetFreeSpinSymbol(), false) > 0)
            {
                FsSymbolsLanded += 1;
            }
            // Two bonus symbols over reels 0 and 1 start anticipation on reel 2, except with insta
            // spins.
            if (FsSymbolsLanded >= 2 && !bInstaSpinsEnabled)
            {
                DoReelAnticipation(reel + 1);
            }
        }
        
        iAdjacentBonusSymbols = CountAdjacentFreeSpinSymbols(false);
        
        // The count is re-read after the landing updates above. A hit effect plays on reels 0 to 2
        // when the adjacent count exceeds the reel index; for example, reel 1 needs 2, placed at
        // the bonus symbol's row.
        if (reel < 3 && iAdjacentBonusSymbols > reel)
        {
            m_pBonusHitSprite[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, GetSymbolRowOnReel(reel, GetFreeSpinSymbol()), m_eSlotType));
            m_pBonusHitSprite[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
        }
    }
    
    /// <summary>
    /// Scores the spin and starts its presentation. It runs payline and scatter payouts as
    /// requested, then picks a big win, a five-of-a-kind animation or a plain countup. Finally it
    /// plays the wild sound if a base wild sits on the shown line.
    /// </summary>
    public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
    {
        m_bPaidOutThisSpin = true;
        m_bDoingSkillStop = false;
        
        if (bDoPaylinePayouts)
        {
            DoPaylinePayouts();
        }
        
        if (bDoScatterPayouts)
        {
            SetScatterPayout();
        }
        
        bool bNeedsFiveOfAKindCountUp = false;
        int iWinIndex = 0;
        iFiveKindCount = 0;
        
        if (!bInstaSpinsEnabled)
        {
            // check for them 5Ks!
            if (GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount)
            {
                iBigWinType = 0;
                m_pBigWinSpriteZII.ClearActionsQueue();
                m_pBigWinSpriteZII.SetFadeLevel(1.0f);
                m_pBigWinSpriteZII.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), 0, 24, 16, 99, 10, 13, PhantomSpriteInterpolationCurveTypes.NONE, 0, 0);
                m_pBigWinSpriteZII.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000, 0f, 500f);
                bigWinSound.Play();
                pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                bShowingBigWin = true;
                bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                bigWinSoundDone = false;
            }
            else
            {
                iFiveKindCount = 0;
                // Counts normal payline wins of five symbols. The last one found becomes the line
                // shown first.
                for (int i = 0; i < currentWinningLines.Size(); i++)
                {
                    if (currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE && currentWinningLines[i].winningSymbolCount == 5)
                    {
                        bNeedsFiveOfAKindCountUp = true;
                        iWinIndex = i;
                        iFiveKindCount++;
                    }
                }
            }
        }
        
        if (GetTotalWinAmount() > 0 || this.currentWinningLines.Size() > 0)
        {
            m_iCurrentWinningLineIndex = 0;
            SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
        }
        
        if (!bNeedsFiveOfAKindCountUp)
        {
            StartCountup();
        }
        else
        {
            StartFiveOfAKindAnim();
            m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
            
            m_iCurrentWinningLineIndex = iWinIndex;
            m_bShownAllWinningPaylines = false;
            m_bChangedPaylines = true;
            m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
            paylineRenderer.SetLastPaylineChangedTime();
            SetAllWinningSymbolsToAnimate();
            RestartSymbolAnimations();
        }
        
        // Checks rows 1 to 3 only. Plays the wild sound once when a base wild lies on the shown
        // line's shape at a reel inside its winning run. Scatter wins (paylineIndex -1) are
        // skipped.
        for (int i = 0; i < 5; i++)
        {
            for (int j = 1; j < 4; j++)
            {
                if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_WILD)
                {
                    if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex != -1)
                    {
                        if (SlotUtilityFunctions.GetPaylineShape(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType).paylineIndexes[i] == j && currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > i && !wildSoundPlayed)
                        {
                            wildAnimationv2Sample.Play();
                            wildSoundPlayed = true;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// After the base class moves to the next line, applies the same once-per-spin wild sound check
    /// to the new current line.
    /// </summary>
    public override void AdvanceWinningLines()
    {
        base.AdvanceWinningLines();
        for (int i = 0; i < 5; i++)
        {
            for (int j = 1; j < 4; j++)
            {
                if (GetSymbolImageIndex(i, j) == ZEUS_II_SYMBOL_WILD)
                {
                    if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex != -1)
                    {
                        if (SlotUtilityFunctions.GetPaylineShape(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType).paylineIndexes[i] == j && currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > i && !wildSoundPlayed)
                        {
                            wildAnimationv2Sample.Play();
                            wildSoundPlayed = true;
                        }
                    }
                }
            }
        }
    }
    
    
    /// <summary>
    /// Re-binds this game's sprites to their tile maps, textures, fonts and particle systems when
    /// focus returns.
    /// </summary>
    public override void InitPhantomSpritesOnFocus()
    {
        base.InitPhantomSpritesOnFocus();
        m_pBigWinSpriteZII.SetPhantomTileMap(m_pBigWinTilemapZeusII);
        m_pCreditsAwardedSprite.SetPhantomTexture(m_pCreditsAwardedTexture);
        m_pCreditsWonTextSprite.SetFont(winFSMeterLargeFont);
        m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);
        m_pLightningTransitionBottom.SetPhantomTileMap(m_pLightningTransitionBottomTileMap);
        m_pLightningTransitionCenter.SetPhantomTileMap(m_pLightningTransitionCenterTileMap);
        m_pLightningTransitionTop.SetPhantomTileMap(m_pLightningTransitionTopTileMap);
        m_pStartButtonSprite.SetAnimatingTileMap(m_pBonusStartButtonAnimTilemap);
        m_pWhiteTransitionFlashSprite.SetPhantomTexture(m_pWhiteTransitionFlashTexture);

        for (int i = 0; i < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; i++)
        {
            m_pBonusHitSprite[i].SetParticleSystem(m_hitParticleSystem[i]);
        }
    }
    
    /// <summary>
    /// Re-binds each symbol's tile maps on focus. Wild, Zeus and bonus in the base set get their
    /// animation maps again; the free-spin entries get only the static free-spin map.
    /// </summary>
    public override void InitAnimatingTileMapsOnFocus()
    {
        base.InitAnimatingTileMapsOnFocus();
        animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
        animatingSymbols[1].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
        animatingSymbols[2].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[3].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[4].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[5].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[6].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[7].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[8].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[9].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_WREATH].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_SCROLL].SetPhantomTileMap(m_pStaticSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_BONUS].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
        
        animatingSymbols[ZEUS_II_SYMBOL_FS_WILD].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_ZEUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_PEGASUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_BOAT].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_HELMET].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_HARP].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_VASE].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_GOLD_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_SILVER_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_BRONZE_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_WREATH].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_SCROLL].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        animatingSymbols[ZEUS_II_SYMBOL_FS_BONUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap);
        
        m_pBonusStartButtonAnimTilemap.SetPhantomTileMap(m_pBonusStartButtonTilemap);
    }
    
    /// <summary>
    /// Restores the big-win font on focus.
    /// </summary>
    public override void InitPhantomTextsOnFocus()
    {
        base.InitPhantomTextsOnFocus();
        bigWinText.SetFont(winFSMeterLargeFont);
    }
    
    /// <summary>
    /// Stops the three hit effects, skipping any not yet loaded.
    /// </summary>
    public override void KillAllParticleSystems()
    {
        base.KillAllParticleSystems();
        for (int i = 0; i < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; i++)
        {
            if (m_hitParticleSystem[i] != null)
            {
                m_hitParticleSystem[i].KillAll();
            }
        }
    }
    
    /// <summary>
    /// Flushes this game's bundle only when InitAssetBundles has created it.
    /// </summary>
    public override void FlushAllTextures(float fTime)
    {
        base.FlushAllTextures(fTime);

        if (bundle != null)
        {
            bundle.Flush();
        }
    }
    
    protected override int GetFeatureBet()
    {
        return ZEUS_II_SYMBOL_FS_GOLD_COIN;
    }
    /// <summary>
    /// Version value passed with the bundle file name to bundle.Init in InitAssetBundles. As a
    /// static field it is shared by every instance.
    /// </summary>
    public static int ZeusIIBundleVersion = 1;
    }
}
