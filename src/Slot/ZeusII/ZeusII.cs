/*
 * Configures and runs a five-reel, four-row slot game on a shared slot base class. It supplies
 * paylines, bet steps, a pay table, base and free-spin reel strips, and art and sounds loaded from
 * one asset bundle by a queued coroutine. After each spin, AddPrePayBonusRoundsToQueue queues
 * bonus 1 when hot mode shows a first reel full of the clump symbol, and queues bonus 2 plus ten
 * free spins for three or more bonus symbols. InitBonus, HandleBonusInput and UpdateBonus enter
 * free spins; TransitionOutOfFreeSpins and UpdateTransitionOutOfFreeSpinMode leave them, both
 * timed by m_pDummySprite's queued wait. Symbol IDs 0 to 12 are base symbols and 13 to 25 their
 * free-spin twins.
 */
using System;
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ZeusII {

  /// <summary>
  /// Every override below that calls its base version does so as its first statement. The symbol ID
  /// constants declared here index the pay table, the reel strips and animatingSymbols alike.
  /// </summary>
  public class ZeusII : TORVOVANFiveByFourHhsrSlotGame
  {
    // Game state constants.
    protected const int ZEUS_II_INITIAL_STATE = 0;


    // Member variables.
    protected int m_eSubGameState;
    protected bool bCollapsedSymbols;
    protected int iConsecutiveCollapse;

    // Image and UV rects.
    protected PhantomRect rHelpPageButtonRect, rMaxBetButtonRect;
    /// <summary>
    /// Text sprite for the free-spin total on the credits card. InitPhantomSprites positions it
    /// relative to m_pCreditsAwardedSprite, TransitionOutOfFreeSpins fills it in, and
    /// UpdateTransitionOutOfFreeSpinMode hides it again.
    /// </summary>
    protected PhantomSprite m_pCreditsWonTextSprite;

    // Tilemap objects.
    protected PhantomTileMap m_pSymbolAnimationsTilemap, m_pFSSymbolAnimationsTilemap;
    /// <summary>
    /// Source tile map of the start button; m_pBonusStartButtonAnimTilemap wraps it and steps
    /// through its frames 0 to 39.
    /// </summary>
    protected PhantomTileMap m_pBonusStartButtonTilemap;
    /// <summary>
    /// This game's own big win sheet, separate from the base class m_pBigWinSprite array that
    /// RenderGameOverlay also draws.
    /// </summary>
    protected PhantomTileMap m_pBigWinTilemapZeusII;
    protected AnimatingTileMap m_pBonusStartButtonAnimTilemap;

    // Texture objects.
    protected PhantomTexture m_pStartButtonTexture, m_pCreditsAwardedTexture;
    /// <summary>
    /// White flash used by both free-spin transitions. Its sprite is scaled 16 times, faded up and
    /// then down, and drawn last in RenderGameOverlay.
    /// </summary>
    protected PhantomTexture m_pWhiteTransitionFlashTexture;

    // Sprite objects.
    protected PhantomSprite m_pStartButtonSprite;
    protected PhantomSprite m_pCreditsAwardedSprite, m_pWhiteTransitionFlashSprite;

    // Fonts objects.
    protected PhantomFont winFSMeterSmallFont, winFSMeterMediumFont, winFSMeterLargeFont;
    /// <summary>
    /// Free spins counter. RenderCreditAndBetInformation sets its text and position on each call,
    /// and only during free spins.
    /// </summary>
    protected PhantomSprite m_pFreeSpinsRemainTextSprite;

    // Sample objects.
    protected PhantomSample Lightning1;
    /// <summary>
    /// Played when bonus 2 starts without insta spins.
    /// </summary>
    protected PhantomSample baseToBonusTransitioPhantomSample;
    /// <summary>
    /// Played when the credits card appears at the end of free spins.
    /// </summary>
    protected PhantomSample m_pBonusTally;
    protected PhantomSample wildAnimationv2Sample;
    /// <summary>
    /// Limits the wild sound to one play per spin. ResetSpinBasedVariables clears it;
    /// SetSlotToPayout or AdvanceWinningLines sets it the first time a base wild lies on the shown
    /// winning line.
    /// </summary>
    protected bool wildSoundPlayed;

    // Constants.
    protected const int SYMBOL_FIRST                = 0;
    /// <summary>
    /// Base-game symbol IDs. They index the pay table, the base strips in InitReelProbs and
    /// animatingSymbols, and each ID is also the symbol's tile index on the base and hot mode still
    /// sheets.
    /// </summary>
    protected const int ZEUS_II_SYMBOL_WILD         = 0;
    protected const int ZEUS_II_SYMBOL_ZEUS         = 1;
    protected const int ZEUS_II_SYMBOL_PEGASUS      = 2;
    protected const int ZEUS_II_SYMBOL_BOAT         = 3;
    protected const int ZEUS_II_SYMBOL_HELMET       = 4;
    protected const int ZEUS_II_SYMBOL_HARP         = 5;
    protected const int ZEUS_II_SYMBOL_VASE         = 6;
    protected const int ZEUS_II_SYMBOL_GOLD_COIN    = 7;
    protected const int ZEUS_II_SYMBOL_SILVER_COIN  = 8;
    protected const int ZEUS_II_SYMBOL_BRONZE_COIN  = 9;
    protected const int ZEUS_II_SYMBOL_WREATH       = 10;
    protected const int ZEUS_II_SYMBOL_SCROLL       = 11;
    protected const int ZEUS_II_SYMBOL_BONUS        = 12;
    /// <summary>
    /// GetSymbolCount returns this value in both modes; it equals the first free-spin ID.
    /// </summary>
    protected const int BASE_SYMBOl_COUNT           = 13;

    /// <summary>
    /// Free-spin symbol IDs, each exactly 13 above its base twin: FS_WILD 13 is WILD 0 plus 13, and
    /// FS_BONUS 25 is BONUS 12 plus 13.
    /// </summary>
    protected const int SYMBOL_FS_FIRST                 = 13;
    protected const int ZEUS_II_SYMBOL_FS_WILD          = 13;
    protected const int ZEUS_II_SYMBOL_FS_ZEUS          = 14;
    protected const int ZEUS_II_SYMBOL_FS_PEGASUS       = 15;
    protected const int ZEUS_II_SYMBOL_FS_BOAT          = 16;
    protected const int ZEUS_II_SYMBOL_FS_HELMET        = 17;
    protected const int ZEUS_II_SYMBOL_FS_HARP          = 18;
    protected const int ZEUS_II_SYMBOL_FS_VASE          = 19;
    protected const int ZEUS_II_SYMBOL_FS_GOLD_COIN     = 20;
    protected const int ZEUS_II_SYMBOL_FS_SILVER_COIN   = 21;
    protected const int ZEUS_II_SYMBOL_FS_BRONZE_COIN   = 22;
    protected const int ZEUS_II_SYMBOL_FS_WREATH        = 23;
    protected const int ZEUS_II_SYMBOL_FS_SCROLL        = 24;
    protected const int ZEUS_II_SYMBOL_FS_BONUS         = 25;
    /// <summary>
    /// Size of animatingSymbols and of animatingSymbolCount, one past the highest ID, 25.
    /// </summary>
    protected const int ZEUS_II_SYMBOL_COUNT            = 26;

    /// <summary>
    /// InitPreAssetVariables copies these two values into the base class counter-loop and
    /// small-pay-sound settings.
    /// </summary>
    public const int ZEUS_II_NUMBER_OF_COUNTER_LOOPS    = 3;
    public const int ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
    /// <summary>
    /// Minimum number of bonus symbols (base ID 12 or free-spin ID 25) that
    /// AddPrePayBonusRoundsToQueue needs to start or retrigger free spins. The strips shown place
    /// both of these IDs on the first three reels only.
    /// </summary>
    public const int ZEUS_II_NUMBER_OF_BONUS_TRIGGERS   = 3;

    /// <summary>
    /// Version number passed with the bundle name to PhantomAssetBundle.Init.
    /// </summary>
    public static int ZeusIIBundleVersion = 1;

    // Unity Textures (downloaded)
    protected Texture2D bigWinTexture000;
    protected Texture2D bigWinTexture001;
    protected Texture2D bigWinTexture002;
    /// <summary>
    /// References to the base class dynamic win meter font textures. InitAssetBundles copies them,
    /// and InitPhantomFonts builds the free-spin meter fonts from them.
    /// </summary>
    protected Texture2D font5x4DynamicCreditsL;
    protected Texture2D font5x4DynamicCreditsM;
    protected Texture2D font5x4DynamicCreditsS;
    /// <summary>
    /// Loaded in InitAssetBundles and wrapped as freeSpinReelPlateDrawable in InitPhantomTextures,
    /// which reads this field.
    /// </summary>
    protected Texture2D reelplate_FreeSpins;
    protected Texture2D Transition_Bottom;
    protected Texture2D Transition_Text000;
    protected Texture2D Transition_Text001;
    protected Texture2D Transition_Text002;
    protected Texture2D Transition_Text003;
    protected Texture2D Transition_Top;

    // Phantom Textures (ours)
    protected PhantomSprite m_pBigWinSpriteZII;
    /// <summary>
    /// The three parts of the lightning transition, each drawn from its own tile map.
    /// ResetSpinBasedVariables fades all three to zero at every spin.
    /// </summary>
    protected PhantomSprite m_pLightningTransitionTop;
    protected PhantomSprite m_pLightningTransitionCenter;
    protected PhantomSprite m_pLightningTransitionBottom;
    protected PhantomTileMap m_pLightningTransitionTopTileMap;
    protected PhantomTileMap m_pLightningTransitionCenterTileMap;
    protected PhantomTileMap m_pLightningTransitionBottomTileMap;

    // Particle systems
    protected PhantomParticleSystem[] m_hitParticleSystem = new PhantomParticleSystem[3];
    /// <summary>
    /// One hit effect per reel for reels 0 to 2. Each is paired by index with m_hitParticleSystem
    /// and started from HandleReelLandedEvent.
    /// </summary>
    protected PhantomSprite[] m_pBonusHitSprite = new PhantomSprite[3];

    // Asset Bundles
    private PhantomAssetBundle bundle;
    /// <summary>
    /// Eight bonus art sheets, with the name each one was loaded under at the same index in the
    /// string array. The tile map constructors receive both arrays together.
    /// </summary>
    protected Texture2D[] JsonZuesBonusFiles    = new Texture2D[8];
    protected string[] JsonZuesBonusTxtFiles    = new string [8];
    /// <summary>
    /// Eight symbol help sheets, with their load names at matching indexes. The symbol still and
    /// animation sheets and the four paycharts are all cut from these.
    /// </summary>
    protected Texture2D[] JsonZuesSymbols       = new Texture2D[8];
    protected string[] JsonZuesSymbolsTxtFiles  = new string [8];

    /// <summary>
    /// Constructor.
    /// </summary>
    public ZeusII()
    {
    }

    /// <summary>
    /// Gets the name to use for the bonus in the stats.
    /// </summary>
    public static string GetBonusStatsName(int iUniqueID)
    {
      // ID 0 is the free-spin task queued in AddPrePayBonusRoundsToQueue. IDs 1, 2 and any other
      // value give an empty string.
      if (0 == iUniqueID)
      {
        return "Free Spins";
      }
      return string.Empty;
    }

    /// <summary>
    /// Base init runs first, then this game's payline renderer, pay table, reels and base strips.
    /// SetSavedReels follows InitReelProbs, so the saved reel state starts out holding the base
    /// strips.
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

    // *****************************************************************************
    //==============================================================================
    //
    //     Start of overriden Functions
    //
    //==============================================================================
    // Summary:  Called everytime a new .cs file is Init_()ed
    protected override void InitRevInfo()
    {
      revKeywordSubstitionIdString = "$Id: ZeusII.cs 20593 2013-11-26 20:57:48Z jdoe $:";
      PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
    }

    /// <summary>
    /// Computes the cost of one spin the same way DoPlayRepeatBet charges it: bet per line times
    /// half the payline count, because lines are bet in pairs of m_iLinesPerBet. For example, 50
    /// lines at 2 per line cost 2 × 25 = 50 credits.
    /// </summary>
    public override bool OkToFireRepeatBet()
    {
      long lBet = m_iBetPerLine * (m_iPaylinesBetCount / 2);
      if (bHotHotModeActive)
      {
        // Hot mode adds a flat 15 units of the per-line bet; at 2 per line that is 30 more, for 80
        // in total.
        lBet += m_iBetPerLine * 15;
      }

      // Don't allow bets during bonuses
      if (m_bDoingFreeSpins)
      {
        // If any item in the queue is not a free spin, then don't allow a repeat bet
        if (m_CurrentBonusStack.Size() > 0 &&
          m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS )
        {
          // During free spins, a spin is blocked when the last entry of m_CurrentBonusStack is
          // anything other than a free-spin task. Otherwise only the remaining spin count and the
          // placing-bets state decide, and no credits are checked.
          return false;
        }

        // test for valid bet, and game state
        return (FreeSpinsRemain() && m_eGameState == GameStates.PLACING_BETS);
      }
      else if( m_bTournamentMode )
        return m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && IsCountupAndSpinCompleted();
      else
      {
        // If the bonus queue is filled in, then we are in a bonus, so don't allow a repeat bet
        if ((m_CurrentBonusStack.Size() > 0) || (m_BonusQueue.Size() > 0))
        {
          // Outside free spins, any queued or active bonus blocks the spin. The tournament branch
          // above has no credit check, matching DoPlayRepeatBet, which deducts nothing in
          // tournament mode.
          return false;
        }
        // Normal play also needs enough credits for lBet, a nonzero bet and line count, and the
        // previous countup and spin to be finished.
        return (m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && m_iCredits >= lBet && IsCountupAndSpinCompleted());
      }
    }

    // Summary:  test if machine can spin using max bet
    public override bool OkToFireMaxBet()
    {
      // Max bet cost uses the configured maximum per line over all paylines in pairs. With 50
      // paylines and a maximum of 5 that is 5 × 25 = 125 credits, plus 5 × 15 = 75 in hot mode.
      // Max bet is refused during free spins or while any bonus is queued or active.
      long lBet = GetMaxBetPerLine() * (m_iNumberOfPaylines / 2);
      if (bHotHotModeActive)
      {
        lBet += GetMaxBetPerLine() * 15;
      }

      if( m_bDoingFreeSpins || m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0 )
        return false;
      else if( m_bTournamentMode )
        return IsCountupAndSpinCompleted();
      else
        return m_iCredits >= lBet && IsCountupAndSpinCompleted();
    }

    /// <summary>
    /// Starts a spin. A free spin uses up one remaining spin and charges no credits. A paid spin
    /// charges its bet in UpdatePlacingBetsState order after tournament overrides, then clears the
    /// last spin and sets every reel spinning.
    /// </summary>
    public override void DoPlayRepeatBet()
    {
      // Reset game state and update the bonus ok to play ticket.
      m_eGameState = GameStates.SPINNING_REELS;

      if (m_bDoingFreeSpins)
      {
        // Update the free spins left.
        m_iNumberOfFreeSpins--;
        // The stats counter tracks free spins played, while m_iNumberOfFreeSpins counts down the
        // spins left that RenderCreditAndBetInformation shows.
        m_iStatsFreeSpinCount++;
      }
      else
      {
        // update the num line bets
        if( m_bTournamentMode )
        {
          // Tournament spins in this branch are forced to every line at the maximum per-line bet.
          m_iPaylinesBetCount = m_iNumberOfPaylines;
          m_iBetPerLine = GetMaxBetPerLine();
        }
        UpdatePlacingBetsState();

        // Decrement the player's credits.
        if( !m_bTournamentMode )
        {
          // Credits are charged per pair of lines: 50 lines at 2 per line cost 25 × 2 = 50, and
          // hot mode takes 15 × 2 = 30 more. Tournament mode skips the charge entirely.
          m_iCredits -= ((m_iPaylinesBetCount/2) * m_iBetPerLine);
          if (bHotHotModeActive)
          {
            m_iCredits -= 15 * m_iBetPerLine;
          }
        }
      }

      PreSpinCleanUp();

      SetAllReelsToSpin();

      // play button particles
      m_iMaxRepeatPlayState = 2;
      // A spin sets m_iMaxRepeatPlayState to 2, while every bet change handler in this file sets
      // it to 1.
      playButtonParticleSprite.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );

      // The max bet sound plays only on a paid spin where line count times per-line bet equals all
      // paylines times the maximum per line, for example 50 × 5 = 250.
      if (m_iPaylinesBetCount * m_iBetPerLine == (m_iNumberOfPaylines * GetMaxBetPerLine()) && !m_bDoingFreeSpins)
      {
        m_pSampleMaxBet.Play();
      }
    }

    /// <summary>
    /// Steps the line count up by 2 and wraps past the maximum. With 50 paylines, 48 goes to 50,
    /// and 50 goes to 52, which wraps back to 2.
    /// </summary>
    public override void DoBetOnePayline()
    {
      // If the machine is spinning then reset state
      if (m_eGameState != GameStates.PLACING_BETS)
      {
        m_eGameState = GameStates.PLACING_BETS;
      }

      // Increment the num lines bet, or roll-over
      m_iPaylinesBetCount += 2;

      if (m_iPaylinesBetCount > m_iNumberOfPaylines)
      {
        m_iPaylinesBetCount = 2;
      }

      m_bIncreasedPaylineBetCount = true;
      m_bShowingSolidPaylines = true;

      // Every symbol returns to idle before the new payline count is shown as solid lines.
      SetAllSymbolsState(SymbolStates.IDLE);
      // play button particles
      m_iMaxRepeatPlayState = 1;

      //Play Different Line Bet Sounds for Big Lines Bets
      if (m_pLineBetSound == null)
      {
        m_pLineBetSound = new PhantomSample();
      }
      // Line sounds are looked up at (count − 1) / 2, so counts 2, 4, … 50 map to entries 0 to 24,
      // and a count of 10 plays entry 4.
      m_pLineBetSound = lineSamples[(m_iPaylinesBetCount -1) / 2];
      m_pLineBetSound.Play();
      
      // Changing lines outside free spins switches hot mode off through ToggleHotHotMode when it
      // is on. CheckForMaxBetHHSRActivation then runs with the new line count.
      if (bHotHotModeActive && m_bDoingFreeSpins == false)
      {
          ToggleHotHotMode();
      }
      CheckForMaxBetHHSRActivation();
    }

    /// <summary>
    /// Steps the line count down by 2 and wraps below 1 to the maximum. With 50 paylines, 2 goes to
    /// 0 and so to 50, and 4 goes to 2.
    /// </summary>
    public override void DoBetOneLessPayline()
    {

        // If the machine is spinning then reset state
        if (m_eGameState != GameStates.PLACING_BETS)
        {
            m_eGameState = GameStates.PLACING_BETS;
        }

        // Decrement the num lines bet, or roll-over
        m_iPaylinesBetCount -= 2;
        if (m_iPaylinesBetCount < 1) 
        {
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        m_bIncreasedPaylineBetCount = true;
        m_bShowingSolidPaylines = true;

      SetAllSymbolsState(SymbolStates.IDLE);

      // play button particles
      m_iMaxRepeatPlayState = 1;

      //Play Different Line Bet Sounds for Big Lines Bets
      if (m_pLineBetSound == null)
      {
        m_pLineBetSound = new PhantomSample();
      }
      m_pLineBetSound = lineSamples[(m_iPaylinesBetCount-1) / 2];
      m_pLineBetSound.Play();

      if (bHotHotModeActive && m_bDoingFreeSpins == false )
      {
        ToggleHotHotMode();
      }
      CheckForMaxBetHHSRActivation();
    }

    /// <summary>
    /// Maps the current total (bet per line times the full line count, not its half) to a preset
    /// line count at the default bet per line. The presets are: below 5 gives 2 lines, below 50
    /// gives 10, below 100 gives 20, below 150 gives 30, below 200 gives 40, below 250 gives 50. At
    /// 250 or more no preset applies and only the cap below can change the count. For example, 10
    /// lines at 3 total 30, which selects 10 lines.
    /// </summary>
    public override void HandleIncreaseBetButton( ButtonEvent e )
    {
        // approximate new line bet
        long lTotalBet = m_iBetPerLine * m_iPaylinesBetCount;

        if (lTotalBet < 5)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 2;
        }
        else if (lTotalBet < 50)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 10;
        }
        else if (lTotalBet < 100)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 20;
        }
        else if (lTotalBet < 150)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 30;
        }
        else if (lTotalBet < 200)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 40;
        }
        else if (lTotalBet < 250)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 50;
        }

        if (m_iPaylinesBetCount > m_iNumberOfPaylines)
        {
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        if (m_pLineBetSound == null)
        {
            m_pLineBetSound = new PhantomSample();
        }
        // Same (count − 1) / 2 sound lookup used by the payline buttons.
        m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
        m_pLineBetSound.Play();

        m_iMaxRepeatPlayState = 1;
    }

    /// <summary>
    /// Mirror of the increase mapping with strict lower bounds: above 250 gives 50 lines, above 200
    /// gives 40, above 150 gives 30, above 100 gives 20, above 50 gives 10, above 5 gives 2, each
    /// at the default bet per line. A total of 5 or less is left unchanged. For example, 20 lines
    /// at 6 per line total 120, which lands on 20 lines at the default bet.
    /// </summary>
    public override void HandleDecreaseBetButton( ButtonEvent e )
    {
        // approximate new line bet
        long lTotalBet = m_iBetPerLine * m_iPaylinesBetCount;

        if ((lTotalBet) > 250)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 50;
        }
        else if ((lTotalBet) > 200)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 40;
        }
        else if ((lTotalBet) > 150)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 30;
        }
        else if ((lTotalBet) > 100)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 20;
        }
        else if ((lTotalBet) > 50)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 10;
        }
        else if ((lTotalBet) > 5)
        {
            m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
            m_iPaylinesBetCount = 2;
        }

        if (m_pLineBetSound == null)
        {
            m_pLineBetSound = new PhantomSample();
        }
        m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
        m_pLineBetSound.Play();

        m_iMaxRepeatPlayState = 1;
    }

    /// <summary>
    /// Builds a single winning line for the scatter symbol and highlights every scanned cell that
    /// holds it. GetScatterSymbol returns −1 in this game, a value outside the symbol ID range 0 to
    /// 25.
    /// </summary>
    public override void SetScatterPayout()
    {
      // Process the Scatter symbol
      WinningLineInfo line = new WinningLineInfo();
      // The on-reel count is clamped to 0..5, the range of counts the pay table lookup below is
      // given.
      int scatterCount = GetTotalNumberOfSymbolsOnReels(this.GetScatterSymbol());
      if(scatterCount < 0)
        scatterCount = 0;
      else if(scatterCount > 5)
        scatterCount = 5;
      
      // The table pay is scaled by the spin bet, bet per line times half the line count. A table
      // pay of 5 at 1 per line on 50 lines gives 5 × 25 = 125, before the payout multiplier and
      // m_iPowerMultiplier are applied.
      long scatterPayout = GetSymbolPayout(this.GetScatterSymbol(), scatterCount) * (m_iBetPerLine * (m_iPaylinesBetCount / 2));

      if (scatterPayout > 0)
      {
        line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
        // A paylineIndex of −1 marks a line with no payline shape; the wild sound checks in
        // SetSlotToPayout skip such lines.
        line.paylineIndex = -1;
        line.creditsWon = scatterPayout * GetMultiplierForPayout() * m_iPowerMultiplier;
        line.winningSymbolCount = scatterCount;
        line.ClearWinningSymbols();
        line.AddWinningSymbol(GetScatterSymbol());

        for (int i = 0; i < m_iNumberOfReels; i++)
        {
            // Rows 1 through the row count are scanned, the same range RenderSymbolsLayer uses
            // when animating symbols.
            for (int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++)
          {
              if (GetSymbolImageIndex(i, j) == GetScatterSymbol())
            {
              line.AddSymbolOfInterest(i, j);
            }
          }
        }
        line.text = "Scatter Pays " + line.creditsWon;
        AddWinningLine(line);
        SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterCount, m_bDoingFreeSpins, line.creditsWon));
      }
    }

    /// <summary>
    /// Sets defaults before any asset loads: 50 paylines bet in pairs, all 50 bet at the default
    /// per-line bet, four paycharts (indexes 0 to 3 in RenderPaycharts) and 26 animating symbol
    /// slots.
    /// </summary>
    public override void InitPreAssetVariables()
    {
      base.InitPreAssetVariables();

      m_eSubGameState = ZEUS_II_INITIAL_STATE;
      animatingSymbolCount = ZEUS_II_SYMBOL_COUNT;

      m_iNumberOfPaylines = 50;
      m_iNumberOfPaycharts = 4;
      m_iLinesPerBet = 2;
      m_iPaylinesBetCount = 50;
      m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;

      m_iNumberOfSmallPaySounds = ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS;
      m_iNumberOfNormalPayCounterLoops = ZEUS_II_NUMBER_OF_COUNTER_LOOPS;

      // Moves denomDrawRects entries 0 through 16 up by 0.03; the loop bound is the value of
      // ZEUS_II_SYMBOL_FS_HELMET, 17. Screen y grows downward in this file, as the top lightning
      // sits at 0.107 and the bottom one at 0.712.
      for (int i = 0; i < ZEUS_II_SYMBOL_FS_HELMET; i++)
      {
          denomDrawRects[i].y -= .03f;
      }

      // Hot mode starts off with no respins pending; InitPostAssetVariables later calls
      // ToggleHotHotMode once.
      bHotHotModeActive = false;
      bDoingHotHotRespin = false;
      m_iNumberRespinsToDo = 0;
    }


    /// <summary>
    /// Runs for every spin: hides the three lightning parts and re-arms the once-per-spin wild
    /// sound.
    /// </summary>
    public override void ResetSpinBasedVariables()
    {
        base.ResetSpinBasedVariables();

        m_pLightningTransitionTop.SetFadeLevel(0f);
        m_pLightningTransitionCenter.SetFadeLevel(0f);
        m_pLightningTransitionBottom.SetFadeLevel(0f);

        wildSoundPlayed = false;
    }


    /// <summary>
    /// Overrides the base version with no action; Init calls it as its last step.
    /// </summary>
    public override void InitBonusCoords()
    {
    }

    /// <summary>
    /// Ranks the eight top symbols from 0 (Zeus) to 7 (silver coin), with the same ranks for the
    /// free-spin twins. The remaining symbols keep whatever base.InitSymbolPays gave them.
    /// </summary>
    public override void InitSymbolPays()
    {
      base.InitSymbolPays();

      iSymbolRank[ZEUS_II_SYMBOL_ZEUS] = 0;
      iSymbolRank[ZEUS_II_SYMBOL_PEGASUS] = 1;
      iSymbolRank[ZEUS_II_SYMBOL_BOAT] = 2;
      iSymbolRank[ZEUS_II_SYMBOL_HELMET] = 3;
      iSymbolRank[ZEUS_II_SYMBOL_HARP] = 4;
      iSymbolRank[ZEUS_II_SYMBOL_VASE] = 5;
      iSymbolRank[ZEUS_II_SYMBOL_GOLD_COIN] = 6;
      iSymbolRank[ZEUS_II_SYMBOL_SILVER_COIN] = 7;
      iSymbolRank[ZEUS_II_SYMBOL_FS_ZEUS]   = 0;
      iSymbolRank[ZEUS_II_SYMBOL_FS_PEGASUS]   = 1;
      iSymbolRank[ZEUS_II_SYMBOL_FS_BOAT]    = 2;
      iSymbolRank[ZEUS_II_SYMBOL_FS_HELMET]   = 3;
      iSymbolRank[ZEUS_II_SYMBOL_FS_HARP]   = 4;
      iSymbolRank[ZEUS_II_SYMBOL_FS_VASE]    = 5;
      iSymbolRank[ZEUS_II_SYMBOL_FS_GOLD_COIN]    = 6;
      iSymbolRank[ZEUS_II_SYMBOL_FS_SILVER_COIN]    = 7;

      // Base SYMBOLS
      AddSymbolPay(ZEUS_II_SYMBOL_WILD, 0, 0, 0, 0, 0); // Wild
      // Each symbol gets five pay values. The free-spin rows below repeat the base rows value for
      // value, so a free-spin symbol pays exactly as its base twin. Zeus is the only symbol with a
      // nonzero second value.
      AddSymbolPay(ZEUS_II_SYMBOL_ZEUS, 0, 2, 20, 50, 150); // Zeus
      AddSymbolPay(ZEUS_II_SYMBOL_PEGASUS, 0, 0, 15, 50, 150); // Pegasus
      AddSymbolPay(ZEUS_II_SYMBOL_BOAT, 0, 0, 15, 50, 150); // Boat
      AddSymbolPay(ZEUS_II_SYMBOL_HELMET, 0, 0, 15, 50, 150); // Helmet
      AddSymbolPay(ZEUS_II_SYMBOL_HARP, 0, 0, 10, 40, 150); // Harp
      AddSymbolPay(ZEUS_II_SYMBOL_VASE, 0, 0, 10, 40, 150); // Vase
      AddSymbolPay(ZEUS_II_SYMBOL_GOLD_COIN, 0, 0, 10, 40, 150); // Gold Coin
      AddSymbolPay(ZEUS_II_SYMBOL_SILVER_COIN, 0, 0, 10, 40, 150); // Silver Coin
      AddSymbolPay(ZEUS_II_SYMBOL_BRONZE_COIN, 0, 0, 5, 25, 100); // Bronze Coin
      AddSymbolPay(ZEUS_II_SYMBOL_WREATH, 0, 0, 5, 25, 100); // Wreath
      AddSymbolPay(ZEUS_II_SYMBOL_SCROLL, 0, 0, 5, 25, 100); // Scroll
      // FS SYMBOLS
      AddSymbolPay(ZEUS_II_SYMBOL_FS_WILD, 0, 0, 0, 0, 0); // Wild
      AddSymbolPay(ZEUS_II_SYMBOL_FS_ZEUS, 0, 2, 20, 50, 150); // Zeus
      AddSymbolPay(ZEUS_II_SYMBOL_FS_PEGASUS, 0, 0, 15, 50, 150); // Pegasus
      AddSymbolPay(ZEUS_II_SYMBOL_FS_BOAT, 0, 0, 15, 50, 150); // Boat
      AddSymbolPay(ZEUS_II_SYMBOL_FS_HELMET, 0, 0, 15, 50, 150); // Helmet
      AddSymbolPay(ZEUS_II_SYMBOL_FS_HARP, 0, 0, 10, 40, 150); // Harp
      AddSymbolPay(ZEUS_II_SYMBOL_FS_VASE, 0, 0, 10, 40, 150); // Vase
      AddSymbolPay(ZEUS_II_SYMBOL_FS_GOLD_COIN, 0, 0, 10, 40, 150); // Gold Coin
      AddSymbolPay(ZEUS_II_SYMBOL_FS_SILVER_COIN, 0, 0, 10, 40, 150); // Silver Coin
      AddSymbolPay(ZEUS_II_SYMBOL_FS_BRONZE_COIN, 0, 0, 5, 25, 100); // Bronze Coin
      AddSymbolPay(ZEUS_II_SYMBOL_FS_WREATH, 0, 0, 5, 25, 100); // Wreath
      AddSymbolPay(ZEUS_II_SYMBOL_FS_SCROLL, 0, 0, 5, 25, 100); // Scroll
      // Both bonus symbols, like both wilds, carry all-zero pays. The bonus symbols act only
      // through the triggers in AddPrePayBonusRoundsToQueue.
      AddSymbolPay(ZEUS_II_SYMBOL_BONUS, 0, 0, 0, 0, 0); // Bonus
      AddSymbolPay(ZEUS_II_SYMBOL_FS_BONUS,0,0,0,0,0); // Bonus
    }


    /// <summary>
    /// Appends this game's bundle loader to the base init coroutine queue, after the base loaders
    /// are added.
    /// </summary>
    public override void AddInitAssetBundlesMethods()
    {
      base.AddInitAssetBundlesMethods();
      InitCoroutineQueue.Add(InitAssetBundles());
    }
    /// <summary>
    /// Waits until the bundle can load, then pulls out textures, tile maps, sounds and particle
    /// effects. Afterwards it unloads the bundle and tells the init queue this step has ended. The
    /// sprite, font and texture setup methods later in this file read the fields filled here.
    /// </summary>
    private IEnumerator InitAssetBundles()
    {
      bundle = new PhantomAssetBundle();
      bundle.Init("ZeusII.unity3d", ZeusIIBundleVersion);
      // yield return null resumes the coroutine on the next frame, so waiting for the bundle does
      // not block the frame loop.
      while (!bundle.ReadyForLoad())
      {
        yield return null;
      }

      // Copies references to the base dynamic font textures so InitPhantomFonts can build the
      // free-spin meter fonts from the same sheets.
      font5x4DynamicCreditsL = fontWinMeterDynamicFontL;
      font5x4DynamicCreditsM = fontWinMeterDynamicFontM;
      font5x4DynamicCreditsS = fontWinMeterDynamicFontS;

      // The hot mode and plain reel plates come from the bundle; only the plain free-spin plate is
      // stored in a field of this class.
      freeSpinReelPlateHotHotTexture = bundle.Load<Texture2D>("Reelplate_FreeSpins_HHSR", string.Empty);
      reelPlateHotHotTexture = bundle.Load<Texture2D>("Reelplate_Base_HHSR", string.Empty);
      reelPlateTexture = bundle.Load<Texture2D>("Reelplate_Base", string.Empty);
      reelplate_FreeSpins = bundle.Load<Texture2D>("Reelplate_FreeSpins", string.Empty);

      // The bonus sheets and their names share indexes, so index 3 is both the texture and the
      // name used for the tally background below.
      JsonZuesBonusFiles[0] = bundle.Load<Texture2D>("ZeusII_Bonus0", string.Empty);
      JsonZuesBonusFiles[1] = bundle.Load<Texture2D>("ZeusII_Bonus1", string.Empty);
      JsonZuesBonusFiles[2] = bundle.Load<Texture2D>("ZeusII_Bonus2", string.Empty);
      JsonZuesBonusFiles[3] = bundle.Load<Texture2D>("ZeusII_Bonus3", string.Empty);
      JsonZuesBonusFiles[4] = bundle.Load<Texture2D>("ZeusII_Bonus4", string.Empty);
      JsonZuesBonusFiles[5] = bundle.Load<Texture2D>("ZeusII_Bonus5", string.Empty);
      JsonZuesBonusFiles[6] = bundle.Load<Texture2D>("ZeusII_Bonus6", string.Empty);
      JsonZuesBonusFiles[7] = bundle.Load<Texture2D>("ZeusII_Bonus7", string.Empty);
      JsonZuesBonusTxtFiles[0] = "ZeusII_Bonus0";
      JsonZuesBonusTxtFiles[1] = "ZeusII_Bonus1";
      JsonZuesBonusTxtFiles[2] = "ZeusII_Bonus2";
      JsonZuesBonusTxtFiles[3] = "ZeusII_Bonus3";
      JsonZuesBonusTxtFiles[4] = "ZeusII_Bonus4";
      JsonZuesBonusTxtFiles[5] = "ZeusII_Bonus5";
      JsonZuesBonusTxtFiles[6] = "ZeusII_Bonus6";
      JsonZuesBonusTxtFiles[7] = "ZeusII_Bonus7";

      JsonZuesSymbols[0] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens0", string.Empty);
      JsonZuesSymbols[1] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens1", string.Empty);
      JsonZuesSymbols[2] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens2", string.Empty);
      JsonZuesSymbols[3] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens3", string.Empty);
      JsonZuesSymbols[4] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens4", string.Empty);
      JsonZuesSymbols[5] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens5", string.Empty);
      JsonZuesSymbols[6] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens6", string.Empty);
      JsonZuesSymbols[7] = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens7", string.Empty);
      JsonZuesSymbolsTxtFiles[0] = "ZeusII_SymbolsHelpScreens0";
      JsonZuesSymbolsTxtFiles[1] = "ZeusII_SymbolsHelpScreens1";
      JsonZuesSymbolsTxtFiles[2] = "ZeusII_SymbolsHelpScreens2";
      JsonZuesSymbolsTxtFiles[3] = "ZeusII_SymbolsHelpScreens3";
      JsonZuesSymbolsTxtFiles[4] = "ZeusII_SymbolsHelpScreens4";
      JsonZuesSymbolsTxtFiles[5] = "ZeusII_SymbolsHelpScreens5";
      JsonZuesSymbolsTxtFiles[6] = "ZeusII_SymbolsHelpScreens6";
      JsonZuesSymbolsTxtFiles[7] = "ZeusII_SymbolsHelpScreens7";

      // The paycharts reuse the symbol help sheets: charts 1 and 2 come from sheet 1, and charts 3
      // and 4 from sheet 0. RenderPaycharts cuts the top half (UV y 1/1024) or the bottom half (UV
      // y 485/1024) from each.
      payglass1Texture = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens1", string.Empty);
      payglass2Texture = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens1", string.Empty);
      payglass3Texture = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens0", string.Empty);
      payglass4Texture = bundle.Load<Texture2D>("ZeusII_SymbolsHelpScreens0", string.Empty);

      // Each tile map is assembled from a named region across the eight sheets at a 1280 × 720
      // reference size. The three transition parts pass two further float values.
      m_pBigWinTilemapZeusII = new PhantomTileMap(bundle, JsonZuesBonusTxtFiles, string.Empty, JsonZuesBonusFiles, "BigWin", 1280, 720);
      m_pLightningTransitionTopTileMap = new PhantomTileMap(bundle, JsonZuesBonusTxtFiles, string.Empty, JsonZuesBonusFiles, "Transition_Top", 1280, 720, 1.0f, 1.0317460f);
      m_pLightningTransitionBottomTileMap = new PhantomTileMap(bundle, JsonZuesBonusTxtFiles, string.Empty, JsonZuesBonusFiles, "Transition_Bottom", 1280, 720, 1.0f, 1.5793651f);
      m_pLightningTransitionCenterTileMap = new PhantomTileMap(bundle, JsonZuesBonusTxtFiles, string.Empty, JsonZuesBonusFiles, "Transition_Text", 1280, 720, 1.0f, 1.0669291f);
      // The flash and tally textures each come from a single sheet, at index 0 and index 3.
      m_pWhiteTransitionFlashTexture = new PhantomTexture(bundle, JsonZuesBonusTxtFiles[0], string.Empty, JsonZuesBonusFiles[0], "WhiteFlash", 1280, 720);
      m_pBonusStartButtonTilemap = new PhantomTileMap(bundle, JsonZuesBonusTxtFiles, string.Empty, JsonZuesBonusFiles, "PressToStartButton", 1280, 720);
      m_pCreditsAwardedTexture = new PhantomTexture(bundle, JsonZuesBonusTxtFiles[3], string.Empty, JsonZuesBonusFiles[3], "TallyBackground", 1280, 720);

      // The free-spin still sheet, the hot mode still sheet and the free-spin animation sheet are
      // all cut from the eight symbol help textures.
      m_pStaticFSSymbolTilemap = new PhantomTileMap(bundle, JsonZuesSymbolsTxtFiles, string.Empty, JsonZuesSymbols, "SymbolsFreeSpinStill", 1280, 720);
      m_pStaticHHSymbolTilemap = new PhantomTileMap(bundle, JsonZuesSymbolsTxtFiles, string.Empty, JsonZuesSymbols, "SymbolsHHSR", 1280, 720);
      m_pFSSymbolAnimationsTilemap = new PhantomTileMap(bundle, JsonZuesSymbolsTxtFiles, string.Empty, JsonZuesSymbols, "SymbolsFreeSpinAnim", 1280, 720);

      m_pSymbolAnimationsTilemap = new PhantomTileMap(bundle, JsonZuesSymbolsTxtFiles, string.Empty, JsonZuesSymbols, "SymbolsBaseAnims", 1280, 720);
      m_pStaticSymbolTilemap = new PhantomTileMap(bundle, JsonZuesSymbolsTxtFiles, string.Empty, JsonZuesSymbols, "SymbolsBaseStill", 1280, 720);

      // The four samples of this class are created here. freeSpinIntroSample and
      // freeSpinMusicSample belong to the base class and only have their sounds loaded.
      baseToBonusTransitioPhantomSample = new PhantomSample();
      baseToBonusTransitioPhantomSample.LoadSound(bundle, "BaseToBonusTransition");
      Lightning1 = new PhantomSample();
      Lightning1.LoadSound(bundle, "Lightning1");
      m_pBonusTally = new PhantomSample();
      m_pBonusTally.LoadSound(bundle, "Bonus_Tallyv2");
      wildAnimationv2Sample = new PhantomSample();
      wildAnimationv2Sample.LoadSound(bundle, "Wild_Animationv2");
      freeSpinIntroSample.LoadSound(bundle, "FreeSpinIntro");
      freeSpinMusicSample.LoadSound(bundle, "FreeSpinMusic");

      // Loads effect files Hit1 to Hit3 into three particle systems, one for each of reels 0 to 2,
      // and wraps each in a sprite.
      for (int i = 0; i < 3; i++)
      {
        m_hitParticleSystem[i] = new PhantomParticleSystem();
        m_hitParticleSystem[i].LoadFromEFXFile(bundle, "Hit" + (i + 1).ToString());
        m_pBonusHitSprite[i] = new PhantomSprite(m_hitParticleSystem[i]);
      }

      // The field keeps its reference after Unload, so FlushAllTextures can still flush it later.
      bundle.Unload();
      // Runs after all loading, so the init queue sees this step end only once every field above
      // is set.
      InitCoroutineQueue.EndInitCoroutine();
    }


    public override void InitPhantomTextures()
    {
      base.InitPhantomTextures();

      // Wraps the free-spin reel plate loaded by InitAssetBundles at this slot type's reel plate
      // size.
      freeSpinReelPlateDrawable = new PhantomTexture(reelplate_FreeSpins, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));
    }


    public override void InitPhantomTileMaps()
    {
      base.InitPhantomTileMaps();
    }

    /// <summary>
    /// Builds one AnimatingTileMap per symbol ID 0 to 25, each taking a static tile from a still
    /// sheet and, where animated, a frame range from the base animation sheet at 16.0. Only the
    /// base wild (frames 36 to 83), Zeus (84 to 117) and bonus (0 to 35) animate, and those ranges
    /// sit back to back. InitAnimatingTileMapsOnFocus rebinds the same sheet pairs entry for entry.
    /// </summary>
    public override void InitAnimatingTileMaps()
    {
      base.InitAnimatingTileMaps();

        animatingSymbols = new AnimatingTileMap[ZEUS_II_SYMBOL_COUNT];
        //The tilemaps are listed in order!! Make sure they are alligned correctly!
        animatingSymbols[ZEUS_II_SYMBOL_WILD] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, 0, 36, 83, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_ZEUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, 1, 84, 117, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_PEGASUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 2, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_BOAT] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 3, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_HELMET] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 4, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_HARP] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 5, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_VASE] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 6, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_GOLD_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 7, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_SILVER_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 8, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_BRONZE_COIN] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, 9, 0, 0, 16.0f);
        // From here the constants serve as tile indexes; their values 10, 11 and 12 continue the
        // literal numbering above.
        animatingSymbols[ZEUS_II_SYMBOL_WREATH] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, ZEUS_II_SYMBOL_WREATH, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_SCROLL] = new AnimatingTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null, ZEUS_II_SYMBOL_SCROLL, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_BONUS] = new AnimatingTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap, ZEUS_II_SYMBOL_BONUS, 0, 35, 16.0f);
        // Free-spin entries use the base tile number on the free-spin still sheet, so ID 23
        // (free-spin wreath) draws tile 10, and none of them has an animation sheet.
        animatingSymbols[SYMBOL_FS_FIRST] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 0, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_ZEUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 1, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_PEGASUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 2, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_BOAT] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 3, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_HELMET] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 4, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_HARP] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 5, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_VASE] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 6, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_GOLD_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 7, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_SILVER_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 8, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_BRONZE_COIN] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, 9, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_WREATH] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, ZEUS_II_SYMBOL_WREATH, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_SCROLL] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, ZEUS_II_SYMBOL_SCROLL, 0, 0, 16.0f);
        animatingSymbols[ZEUS_II_SYMBOL_FS_BONUS] = new AnimatingTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null, ZEUS_II_SYMBOL_BONUS, 0, 0, 16.0f);

      m_pBonusStartButtonAnimTilemap = new AnimatingTileMap(m_pBonusStartButtonTilemap, 0, 39, 16.0f, true);
    }


    /// <summary>
    /// Builds the three free-spin win meter fonts. Each glyph rect is (x, y, width, height) as a
    /// fraction of its sheet, with glyphs packed left to right: the large '0' starts at 0.0918,
    /// which is the '.' start 0.0674 plus its width 0.0244. The sheets are 1024, 512 and 256 pixels
    /// wide, so '$' spans about 43 pixels in all three (0.042 × 1024, 0.084 × 512, 0.168 × 256).
    /// </summary>
    public override void InitPhantomFonts()
    {
      base.InitPhantomFonts();

      // Setup our font size.
      float nFontSheetWidth = 1024.0f;
      float nFontSheetHeight = 128.0f;

      // Initialize the large font.
      winFSMeterLargeFont = new PhantomFont(font5x4DynamicCreditsL, nFontSheetWidth, nFontSheetHeight);
      winFSMeterLargeFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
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

      // Initialize the medium font.
      winFSMeterMediumFont = new PhantomFont(font5x4DynamicCreditsM, 512.0f, nFontSheetHeight);
      winFSMeterMediumFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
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

      // Initialize the small font.
      winFSMeterSmallFont = new PhantomFont(font5x4DynamicCreditsS, 256.0f, nFontSheetHeight);
      winFSMeterSmallFont.SetPixelPerScreenDimensions(1280.0f, 720.0f);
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
    /// bigWinText uses the large free-spin meter font and is anchored at (−1, −1), outside the 0..1
    /// range of every other anchor in this file. The two base texts are moved to this game's
    /// layout.
    /// </summary>
    public override void InitPhantomTexts()
    {
      base.InitPhantomTexts();

      bigWinText = new PhantomText(winFSMeterLargeFont);
      bigWinText.SetMiddleAligned();
      bigWinText.SetCenterAligned();
      bigWinText.SetAnchorPosition(-1.0f, -1.0f);

      torvovanCreditsPerLineText.SetAnchorPosition(0.5109375f, 0.9298611f);
      torvovanLinesPlayedText.SetAnchorPosition(0.328125f, 0.9347222f);
    }

    
    /// <summary>
    /// Creates the overlay sprites from what InitAssetBundles loaded. Seven of them start fully
    /// faded and stay that way until a transition queues actions on them.
    /// </summary>
    public override void InitPhantomSprites()
    {
      base.InitPhantomSprites();

      m_pBigWinSpriteZII = new PhantomSprite(m_pBigWinTilemapZeusII);
      m_pBigWinSpriteZII.SetFadeLevel(0.0f);
      // 360 / 720 + 0.0003906 gives an x of 0.5003906.
      m_pBigWinSpriteZII.SetMidPosition(360.0f / 720.0f + 0.0003906f, 0.3472222f);

      m_pCreditsAwardedSprite = new PhantomSprite(m_pCreditsAwardedTexture);
      m_pCreditsAwardedSprite.SetFadeLevel(0.0f);
      m_pCreditsAwardedSprite.SetMidPosition(0.5f, 0.4f);
      m_pCreditsAwardedSprite.SetScale(1.25f);
      // The credits won text starts empty and sits 0.1 right of and 0.075 below the card centre,
      // at (0.6, 0.475).
      m_pCreditsWonTextSprite = new PhantomSprite(string.Empty, winFSMeterLargeFont);
      m_pCreditsWonTextSprite.SetMidPosition(m_pCreditsAwardedSprite.GetMidPosition().x + 0.1f, m_pCreditsAwardedSprite.GetMidPosition().y + 0.075f);

      // The free spins counter uses the base large win meter font at 0.9 scale.
      m_pFreeSpinsRemainTextSprite = new PhantomSprite(string.Empty, winMeterLargeFont);
      m_pFreeSpinsRemainTextSprite.SetScale(.9f);

      // The three lightning parts stack vertically at y 0.712 (bottom), 0.385 (centre) and 0.107
      // (top), all centred at x 0.5.
      m_pLightningTransitionBottom = new PhantomSprite(m_pLightningTransitionBottomTileMap);
      m_pLightningTransitionBottom.SetFadeLevel(0.0f);
      m_pLightningTransitionBottom.SetMidPosition(0.5f, 0.7118056f);
      m_pLightningTransitionCenter = new PhantomSprite(m_pLightningTransitionCenterTileMap);
      m_pLightningTransitionCenter.SetFadeLevel(0.0f);
      m_pLightningTransitionCenter.SetMidPosition(0.5f, 0.38541666f);
      m_pLightningTransitionTop = new PhantomSprite(m_pLightningTransitionTopTileMap);
      m_pLightningTransitionTop.SetFadeLevel(0.0f);
      m_pLightningTransitionTop.SetMidPosition(0.5f, 0.10694444f);
      // The start button starts faded out; InitBonus makes it visible at scale 0 and scales it in.
      m_pStartButtonSprite = new PhantomSprite(m_pBonusStartButtonAnimTilemap);
      m_pStartButtonSprite.SetFadeLevel(0.0f);
      m_pStartButtonSprite.SetMidPosition(0.5f, 0.6f);
      m_pWhiteTransitionFlashSprite = new PhantomSprite(m_pWhiteTransitionFlashTexture);
      m_pWhiteTransitionFlashSprite.SetFadeLevel(0.0f);
      m_pWhiteTransitionFlashSprite.SetMidPosition(0.5f, 0.43333334f);
      m_pWhiteTransitionFlashSprite.SetScale(16.0f);

      // Replaces the hit sprites made in InitAssetBundles with new ones around the same particle
      // systems.
      for (int i = 0; i < 3; i++)
      {
        m_pBonusHitSprite[i] = new PhantomSprite(m_hitParticleSystem[i]);
      }
    }


    /// <summary>
    /// Paychart button rects in screen fractions. RenderPaycharts tests the ...MORect values
    /// against the mouse position and draws the highlighted button at the matching ...MODrawRect.
    /// </summary>
    public override void InitAllOtherAssets()
    {
      base.InitAllOtherAssets();

      // Paychart navigation button rects.
      paychartPrevButtonMODrawRect = new PhantomRect(0.34609374f, 0.76111114f, 0.0375f, 0.030555556f);
      paychartPrevButtonMORect = new PhantomRect(0.3078125f, 0.73333335f, 0.075f, 0.06111111f);
      paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.8638889f, 0.0375f, 0.030555556f);
      paychartReturnButtonMODrawRect = new PhantomRect(0.44296876f, 0.75972223f, 0.11484375f, 0.034722224f);
      paychartReturnButtonMORect = new PhantomRect(0.4421875f, 0.7291666f, 0.11484375f, 0.06666667f);
      paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.21484375f, 0.033333335f);
      paychartNextButtonMODrawRect = new PhantomRect(0.6171875f, 0.76111114f, 0.0375f, 0.030555556f);
      paychartNextButtonMORect = new PhantomRect(0.61640626f, 0.73333335f, 0.075f, 0.06111111f);
      paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.8638889f, 0.0375f, 0.030555556f);
    }


    /// <summary>
    /// Hides the big win text and calls ToggleHotHotMode once after the assets exist;
    /// InitPreAssetVariables had set hot mode off.
    /// </summary>
    public override void InitPostAssetVariables()
    {
      base.InitPostAssetVariables();
      
      m_bShowBigWinText = false;
      ToggleHotHotMode();
    }
    #region FreeSpin Functions
    /// <summary>
    /// Starts leaving free spins: symbol and skittle offsets go back to zero, then either the insta
    /// path jumps straight on or the exit animation is queued. Every path ends in
    /// TRANSITION_OUT_OF_FREE_SPINS with the winning lines cleared and m_fStateUpdateTimer set.
    /// UpdateTransitionOutOfFreeSpinMode then waits on m_pDummySprite.
    /// </summary>
    public override void TransitionOutOfFreeSpins()
    {
      // reset slot mid position and clip rects
      SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));

      // now take it all back

      skittleRenderer.SetDrawRectOffsetL(0.0f, 0.0f);
      skittleRenderer.SetDrawRectOffsetR(0.0f, 0.0f);

      // Clearing bShowingBigWin stops the big win music check in RenderGameOverlay from running.
      bShowingBigWin = false;

      // Setup the transition out of free spin sprites.

      #region Use of transitionoutoffreespins variable  
      if (bInstaSpinsEnabled)
      {
        // The insta path queues no card, lightning or flash, so UpdateTransitionOutOfFreeSpinMode
        // continues as soon as m_pDummySprite has no pending action.
        m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
        ClearWinningLines();
        this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        return;
      }

      // The card text shows the free-spin total, plus iFreeSpinWinOffset when
      // bHasFreeSpinWinOffset is set; the win meter in RenderCreditAndBetInformation uses the same
      // sum.
      if (bHasFreeSpinWinOffset)
      {
          m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString((m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset), m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine));
      }
      else
      {
          m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine));
      }
      // The credits card is shown only when the free-spin total exceeds twice the full bet (lines
      // × bet per line). At 50 lines and 1 per line, the total must exceed 100.
      if (m_i64FreeSpinWinAmount > ((m_iPaylinesBetCount * m_iBetPerLine) * 2))
      {
        // Fade in the credit awarded background when necessary.
        m_pCreditsAwardedSprite.SetFadeLevel(1.0f);
        // Timeline from now: the card holds 3000 ms then scales to 0 over 500 ms, and the text
        // fades at 3000. The lightning starts at 3250 with its sound. The flash rises at 3437.5
        // over 150 ms and falls at 3687.5 over 500 ms. The 3500 ms dummy wait is the gate
        // UpdateTransitionOutOfFreeSpinMode checks.
        m_pCreditsAwardedSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000.0f);
        m_pCreditsAwardedSprite.QueueScale(PhantomUtil.PhantomGetTimeMS() + 3000.0f, 1.0f, 0.0f, 500.0f);

        //Stop Music Here!
        StopFreeSpinMusic();
        // In the card branch the free-spin music stops here and the tally plays. In the other
        // branch the music stops only once UpdateTransitionOutOfFreeSpinMode passes its gate.
        m_pBonusTally.Play();

        // Transition the text out after 3.0 seconds.
        m_pCreditsWonTextSprite.SetFadeLevel(1.0f);
        m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000, 0.0f, 0.0f);
        // Transition the lightning effect into the screen.
        m_pLightningTransitionTop.SetCurrentTile(0);
        m_pLightningTransitionCenter.SetCurrentTile(0);
        m_pLightningTransitionBottom.SetCurrentTile(0);
        m_pLightningTransitionTop.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 1.0f, 0.0f);
        m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 1.0f, 0.0f);
        m_pLightningTransitionBottom.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 1.0f, 0.0f);
        m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 0, 15, 16.0f);
        m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 0, 15, 16.0f);
        m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 0, 7, 16.0f);
        m_pLightningTransitionCenter.QueuePlaySound((float)PhantomUtil.PhantomGetTimeMS() + 3250, Lightning1);
        // Transition in the flash overlay to turn all non-essential graphics white.
        m_pWhiteTransitionFlashSprite.QueueFade(187.50f + PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 0.0f, 1.0f, 150.0f);
        m_pDummySprite.QueueDummyAction((float)PhantomUtil.PhantomGetTimeMS(), 3000 + 500);
        m_pWhiteTransitionFlashSprite.QueueFade(437.50f + PhantomUtil.PhantomGetTimeMS() + 3000 + 250, 1.0f, 0.0f, 500.0f);
      }
      else
      {
        // Transition the lightning effect into the screen.
        m_pLightningTransitionTop.SetCurrentTile(0);
        m_pLightningTransitionCenter.SetCurrentTile(0);
        m_pLightningTransitionBottom.SetCurrentTile(0);
        // Without the card the lightning starts at 1750 ms, the flash rises at 1937.5 and falls at
        // 2187.5, and the dummy wait is 2000 ms.
        m_pLightningTransitionTop.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750, 1.0f, 0.0f);
        m_pLightningTransitionCenter.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750, 1.0f, 0.0f);
        m_pLightningTransitionBottom.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1750, 1.0f, 0.0f);
        m_pLightningTransitionTop.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750, 0, 15, 16.0f);
        m_pLightningTransitionCenter.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750, 0, 15, 16.0f);
        m_pLightningTransitionBottom.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS() + 1750, 0, 7, 16.0f);
        m_pLightningTransitionCenter.QueuePlaySound((float)PhantomUtil.PhantomGetTimeMS() + 1750, Lightning1);

        // Transition in the flash overlay to turn all non-essential graphics white.
        m_pWhiteTransitionFlashSprite.QueueFade(187.50f + PhantomUtil.PhantomGetTimeMS() + 1750, 0.0f, 1.0f, 150.0f);
        m_pDummySprite.QueueDummyAction((float)PhantomUtil.PhantomGetTimeMS(), 2000);
        m_pWhiteTransitionFlashSprite.QueueFade(437.50f + PhantomUtil.PhantomGetTimeMS() + 1750, 1.0f, 0.0f, 500.0f);
      }
      // Stop spin music as soon as it finishes.
      if (spinMusic.IsPlaying())
      {
        // Spin music is stopped after either branch has queued its animation.
        spinMusic.Stop();
      }

      m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
      ClearWinningLines();
      this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
      #endregion
    }

    /// <summary>
    /// Does nothing until m_pDummySprite's queued wait is over. Then, in a single call, it hides
    /// every transition overlay, leaves free spins, updates the stats and broadcasts the end event
    /// with the free-spin total. InitReelProbs reloads the base strips before RestoreSavedReels
    /// puts back the reels saved when the bonus began. The meters and symbol states are reset
    /// before CheckPayoutStatus.
    /// </summary>
    public override void UpdateTransitionOutOfFreeSpinMode()
    {
      // Finish the lightning transition before continuing transitioning out of the free spins.
      if (m_pDummySprite.ActionsComplete())
      {
        StopFreeSpinMusic();
        m_pCreditsAwardedSprite.SetFadeLevel(0f);
        m_pWhiteTransitionFlashSprite.SetFadeLevel(0f);
        m_pLightningTransitionTop.SetFadeLevel(0f);
        m_pLightningTransitionCenter.SetFadeLevel(0f);
        m_pLightningTransitionBottom.SetFadeLevel(0f);
        // Restore the old sets.
        m_bDoingFreeSpins = false;
        AdjustFreeSpinStats();

        SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

        ClearWinningLines();

        InitReelProbs();
        RestoreSavedReels();

        // Reset the Meter amounts.
        m_i64CreditsToPayout = 0;
        m_iWinAmount = 0;
        m_pCreditsWonTextSprite.SetFadeLevel(0f);

        // Reset all symbols states.
        SetAllSymbolsState(SymbolStates.IDLE);

        m_bPaidOutThisSpin = false;
        CheckPayoutStatus();
      }
    }
    #endregion
    
    /// <summary>
    /// Decides the bonuses for the spin before line pays. In hot mode, a first reel holding four
    /// clump symbols either ends hot mode or queues bonus 1. Unless that path returns early, three
    /// or more base bonus symbols then queue bonus 2 followed by a ten-spin free-spin task. Failing
    /// that, three or more free-spin bonus symbols add ten spins to the current run.
    /// </summary>
    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
    {
      int r, i;

      if (bHotHotModeActive == true && GetNumberOfSymbolsOnReel(0, this.GetClumpSymbol(), false) == 4)
      { // all clumps!
        
        // When every symbol counts as a clump, hot mode ends and pending respins are cleared, and
        // the method returns before the bonus symbol checks.
        if (AreAllSymbolsClump())
        {
            EndHhsr();
            m_iNumberRespinsToDo = 0;
            return;
        }
        else
        {
          // Bonus 1 shows immediately and takes 2300 ms to transition out (10 ms with insta
          // spins).
          BonusInformation info = new BonusInformation();
          info.eTaskType = BonusRoundTasks.BONUS;
          info.iUniqueID = 1;
          info.fTimeToShowTriggered = 0.0f;
          info.fTimeToTransitionOutOf = 2300.0f;
          if (bInstaSpinsEnabled)
          {
            info.fTimeToTransitionOutOf = 10.0f;
          }
          info.m_bUsePayoutTaskQueue = false;

          // The paybox colour comes from the slot type, as for the other bonus lines below.
          info.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

          // The winning symbols follow the mode: free-spin Zeus and the free-spin wild
          // (SYMBOL_FS_FIRST, ID 13) during free spins, base Zeus and wild otherwise.
          if (m_bDoingFreeSpins)
          {
              info.line.AddWinningSymbol(ZEUS_II_SYMBOL_FS_ZEUS);
              info.line.AddWinningSymbol(SYMBOL_FS_FIRST);
          }
          else
          {
              info.line.AddWinningSymbol(ZEUS_II_SYMBOL_ZEUS);
              info.line.AddWinningSymbol(ZEUS_II_SYMBOL_WILD);
          }
          info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
          info.bNeedsToShowPaylineInfo = false;
          // Scans reels 0 to 4 and rows 1 to the row count, like the other grid scans in this
          // file.
          for (r = 0; r < 5; r++)
          {
              for (i = 1; i < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; i++)
              {
                // Zeus and wild cells of either mode are highlighted whatever mode is active,
                // because each test accepts both the base and the free-spin ID.
                if (GetSymbolImageIndex(r, i) == ZEUS_II_SYMBOL_ZEUS || GetSymbolImageIndex(r, i) == ZEUS_II_SYMBOL_FS_ZEUS)
                {
                  info.line.AddSymbolOfInterest(r, i);
                }
                if (GetSymbolImageIndex(r, i) == ZEUS_II_SYMBOL_WILD || GetSymbolImageIndex(r, i) == SYMBOL_FS_FIRST)
                {
                  info.line.AddSymbolOfInterest(r, i);
                }
              }
          }
          AddBonusToQueue(info, pQueue);
          SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
        }
      }

      // Three or more base bonus symbols (ID 12) start free spins; the base strips shown carry ID
      // 12 on reels 0 to 2 only.
      if (GetTotalNumberOfSymbolsOnReels(ZEUS_II_SYMBOL_BONUS) >= ZEUS_II_NUMBER_OF_BONUS_TRIGGERS)
      {
        // Add the base game Bonus "hit"
        BonusInformation info = new BonusInformation();
        info.eTaskType = BonusRoundTasks.BONUS;
        // Bonus 2 is the entry transition run by InitBonus, UpdateBonus and HandleBonusInput. It
        // shows its trigger for 2000 ms (10 ms with insta spins) and has no transition-out delay.
        info.iUniqueID = 2;
        info.fTimeToShowTriggered = 2000.0f;
        if( bInstaSpinsEnabled )
          info.fTimeToShowTriggered = 10.0f;
        info.fTimeToTransitionOutOf = 0.0f;
        info.m_bUsePayoutTaskQueue = false;

        info.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

        info.line.AddWinningSymbol(ZEUS_II_SYMBOL_BONUS);
        info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
        info.bNeedsToShowPaylineInfo = false;
        info.bHideHUDItems = false;
        for (r = 0; r < 5; r++)
        {
            for (i = 1; i < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; i++)
            {
              if (GetSymbolImageIndex(r, i) == ZEUS_II_SYMBOL_BONUS)
              {
                info.line.AddSymbolOfInterest(r, i);
              }
            }
        }
        AddBonusToQueue(info, pQueue);

        // Add all the free spins at once.
        BonusInformation psFreeSpinInfo = new BonusInformation();
        // The free-spin task is queued right after bonus 2 with ID 0, which GetBonusStatsName
        // names as free spins. It grants 10 spins and pays through the payout task queue.
        psFreeSpinInfo.bHideHUDItems = false;
        psFreeSpinInfo.bNeedsToShowPaylineInfo = true;
        psFreeSpinInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
        psFreeSpinInfo.iUniqueID = 0;
        psFreeSpinInfo.fTimeToShowTriggered = 0.0f;
        psFreeSpinInfo.fTimeToTransitionOutOf = 3000.0f;
        if (bInstaSpinsEnabled)
          psFreeSpinInfo.fTimeToTransitionOutOf = 10.0f;
        psFreeSpinInfo.m_bUsePayoutTaskQueue = true;
        psFreeSpinInfo.iFreeSpinCount = 10;

        psFreeSpinInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

        psFreeSpinInfo.line.AddWinningSymbol(ZEUS_II_SYMBOL_BONUS);
        psFreeSpinInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
        psFreeSpinInfo.bNeedsToShowPaylineInfo = true;
        
        // The free-spin task highlights the same bonus cells as bonus 2.
        for (r = 0; r < 5; r++)
        {
            for (i = 1; i < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; i++)
            {
            if (GetSymbolImageIndex(r, i) == ZEUS_II_SYMBOL_BONUS)
            {
                psFreeSpinInfo.line.AddSymbolOfInterest(r, i);
            }
            }
        }

        // The free-spin bonus check below is an else branch, so it runs only when fewer than three
        // base bonus symbols landed. Three or more free-spin bonus symbols (ID 25) add 10 spins.
        AddBonusToQueue(psFreeSpinInfo, pQueue);
      }
      else if (GetTotalNumberOfSymbolsOnReels(ZEUS_II_SYMBOL_FS_BONUS) >= ZEUS_II_NUMBER_OF_BONUS_TRIGGERS)
      {
        // Retrigger number of free spins given.
        RetriggerFreeSpins(10);
      }
    }


    /// <summary>
    /// No bonuses are queued after pays in this game.
    /// </summary>
    protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
    }
    
    #region Probs Functions
    /// <summary>
    /// Loads the base strips, one array per reel with its own length, and starts each reel at a
    /// random stop. UnityEngine.Random.Range with int bounds excludes the upper bound, so stops run
    /// from 0 to length − 1. Each strip opens with five Zeus (ID 1) in a row, enough to fill a
    /// four-row reel, which is what the hot mode clump check counts on reel 0. The bonus symbol
    /// (12) appears only on the first three strips and the wild (0) only on strips 2 to 5.
    /// </summary>
    public override void InitReelProbs()
    {
      base.InitReelProbs();

      int[ ] reel1 = new int[ ]
      {
        5 ,9 ,10 ,1 ,1 ,1 ,1 ,1 ,7 ,4 ,5 ,12 ,6 ,3 ,9 ,12 ,4 ,6 ,8 ,12 ,6 ,3 ,9 ,6 ,4 ,5 ,9 ,7 ,2 ,2 ,6 ,5 ,10 ,3 ,8 ,5 ,11 ,2 ,2 ,4 ,6 ,5 ,7 ,4 ,9 ,7 ,2 ,2 ,9 ,7 ,4 ,8 ,6 ,11 ,10 ,4 ,9 ,2 ,2 ,3 ,8 ,5 ,6 ,3 ,10 ,4 ,5 ,10 ,11 ,3 ,8 ,11 ,10 ,7 ,9 ,11 ,8 ,7 ,6 ,3
      };

      int[ ] reel2 = new int[ ]
      {
        11 ,8 ,6 ,1 ,1 ,1 ,1 ,1 ,9 ,7 ,8 ,12 ,9 ,3 ,11 ,12 ,7 ,6 ,5 ,12 ,9 ,2 ,2 ,5 ,8 ,7 ,6 ,4 ,5 ,7 ,4 ,0 ,2 ,2 ,3 ,0 ,10 ,3 ,4 ,0 ,10 ,5 ,7
      };

      int[ ] reel3 = new int[ ]
      {
        7 ,9 ,10 ,1 ,1 ,1 ,1 ,1 ,6 ,7 ,11 ,12 ,6 ,7 ,8 ,12 ,6 ,5 ,3 ,12 ,8 ,10 ,11 ,8 ,7 ,11 ,4 ,5 ,2 ,2 ,11 ,8 ,10 ,2 ,2 ,4 ,6 ,3 ,9 ,4 ,6 ,0 ,3 ,4 ,5 ,0 ,4 ,3 ,9 ,0 ,3 ,2 ,2 ,0 ,4 ,10 ,6 ,7 ,5 ,11
      };

      int[ ] reel4 = new int[ ]
      {
        11 ,7 ,9 ,1 ,1 ,1 ,1 ,1 ,10 ,7 ,9 ,11 ,2 ,2 ,5 ,6 ,10 ,9 ,7 ,3 ,10 ,6 ,8 ,5 ,11 ,3 ,10 ,2 ,2 ,8 ,11 ,6 ,8 ,5 ,11 ,6 ,5 ,7 ,9 ,3 ,4 ,0 ,3 ,2 ,2 ,0 ,4 ,3 ,8 ,0 ,9 ,3 ,4 ,0 ,3 ,7 ,8 ,2 ,2 ,11 ,9 ,7 ,11 ,10 ,9
      };

      int[ ] reel5 = new int[ ]
      {
        11 ,7 ,9 ,1 ,1 ,1 ,1 ,1 ,8 ,5 ,11 ,7 ,6 ,8 ,2 ,2 ,5 ,8 ,6 ,9 ,10 ,4 ,7 ,6 ,11 ,2 ,2 ,9 ,11 ,8 ,10 ,6 ,5 ,9 ,3 ,5 ,8 ,7 ,5 ,10 ,3 ,0 ,4 ,11 ,8 ,0 ,2 ,2 ,3 ,0 ,9 ,3 ,4 ,0 ,5 ,4 ,10 ,2 ,2 ,4 ,7 ,6 ,11 ,3 ,7 ,10 ,6 ,8 ,5 ,10
      };

      slotReels[0].InitReelStrip(reel1, reel1.Length);
      slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, reel1.Length));
      slotReels[1].InitReelStrip(reel2, reel2.Length);
      slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, reel2.Length));
      slotReels[2].InitReelStrip(reel3, reel3.Length);
      slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, reel3.Length));
      slotReels[3].InitReelStrip(reel4, reel4.Length);
      slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, reel4.Length));
      slotReels[4].InitReelStrip(reel5, reel5.Length);
      slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, reel5.Length));
    }

    /// <summary>
    /// Free-spin strips hold only IDs 13 to 25, so lookups resolve to the free-spin pay rows and
    /// the free-spin still sheet. Their lengths are passed as the fixed numbers 40, 50, 60, 70 and
    /// 80, and each random stop is drawn below that number. Free-spin wilds (13) appear from the
    /// second strip on, and free-spin bonus symbols (25) only on the first three.
    /// </summary>
    public override void InitFreeSpinReelProbs()
    {
      base.InitFreeSpinReelProbs();

      int[ ] reel1 = new int[ ]
      {
        16 ,17 ,14 ,14 ,14 ,14 ,14 ,14 ,19 ,18 ,24 ,25 ,17 ,18 ,24 ,25 ,23 ,16 ,15 ,15 ,22 ,20 ,21 ,19 ,15 ,15 ,21 ,19 ,22 ,23 ,14 ,14 ,14 ,14 ,14 ,14 ,24 ,21 ,19 ,24
      };

      int[ ] reel2 = new int[ ]
      {
        22 ,20 ,23 ,14 ,14 ,14 ,14 ,14 ,24 ,19 ,20 ,25 ,22 ,16 ,24 ,25 ,17 ,15 ,15 ,22 ,21 ,16 ,22 ,15 ,15 ,18 ,21 ,24 ,18 ,17 ,20 ,18 ,24 ,16 ,21 ,17 ,13 ,13 ,13 ,13 ,13 ,17 ,19 ,22 ,16 ,23 ,15 ,15 ,20 ,18
      };

      int[ ] reel3 = new int[ ]
      {
        20 ,22 ,23 ,14 ,14 ,14 ,14 ,14 ,20 ,16 ,24 ,25 ,17 ,16 ,19 ,25 ,21 ,19 ,16 ,25 ,19 ,16 ,20 ,15 ,15 ,24 ,19 ,21 ,23 ,18 ,20 ,15 ,15 ,16 ,21 ,17 ,13 ,13 ,13 ,13 ,13 ,19 ,21 ,18 ,17 ,23 ,15 ,15 ,23 ,20 ,18 ,21 ,20 ,18 ,21 ,23 ,17 ,20 ,18 ,24
      };

      int[ ] reel4 = new int[ ]
      {
        24 ,20 ,22 ,14 ,14 ,14 ,14 ,14 ,19 ,16 ,22 ,24 ,15 ,15 ,18 ,22 ,23 ,15 ,15 ,16 ,23 ,19 ,21 ,17 ,22 ,16 ,23 ,15 ,15 ,16 ,22 ,19 ,21 ,18 ,24 ,23 ,13 ,13 ,13 ,13 ,13 ,18 ,16 ,22 ,18 ,19 ,16 ,24 ,15 ,15 ,17 ,24 ,16 ,21 ,19 ,22 ,23 ,21 ,20 ,17 ,15 ,15 ,20 ,18 ,19 ,20 ,21 ,16 ,23 ,17
      };

      int[ ] reel5 = new int[ ]
      {
        16 ,20 ,22 ,14 ,14 ,14 ,14 ,14 ,21 ,18 ,24 ,17 ,19 ,21 ,15 ,15 ,18 ,21 ,19 ,15 ,15 ,17 ,20 ,16 ,24 ,21 ,19 ,22 ,16 ,21 ,17 ,19 ,21 ,24 ,23 ,18 ,13 ,13 ,13 ,13 ,13 ,22 ,20 ,18 ,23 ,22 ,20 ,16 ,24 ,22 ,15 ,15 ,21 ,22 ,18 ,21 ,17 ,15 ,15 ,17 ,19 ,20 ,18 ,23 ,22 ,20 ,16 ,24 ,22 ,23 ,16 ,15 ,15 ,18 ,19 ,17 ,23 ,24 ,17 ,23
      };

      slotReels[0].InitReelStrip(reel1, 40);
      slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 40));
      slotReels[1].InitReelStrip(reel2, 50);
      slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 50));
      slotReels[2].InitReelStrip(reel3, 60);
      slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 60));
      slotReels[3].InitReelStrip(reel4, 70);
      slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 70));
      slotReels[4].InitReelStrip(reel5, 80);
      slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 80));
    }
    #endregion
    #region Reel Symbols Functions

    /// <summary>
    /// Maps held-symbol roles to IDs: wild and clump go to the base wild and Zeus, and their
    /// free-spin forms to IDs 13 and 14. Any other role falls through to 0, the base wild ID.
    /// </summary>
    protected override int GetHeldSymbolValue(HeldSymbols heldSymbolToLookup)
    {
      int retVal = 0;

      switch (heldSymbolToLookup)
      {
        case HeldSymbols.WILD:
          {
            retVal = ZEUS_II_SYMBOL_WILD;
          } break;
        case HeldSymbols.CLUMP:
          {
            retVal = ZEUS_II_SYMBOL_ZEUS;
          } break;
        case HeldSymbols.WILD_FS:
          {
            retVal = SYMBOL_FS_FIRST;
          } break;
        case HeldSymbols.CLUMP_FS:
          {
            retVal = ZEUS_II_SYMBOL_FS_ZEUS;
          } break;
      }

      return retVal;
    }

    //override the wild symbols for Hhsr
    protected override int GetClumpSymbol()
    {
      // Zeus is the clump symbol in both modes, taking the ID of the current mode.
      if (m_bDoingFreeSpins)
      {
        return ZEUS_II_SYMBOL_FS_ZEUS;
      }
      else
      {
        return ZEUS_II_SYMBOL_ZEUS;
      }
    }

    // Summary: Determines the Wild symbol
    public override int GetWildSymbol()
    {
      // SYMBOL_FS_FIRST has the same value as ZEUS_II_SYMBOL_FS_WILD, 13.
      if(m_bDoingFreeSpins)
        return SYMBOL_FS_FIRST; 
      else
        return ZEUS_II_SYMBOL_WILD;
    }

    // Summary: Determines the Scatter symbol
    public override int GetScatterSymbol()
    {
      // No symbol in this game is a scatter; SetScatterPayout looks up this −1, which lies outside
      // the ID range 0 to 25.
      return -1;
    }

    // Summary: Determines the Bonus on Reels symbol
    public override int GetOnReelsSpecialSymbol()
    {
      // The on-reels special symbol is Zeus, the same ID GetClumpSymbol returns.
      if( m_bDoingFreeSpins )
        return ZEUS_II_SYMBOL_FS_ZEUS;
      else
        return ZEUS_II_SYMBOL_ZEUS;
    }

    public override int GetFreeSpinSymbol()
    {
      // The free-spin symbol is the current mode's bonus symbol; HandleReelLandedEvent uses it to
      // place the hit effects.
      if (m_bDoingFreeSpins)
      {
        return ZEUS_II_SYMBOL_FS_BONUS;
      }
      else
      {
        return ZEUS_II_SYMBOL_BONUS;
      }
    }

    public override int GetFirstSymbol()
    {
      // The first and last IDs bracket the current mode's range: 0 to 12 in the base game, 13 to
      // 25 in free spins.
      if(m_bDoingFreeSpins)
        return ZEUS_II_SYMBOL_FS_WILD;
      else
        return ZEUS_II_SYMBOL_WILD;
    }

    // Summary: Determines the last symbol defined by this slot machine
    // Returns: The animated symbol index
    public override int GetLastSymbol()
    {
      if(m_bDoingFreeSpins)
        return ZEUS_II_SYMBOL_FS_BONUS;
      else
        return ZEUS_II_SYMBOL_BONUS;
    }
    
    public override int GetSymbolCount()
    {
      // Returns 13 in both modes, the size of one mode's ID range.
      return BASE_SYMBOl_COUNT;
    }
    
    public override PhantomSample GetWinningWildSoundFilename()
    {
      // No winning wild sample is supplied here; the wild sound comes from wildAnimationv2Sample
      // in SetSlotToPayout and AdvanceWinningLines.
      return null;
    }
    #endregion
    #region Bonus Functions
    /// <summary>
    /// Starts the current bonus after the base setup. With insta spins, bonus 2 saves the reels,
    /// loads the free-spin strips and enters free spins at once. Otherwise it plays the entry
    /// transition and shows the start button, leaving the strip swap to UpdateBonus. Bonus 1 hands
    /// off to InitHhsrBonus.
    /// </summary>
    public override void InitBonus()
    {
      base.InitBonus();

      if (GetCurrentBonusID() == 2)
      {
        if (bInstaSpinsEnabled)
        {
          // SetSavedReels runs before InitFreeSpinReelProbs so the saved state is still the base
          // game's.
          this.SetSavedReels();
          this.InitFreeSpinReelProbs();
          m_bDoingFreeSpins = true;
          CheckPayoutStatus();
        }
        else
        {
          baseToBonusTransitioPhantomSample.Play();
          
          // Clear out the win meter.
          m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
          // Setup the lightning effect.

          m_pLightningTransitionTop.SetCurrentTile(0);
          m_pLightningTransitionCenter.SetCurrentTile(0);
          m_pLightningTransitionBottom.SetCurrentTile(0);
          m_pLightningTransitionTop.SetFadeLevel(1.0f);
          m_pLightningTransitionCenter.SetFadeLevel(1.0f);
          m_pLightningTransitionBottom.SetFadeLevel(1.0f);
          // Entry timeline from now: the lightning animates and sounds at once, and the flash
          // rises at 187.5 ms over 350 ms and falls at 375 ms over 250 ms. The dummy wait ends at
          // 250 ms, the start button scales from 0 to 1 over 500 ms, and the intro sample starts
          // at 3000 ms. HandleBonusInput accepts a click only while that sample plays and the
          // button is at scale 1.
          m_pLightningTransitionTop.QueueTileMapAnimation((float)PhantomUtil.PhantomGetTimeMS(), 0, 15, 16.0f);
          m_pLightningTransitionCenter.QueueTileMapAnimation((float)PhantomUtil.PhantomGetTimeMS(), 0, 15, 16.0f);
          m_pLightningTransitionBottom.QueueTileMapAnimation((float)PhantomUtil.PhantomGetTimeMS(), 0, 7, 16.0f);
          m_pLightningTransitionCenter.QueuePlaySound((float)PhantomUtil.PhantomGetTimeMS(), Lightning1);
          // Transition in the flash overlay to turn all non-essential graphics white.

          m_pWhiteTransitionFlashSprite.QueueFade((187.50f) + (float)PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 350.0f);
          m_pWhiteTransitionFlashSprite.QueueFade((float)PhantomUtil.PhantomGetTimeMS() + 375.00f, 1.0f, 0.0f, 250.0f);
          m_pDummySprite.QueueDummyAction((float)PhantomUtil.PhantomGetTimeMS(), 250);
          m_pStartButtonSprite.SetScale(0.0f);
          m_pStartButtonSprite.SetFadeLevel(1.0f);
          m_pStartButtonSprite.QueueScale((float)PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 500.0f);
          m_pStartButtonSprite.QueueStartAnimation((float)PhantomUtil.PhantomGetTimeMS());
          // The blue overlay starts hidden; UpdateBonus raises it to 0.6, and HandleBonusInput
          // fades it after the click.
          m_pTransitionBlueOverlaySprite.SetFadeLevel(0.0f);
          m_pCreditsAwardedSprite.SetScale(1.0f);
          m_pStartButtonSprite.QueuePlaySound((float)PhantomUtil.PhantomGetTimeMS() + 3000, freeSpinIntroSample, true);
        }       
      }
      if (GetCurrentBonusID() == 1)
      {
        InitHhsrBonus();
      }
    }

    /// <summary>
    /// Both bonus IDs draw the reels with RenderReelStuff after the base bonus rendering.
    /// </summary>
    public override void RenderBonusRound()
    {
      base.RenderBonusRound();

      if (GetCurrentBonusID()==2)
      {
        RenderReelStuff();
      }
      if (GetCurrentBonusID() == 1 )
      {
        RenderReelStuff();
      }
    }

    /// <summary>
    /// For bonus 2, the payout check fires once HandleBonusInput has shrunk the start button to
    /// scale 0 and the centre lightning has faded to 0, with both sprites' queues empty. The strip
    /// swap happens once, on the first update where the dummy wait from InitBonus is over and free
    /// spins have not begun. The reels are saved first, then the free-spin strips load and the
    /// overlay goes to 0.6.
    /// </summary>
    public override void UpdateBonus()
    {
      base.UpdateBonus();
      
      if (GetCurrentBonusID() == 2)
      {
        // The only way this bonus ends is performing the free spins.
        // Therefore if the sprites finishes performing their actions,
        // a payout is due.
        if (m_pLightningTransitionCenter.ActionsComplete() && m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetScale() == 0.0f && m_pLightningTransitionCenter.GetFadeLevel() == 0.0f)
        {
          CheckPayoutStatus();
        }
        if (!m_bDoingFreeSpins && m_pDummySprite.ActionsComplete())
        {
          this.SetSavedReels();
          this.InitFreeSpinReelProbs();
          //Turns on overlay
          m_pTransitionBlueOverlaySprite.SetFadeLevel(.6f);
          m_bDoingFreeSpins = true;
        }
      }
      if (GetCurrentBonusID() == 1)
      {
        UpdateHhsrBonus();
      }

    }

    /// <summary>
    /// Rebuilds the four paychart drawables on every call, each a 748 × 482 pixel cut from a
    /// 1024-pixel sheet. It draws the one chosen by m_iCurrentPaychartIndex (0 to 3) at 266, 102 on
    /// a 1280 × 720 screen, centred horizontally since 266 + 748 + 266 = 1280. The button panel is
    /// drawn 0.1 lower than its rect, then at most one highlighted button: previous, return and
    /// next are tested in that order.
    /// </summary>
    public override void RenderPaycharts()
    {
      // Initialize the paycharts.
      payglass1Drawable = new PhantomTexture(payglass1Texture, (748f / 1024f), (482f / 1024f), new PhantomRect(1f / 1024f, 1f / 1024f, (748f / 1024f), (482f / 1024f)));
      payglass2Drawable = new PhantomTexture(payglass2Texture, (748f / 1024f), (482f / 1024f), new PhantomRect(1f / 1024f, 485f / 1024f, (748f / 1024f), (482f / 1024f)));
      payglass3Drawable = new PhantomTexture(payglass3Texture, (748f / 1024f), (482f / 1024f), new PhantomRect(1f / 1024f, 1f / 1024f, (748f / 1024f), (482f / 1024f)));
      payglass4Drawable = new PhantomTexture(payglass4Texture, (748f / 1024f), (482f / 1024f), new PhantomRect(1f / 1024f, 485f / 1024f, (748f / 1024f), (482f / 1024f)));

      // Draw the paytable based on the current paytable index.
      if (0 == m_iCurrentPaychartIndex) payglass1Drawable.Draw(new PhantomRect(266f / 1280f, 102f / 720f, 748f / 1280f, 482f / 720f), null);
      if (1 == m_iCurrentPaychartIndex) payglass2Drawable.Draw(new PhantomRect(266f / 1280f, 102f / 720f, 748f / 1280f, 482f / 720f), null);
      if (2 == m_iCurrentPaychartIndex) payglass3Drawable.Draw(new PhantomRect(266f / 1280f, 102f / 720f, 748f / 1280f, 482f / 720f), null);
      if (3 == m_iCurrentPaychartIndex) payglass4Drawable.Draw(new PhantomRect(266f / 1280f, 102f / 720f, 748f / 1280f, 482f / 720f), null);

      // Draw the paytable navigation buttons.
      paychartButtonPanelDrawable.Draw(new PhantomRect(paychartButtonPanelDrawRect.x, paychartButtonPanelDrawRect.y + 0.1f, paychartButtonPanelDrawRect.w, paychartButtonPanelDrawRect.h), paychartButtonPanelUVRect, null);
      PhantomPoint mouseCurrent = PhantomUtil.GetCurrentMouseCoord();
      if (paychartPrevButtonMORect.Contains(mouseCurrent))
        paychartButtonPanelDrawable.Draw(new PhantomRect(paychartPrevButtonMODrawRect.x, paychartPrevButtonMODrawRect.y, paychartPrevButtonMODrawRect.w, paychartPrevButtonMODrawRect.h), paychartPrevButtonMOUVRect, null);
      else if (paychartReturnButtonMORect.Contains(mouseCurrent))
        paychartButtonPanelDrawable.Draw(new PhantomRect(paychartReturnButtonMODrawRect.x, paychartReturnButtonMODrawRect.y, paychartReturnButtonMODrawRect.w, paychartReturnButtonMODrawRect.h), paychartReturnButtonMOUVRect, null);
      else if (paychartNextButtonMORect.Contains(mouseCurrent))
        paychartButtonPanelDrawable.Draw(new PhantomRect(paychartNextButtonMODrawRect.x, paychartNextButtonMODrawRect.y, paychartNextButtonMODrawRect.w, paychartNextButtonMODrawRect.h), paychartNextButtonMOUVRect, null);
    }
    #endregion
    #region Rendering Functions
    /// <summary>
    /// Draws the credit, bet and win meters and, during free spins, the spins left, with anchors
    /// shifting slightly by mode and hot mode. The bet shown equals the charge in DoPlayRepeatBet:
    /// bet per line × lines / 2, plus 15 × bet per line in hot mode. So 50 lines at 2 per line
    /// shows 50, or 80 in hot mode.
    /// </summary>
    public override void RenderCreditAndBetInformation()
    {
      // Render the credit physical ticket.
      if (this.m_bDoingFreeSpins && this.bHotHotModeActive)
      {
        creditsText.SetAnchorPosition(new PhantomPoint(0.415625f, 0.80833334f));
      }
      else if (this.m_bDoingFreeSpins)
      {
        creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80833334f));
      }
      else
      {
        creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80777776f));
      }
        creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine));
      creditsText.Draw();

      // Render the bet physical ticket.
      if (this.m_bDoingFreeSpins && this.bHotHotModeActive)
      {
        betText.SetAnchorPosition(new PhantomPoint(0.5570313f, 0.80833334f));
      }
      else if (this.m_bDoingFreeSpins)
      {
        betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80833334f));
      }
      else
      {
        betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80777776f));
      }
      // The bet text is drawn at 0.8 horizontal scale.
      RenderTransform bettextRefract = new RenderTransform();
      bettextRefract.xScale = .8f;
      if(bHotHotModeActive)
          betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)) + (m_iBetPerLine * 15), m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine));
      else
      {
          betText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine * (m_iPaylinesBetCount / 2), m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine));
      }
      betText.Draw(bettextRefract);

      // Render the win amount
      if (bShowingWinAnimation)
      {
        // Advances the win animation frame every 33.3 ms and wraps after frame 33, clearing
        // bWinAnimFirstLoop on the first wrap.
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
        if (bWinAnimFirstLoop)
        {
          RenderTransform tr = new RenderTransform();
          tr.color.a = (float)currentWinAnimFrame / 33f;
        }
      }
      // The win meter shows either the spin win (base game) or the free-spin total. When a
      // free-spin win offset is set, it shows the offset alone in the base game, or offset plus
      // free-spin total during free spins.
      string strWin;
      // If we do not have a free spins win offset, then
      // just render the normal meter.
      if (bHasFreeSpinWinOffset == false)
      {
        if (m_bDoingFreeSpins == false)
        {
          strWin = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }
        else
        {
          strWin = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }
      }
      // If we have a win meter amount, render it and the current win.
      else
      {
        if (m_bDoingFreeSpins == false)
        {
          strWin = PhantomSlotUtil.GetCreditsString((long)this.iFreeSpinWinOffset, m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }
        else
        {
          strWin = PhantomSlotUtil.GetCreditsString((((long)this.iFreeSpinWinOffset + m_i64FreeSpinWinAmount)), m_eCurrentDenomination, !FiveReelSlotGame.CONFIG_usingCredits, false, FiveReelSlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }
      }

      // Change the win meter size to fit the size of the current win.
      if (strWin.Length <= 4)
      {
        winText.SetFont(winMeterLargeFont);
      }
      else if (strWin.Length <= 6)
      {
        winText.SetFont(winMeterMediumFont);
      }
      else
      {
        winText.SetFont(winMeterSmallFont);
      }

      // FS Win Meter.
      if (m_bDoingFreeSpins)
      {
        // Font size follows text length: up to 4 characters large, 5 or 6 medium, longer small, so
        // a 5-character string gets medium. While free spins have credits to pay out, the
        // free-spin meter fonts replace the base ones at the same breakpoints. With nothing to pay
        // out, only strings over 6 characters switch, to the small free-spin font.
        if (m_i64CreditsToPayout > 0)
        {
          if (strWin.Length <= 4)
          {
            winText.SetFont(winFSMeterLargeFont);
          }
          else if (strWin.Length <= 6)
          {
            winText.SetFont(winFSMeterMediumFont);
          }
          else
          {
            winText.SetFont(winFSMeterSmallFont);
          }
        }
        else if (strWin.Length > 6)
        {
          winText.SetFont(winFSMeterSmallFont);
        }
      }

      winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.7857778f));
      winText.SetText(strWin);
      winText.Draw();

      // Render the number of free spins left.
      if (m_bDoingFreeSpins)
      {
        // Update the free spins string.
        if (GetCurrentBonusID() == 2)
        {
          // While bonus 2 is still current the counter shows the full grant of 10. Afterwards it
          // tracks m_iNumberOfFreeSpins, which DoPlayRepeatBet decrements for each free spin.
          m_pFreeSpinsRemainTextSprite.SetText("10");
        }
        else
        {
          m_pFreeSpinsRemainTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
        }

        // In hot mode the counter moves to x 0.275 instead of 0.296.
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
    /// Draws every reel cell, rows 0 to 5 on each of the five reels, with an alpha taken from the
    /// reel's fade state. Visible animating symbols go to RenderSymbolAnimation unless they animate
    /// on the second layer, in which case nothing is drawn here. Rows outside 1 to the row count
    /// are drawn static even when marked animating.
    /// </summary>
    public override void RenderSymbolsLayer()
    {
      int iRow, iCol;
      float fXMidX = 0.0f, fYMidY = 0.0f;

      RenderTransform pSpinRefract = new RenderTransform();

      for (iCol = 0; iCol < 5; iCol++)
      {
        for (iRow = 0; iRow < 6; iRow++)
        {
          if (slotReels[iCol].iFadeState != ReelFadeStates.INVISIBLE && slotReels[iCol].slotSymbolAnimStates[iRow] != SymbolAnimStates.INVISIBLE)
          {
            // Calculate the fade.
            if (slotReels[iCol].iFadeState == ReelFadeStates.FADE_IN)
            {
              // Alpha is elapsed time over fade length: 100 ms into a 400 ms fade gives 0.25 when
              // fading in and 0.75 when fading out. Values past either end are clamped to 0..1
              // below.
              pSpinRefract.color.a = (((float)PhantomUtil.PhantomGetTimeMS() - slotReels[iCol].fFadeTimer) / slotReels[iCol].fFadeLength);
            }
            else if (slotReels[iCol].iFadeState == ReelFadeStates.FADE_OUT)
            {
              pSpinRefract.color.a = 1.0f - (((float)PhantomUtil.PhantomGetTimeMS() - slotReels[iCol].fFadeTimer) / slotReels[iCol].fFadeLength);
            }
            else
            {
              pSpinRefract.color.a = 1.0f;
            }

            // Clamp the value.
            if (pSpinRefract.color.a > 1.0f) pSpinRefract.color.a = 1.0f;
            else if (pSpinRefract.color.a < 0.0f) pSpinRefract.color.a = 0.0f;

            // Render each symbol in the reels.
            PhantomPoint kPos = SlotUtilityFunctions.GetSymbolMidPosition(iCol, iRow, m_eSlotType);
            fXMidX = kPos.x;
            fYMidY = kPos.y + slotReels[iCol].fCurrentYOffset;
            if (slotReels[iCol].slotSymbolAnimStates[iRow] == SymbolAnimStates.ANIMATING && iRow >= 1 && iRow <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
            {
              if (SymbolAnimatesOnSecondLayer(slotReels[iCol].slotSymbolTypes[iRow]) == false)
              {
                RenderSymbolAnimation(slotReels[iCol].slotSymbolTypes[iRow], iCol, iRow);
              }
            }
            else
            {
              // The clip rect is set before and removed after each static draw, so symbols outside
              // the reel window are cut off.
              DrawUtils.SetClipRect((SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType)));

              //Modifications for HotHotSticky Reels!

              if (m_bDoingFreeSpins == false && bHotHotModeActive == true && hotHotModeTransitionSprite.ActionsComplete() == true)
              {

                // In base-game hot mode, once the hot mode transition sprite has finished, Zeus,
                // wild and bonus keep their animatingSymbols drawing. Every other base symbol
                // comes from the hot mode still sheet, with its ID as the tile index.
                if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_ZEUS)
                {
                  this.animatingSymbols[slotReels[iCol].slotSymbolTypes[iRow]].DrawMid(new PhantomPoint(fXMidX, fYMidY), false, pSpinRefract);
                }

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_WILD)
                {
                  this.animatingSymbols[slotReels[iCol].slotSymbolTypes[iRow]].DrawMid(new PhantomPoint(fXMidX, fYMidY), false, pSpinRefract);
                }

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_PEGASUS)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_PEGASUS, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_BOAT)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_BOAT, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_HELMET)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_HELMET, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_HARP)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_HARP, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_VASE)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_VASE, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_GOLD_COIN)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_GOLD_COIN, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_SILVER_COIN)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_SILVER_COIN, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_BRONZE_COIN)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_BRONZE_COIN, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_WREATH)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_WREATH, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_SCROLL)
                  m_pStaticHHSymbolTilemap.DrawMid(ZEUS_II_SYMBOL_SCROLL, fXMidX, fYMidY, pSpinRefract);

                else if (slotReels[iCol].GetReelSymbol(iRow) == ZEUS_II_SYMBOL_BONUS)
                {
                  this.animatingSymbols[slotReels[iCol].slotSymbolTypes[iRow]].DrawMid(new PhantomPoint(fXMidX, fYMidY), false, pSpinRefract);
                }
              }
              else
              {
                // During free spins, outside hot mode, or while the hot mode transition runs,
                // every symbol uses its animatingSymbols entry.
                this.animatingSymbols[slotReels[iCol].slotSymbolTypes[iRow]].DrawMid(new PhantomPoint(fXMidX, fYMidY), false, pSpinRefract);
              }
              DrawUtils.UnSetClipRect();
            }
          }
        }
      }
    }

    /// <summary>
    /// Updates and draws the three reel hit effects after the base overlay.
    /// </summary>
    public override void RenderSymbolOverlayLayer()
    {
      base.RenderSymbolOverlayLayer();

      m_pBonusHitSprite[0].Update();
      m_pBonusHitSprite[1].Update();
      m_pBonusHitSprite[2].Update();

      m_pBonusHitSprite[0].Draw();
      m_pBonusHitSprite[1].Draw();
      m_pBonusHitSprite[2].Draw();
    }

    /// <summary>
    /// Draws the overlays in a fixed stacking order. Five-of-a-kind and base big win sprites come
    /// first, then this game's big win sprite, the credits card and its text, the lightning and the
    /// start button, with the white flash last so it lies over all of them. The lightning parts are
    /// updated before the card but drawn after it.
    /// </summary>
    public override void RenderGameOverlay()
    {
      base.RenderGameOverlay();

      m_pFiveKindNumberSprite.Update();
      m_pFiveKindNumberSprite.Draw();

      fiveOfAKindSprite[0].Draw();
      fiveOfAKindSprite[1].Draw();

      // The base big win sprites and coin sprays come in three types, indexed the same way as
      // iBigWinType.
      for (int i = 0; i < 3; i++)
      {
        m_pBigWinSprite[i].Update();
        m_pBigWinSprite[i].Draw();
        pCoinSpray[i].Update();
        pCoinSpray[i].Draw();
      }

      // During a big win, the payout music fades in over 500 ms once the sound's play time has
      // passed: 7000 ms for types 0 and 1, 36000 ms for type 2. SetSlotToPayout sets type 0. Any
      // other type keeps a play time of 0, so the fade starts on the first frame.
      if (bShowingBigWin)
      {
        float playTime = 0;
        switch (iBigWinType)
        {
          case 0:
              playTime = 7000; 
              break;
          case 1:
              playTime = 7000;
              break;
          case 2:
              playTime = 36000;
              break;
        }
        if (!bigWinSoundDone && PhantomUtil.PhantomGetTimeMS() - bigWinTimer >= playTime)
        {
          bigWinSoundDone = true;
          payoutMusic.SetFadeIn(500f);
        }
      }

      // Render the big win sprite.
      m_pBigWinSpriteZII.Update();
      m_pBigWinSpriteZII.Draw();

      // Render the transition in sprites.
      m_pLightningTransitionTop.Update();
      m_pLightningTransitionCenter.Update();
      m_pLightningTransitionBottom.Update();

      // Render the credits earned sprite.
      m_pCreditsAwardedSprite.Update();
      m_pCreditsAwardedSprite.Draw();

      m_pCreditsWonTextSprite.Update();
      m_pCreditsWonTextSprite.Draw();

      // Render the transition in sprites.
      m_pLightningTransitionTop.Draw();
      m_pLightningTransitionCenter.Draw();
      m_pLightningTransitionBottom.Draw();

      // Render the start button sprite.
      m_pStartButtonSprite.Update();
      m_pStartButtonSprite.Draw();

      // Render the credits won text sprites.
      if (m_pCreditsAwardedSprite.GetFadeLevel() == 1.0f)
      {
        PhantomText txtCredits = new PhantomText(winMeterMediumFont);
        txtCredits.SetMiddleAligned();
        txtCredits.SetCenterAligned();
        txtCredits.SetAnchorPosition(0.67f, 0.5f);
        txtCredits.Draw();
      }

      // Render the white transition flash sprites.
      m_pWhiteTransitionFlashSprite.Update();
      m_pWhiteTransitionFlashSprite.Draw();

    }

    /// <summary>
    /// While payouts or five-of-a-kind are showing, moves to the next winning line only when the
    /// cycle time has passed and nothing holds the current one. A line is held while any cell runs
    /// a non-looping animation, or while the winning wild sample plays within 4000 ms of the last
    /// change. With no winning lines, it just marks all lines as shown.
    /// </summary>
    public override void UpdatePaylineLayer()
    {
      if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
      {
        if (currentWinningLines.Size() < 1)
        {
          m_bShownAllWinningPaylines = true;
          return;
        }
        // Check to see if the symbols are fully animated first.
        bool bContinue = false;
        for (int i = 0; i < m_iNumberOfReels; i++)
        {
          for (int j = 0; j < 6; j++)
          {
            if ((this.slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING) && this.animatingSymbols[this.GetSymbolImageIndex(i, j)].Loops() == false && this.animatingSymbols[this.GetSymbolImageIndex(i, j)].IsAnimating() == true)
            {
              bContinue = true;
              // break leaves only the row loop; the reel loop keeps running, which cannot reset
              // bContinue once it is true.
              break;
            }
          }
        }
        if (m_pSampleWinningWild.IsPlaying(0) && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer < 4000)
        {
          bContinue = true;
        }

        // If we are done animating, go to next line.
        if (bContinue == false && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate)
        {
          AdvanceWinningLines();
          m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
          SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, this.m_iCurrentWinningLineIndex, false));
        }
      }
    }
    #endregion
    /// <summary>
    /// Bonus 2 waits for a left mouse button release while the intro sample plays and the start
    /// button has reached scale 1, after its 500 ms scale-in. The click fades the intro out and
    /// shrinks the button to 0 over 500 ms. It also fades the centre lightning from 500 ms to 1000
    /// ms, hides the other two parts, fades the blue overlay and starts the free-spin music. The
    /// shrunk button and faded lightning are what UpdateBonus waits for.
    /// </summary>
    public override void HandleBonusInput()
    {
      // Handle currently transitioning out of the bonus.
      if (GetCurrentBonusID() == 2)
      {
        if (freeSpinIntroSample.IsPlaying() && Input.GetMouseButtonUp(0))
        {
          if (m_pStartButtonSprite.GetScale() == 1.0f)
          {
            m_pStartButtonSprite.QueueFadeOutSound((float)PhantomUtil.PhantomGetTimeMS(), 500f, freeSpinIntroSample, false);
            m_pStartButtonSprite.QueueScale((float)PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 500.0f);
            m_pStartButtonSprite.QueueFade((float)PhantomUtil.PhantomGetTimeMS() + 1000.0f, 1.0f, 0.0f, 250.0f);
            m_pStartButtonSprite.QueueStopAnimation((float)PhantomUtil.PhantomGetTimeMS());
            m_pLightningTransitionTop.SetFadeLevel(0.0f);
            m_pLightningTransitionCenter.QueueFade((float)PhantomUtil.PhantomGetTimeMS() + 500.0f, 1.0f, 0.0f, 500.0f);
            m_pLightningTransitionBottom.SetFadeLevel(0.0f);
            m_pTransitionBlueOverlaySprite.QueueFade((float)PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
            StartFreeSpinMusic();
          }
        }
      }
    }

    /// <summary>
    /// When one of the first three reels lands, its hit effect starts on that reel's free-spin
    /// symbol if CountAdjacentFreeSpinSymbols exceeds the reel index. With a count of 2, reels 0
    /// and 1 trigger and reel 2 does not. Reels 3 and 4 never trigger, matching the three hit
    /// sprites.
    /// </summary>
    public override void HandleReelLandedEvent(int reel, int row)
    {
      base.HandleReelLandedEvent(reel, row);
      

      // Trigger the blue lightning.
      int iCnt = CountAdjacentFreeSpinSymbols(false);
      
      if (reel < 3 && iCnt > reel)
      {
        // The effect is centred on the row GetSymbolRowOnReel reports for that reel's free-spin
        // symbol.
        m_pBonusHitSprite[reel].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, GetSymbolRowOnReel(reel, GetFreeSpinSymbol()), m_eSlotType));
        m_pBonusHitSprite[reel].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
      }
    }

    // Summary:
    // Returns:  Sets the m_lCreditsWon variable
    public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
    {
      // Works out the spin's pays and how to present them. Line and scatter pays are added as
      // requested, then the result goes either to a big win, a five-of-a-kind presentation or a
      // plain countup. The line index used by the wild sound check is the one left by that choice.
      m_bPaidOutThisSpin = true;
      m_bDoingSkillStop = false;
      if (bDoPaylinePayouts == true)
      {
          DoPaylinePayouts();
      }
      if (bDoScatterPayouts == true)
      {
          SetScatterPayout();
      }

      int winningLinesCount;
      int symbolCount;

      bool bDogBone = false;
        int dogBoneLine = 0;
        iFiveKindCount = 0;

        // With insta spins, neither the big win nor the five-of-a-kind scan runs, so bDogBone
        // stays false and the countup starts directly.
        if (bInstaSpinsEnabled == false)
        {
            // A total win above 25 times the full bet (bet per line × lines, not half) starts big
            // win type 0; at 1 per line on 50 lines that means more than 1250. This branch skips
            // the five-of-a-kind scan, so a big win always ends in StartCountup.
            if (GetTotalWinAmount() > 25 * (m_iBetPerLine * m_iPaylinesBetCount))
            {
                iBigWinType = 0;
                m_pBigWinSpriteZII.ClearActionsQueue();
                m_pBigWinSpriteZII.SetFadeLevel(1.0f);
                m_pBigWinSpriteZII.QueueTileMapAnimation((float)PhantomUtil.PhantomGetTimeMS(),
                   0,
                   24,
                   16.0f,
                   99,
                   10,
                   13, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
                m_pBigWinSpriteZII.QueueFade((float)PhantomUtil.PhantomGetTimeMS() + 3000, 0.0f, 500.0f);
                bigWinSound.Play();
                pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                bShowingBigWin = true;
                // bigWinTimer and bigWinSoundDone drive the music fade-in in RenderGameOverlay.
                bigWinTimer = PhantomUtil.PhantomGetTimeMS();
                bigWinSoundDone = false;
            }
            else
            {
                iFiveKindCount = 0;
                for (winningLinesCount = 0; winningLinesCount < currentWinningLines.Size(); winningLinesCount++)
                {
                    // Counts five-symbol normal paylines; the last one in the list becomes
                    // dogBoneLine, the line shown first.
                    if ((currentWinningLines[winningLinesCount].winningLineType == WinningLineTypes.NORMAL_PAYLINE) &&
                        (currentWinningLines[winningLinesCount].winningSymbolCount == 5))
                    {
                        bDogBone = true;
                        dogBoneLine = winningLinesCount;
                        iFiveKindCount++;
                    }
                }
            }
        }

        if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
        {
            // The index resets to 0 for this broadcast. A five-of-a-kind then moves it to
            // dogBoneLine, and the final broadcast below sends the index that results.
            m_iCurrentWinningLineIndex = 0;
            SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, m_iCurrentWinningLineIndex, false));
        }

        if (bDogBone == false)
        {
            StartCountup();
        }
        else
        {
            // The five-of-a-kind presentation starts on dogBoneLine, with all winning symbols
            // animating and the payline timers reset.
            StartFiveOfAKindAnim();
        m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
        m_iCurrentWinningLineIndex = dogBoneLine;
            m_bShownAllWinningPaylines = false;
            m_bChangedPaylines = true;
        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
        paylineRenderer.SetLastPaylineChangedTime();
        SetAllWinningSymbolsToAnimate();
        RestartSymbolAnimations();
        }

        // Plays the wild sound once per spin when a base wild in rows 1 to 3 of any reel lies on
        // the current line's payline shape within its winning symbol count. A wild on reel 2
        // counts only if that line won with 3 or more symbols. Lines with paylineIndex −1 are
        // skipped.
        for (winningLinesCount = 0; winningLinesCount < 5; winningLinesCount++)
        {
            for (symbolCount = 1; symbolCount < 4; symbolCount++)
            {
                if((GetSymbolImageIndex(winningLinesCount, symbolCount) == ZEUS_II_SYMBOL_WILD) && (m_iCurrentWinningLineIndex >= 0) && (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex != -1) && (SlotUtilityFunctions.GetPaylineShape(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType).paylineIndexes[winningLinesCount] == symbolCount) && (currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > winningLinesCount) && wildSoundPlayed == false)
                {
                    wildAnimationv2Sample.Play();
                    wildSoundPlayed = true;
                }
            }
        }
        if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
        {
            SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, m_iCurrentWinningLineIndex, false));
        }

    }

    /// <summary>
    /// After the base advances the current line, repeats the once-per-spin wild sound check from
    /// SetSlotToPayout for the newly shown line.
    /// </summary>
    public override void AdvanceWinningLines()
    {
      base.AdvanceWinningLines();

        for (int winningLinesCount = 0; winningLinesCount < 5; winningLinesCount++)
        {
            for (int symbolCount = 1; symbolCount < 4; symbolCount++)
            {
                if((GetSymbolImageIndex(winningLinesCount, symbolCount) == ZEUS_II_SYMBOL_WILD) && (m_iCurrentWinningLineIndex >= 0) && (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex != -1) && (SlotUtilityFunctions.GetPaylineShape(currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex, m_eSlotType).paylineIndexes[winningLinesCount] == symbolCount) && (currentWinningLines[m_iCurrentWinningLineIndex].winningSymbolCount > winningLinesCount) && wildSoundPlayed == false)
                {
                    wildAnimationv2Sample.Play();
                    wildSoundPlayed = true;
                }
            }
        }
    }

    // Notes: We might not need this function, but game onFocus resets all objects, so we need a function to reinit all objects that are initialized from assest that were unlocaded. If the phantomSpritses, etc doesn't need unloading and reloading then shouldn't need this function. This function will likely be re-writen per slot.
    public override void InitPhantomSpritesOnFocus()
    {
      // Rebinds each sprite created in InitPhantomSprites to its reloaded tile map, texture, font
      // or particle system after a focus reload.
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
      for (int i = 0; i < 3; i++)
      {
        m_pBonusHitSprite[i].SetParticleSystem(m_hitParticleSystem[i]);
      }
    }

    /// <summary>
    /// Reattaches each symbol's still and animation sheets with the same pairs used in
    /// InitAnimatingTileMaps. The tile indexes and frame ranges set there are not passed again.
    /// </summary>
    public override void InitAnimatingTileMapsOnFocus()
    {
      base.InitAnimatingTileMapsOnFocus();
      
      this.animatingSymbols[ZEUS_II_SYMBOL_WILD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
      this.animatingSymbols[ZEUS_II_SYMBOL_ZEUS].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
      this.animatingSymbols[ZEUS_II_SYMBOL_PEGASUS].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_BOAT].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_HELMET].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_HARP].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_VASE].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_GOLD_COIN].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_SILVER_COIN].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_BRONZE_COIN].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_WREATH].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_SCROLL].SetPhantomTileMap(m_pStaticSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_BONUS].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
      
      
      this.animatingSymbols[SYMBOL_FS_FIRST].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_ZEUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_PEGASUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_BOAT].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_HELMET].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_HARP].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_VASE].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_GOLD_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_SILVER_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_BRONZE_COIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_WREATH].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_SCROLL].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      this.animatingSymbols[ZEUS_II_SYMBOL_FS_BONUS].SetPhantomTileMap(m_pStaticFSSymbolTilemap, (PhantomTileMap)null);
      
      // The start button animation is pointed back at its reloaded tile map as well.
      this.m_pBonusStartButtonAnimTilemap.SetPhantomTileMap(m_pBonusStartButtonTilemap);
    }

    public override void InitPhantomTextsOnFocus()
    {
      base.InitPhantomTextsOnFocus();
      // bigWinText gets the large free-spin meter font again, as in InitPhantomTexts.
      bigWinText.SetFont(winFSMeterLargeFont);
    }

    /// <summary>
    /// Also stops the three hit effects, skipping any particle system not yet created.
    /// </summary>
    public override void KillAllParticleSystems()
    {
      base.KillAllParticleSystems();

      for (int i = 0; i < 3; i++)
      {
        if (m_hitParticleSystem[i] != null)
        {
          m_hitParticleSystem[i].KillAll();
        }
      }
    }

    /// <summary>
    /// Flushes the bundle when InitAssetBundles has created one.
    /// </summary>
    public override void FlushAllTextures(float fTime)
    {
      base.FlushAllTextures(fTime);

      if (bundle != null)
      {
        bundle.Flush();
      }
    }

    public override string GetSlotName()
    {
      return "Zeus II";
    }

  } // End of Class ZeusII
} // End of Namespace
