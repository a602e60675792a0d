/*
 * Runs a five-reel slot game with 50 paylines, an optional HotHot mode and a ten-spin free-spin
 * bonus that uses its own set of twelve symbols. The wager charged is half the line count times
 * the bet per line, and HotHot adds 15 bet units on top. Init and the Init* overrides build the
 * symbol tables, load art and sound from an asset bundle in a coroutine, and then create tile
 * maps, fonts, sprites and buttons from that data. Before each spin the abstract PlataeaMathClass
 * refills the reel strips and picks the mystery (clump) symbol. AddPrePayBonusRoundsToQueue queues
 * the free-spin and HotHot bonuses. InitBonus, UpdateBonus and HandleBonusInput run the free-spin
 * intro, while TransitionOutOfFreeSpins and UpdateTransitionOutOfFreeSpinMode run the exit and
 * award screen.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;
using System.Collections;
using System;



namespace RENNOTIA.Foundation.Slot.Plataea
{
    /// <summary>
    /// Most state lives in inherited fields such as m_bDoingFreeSpins, bHotHotModeActive and
    /// animatingSymbols. Many methods here read those fields to choose between the base, free-spin
    /// and HotHot variants, so a change to one of them affects symbol lookup, drawing and bet
    /// arithmetic together.
    /// </summary>
    public class Plataea : TORVOVANFiveByFourHhsrSlotGame
    {

		#region Enums, Varibles, Tileset Classes
		//BASE TILEMAP: init methods overridden to add in Base special animations
		 public bool bUseRetailVersion;
        //Game States
        private enum LeavingFreeSpinsEnum { START_TRANSITION, EXIT_TRANSITION };

        /// <summary>
        /// Passed to PhantomAssetBundle.Init together with the bundle file name in
        /// InitAssetBundles.
        /// </summary>
        static public int PlataeaBundleVersion = 1;

		/// <summary>
		/// Reference resolution used to turn pixel sizes into screen fractions. For example, the
		/// 94x45 button size in InitButtons becomes 94/1280 by 45/720, and the same width and
		/// height are passed to the font.
		/// </summary>
		private const float SCREEN_WIDTH = 1280;
		private const float SCREEN_HEIGHT = 720;

		/// <summary>
		/// Must be set to a concrete PlataeaMathClass before Init runs, because InitSymbolPays,
		/// InitMathModel and every reel-probability call go through it.
		/// </summary>
		public PlataeaMathClass mathModel;
		/// <summary>
		/// Two-step state for leaving free spins. TransitionOutOfFreeSpins sets START_TRANSITION,
		/// and UpdateTransitionOutOfFreeSpinMode moves it to EXIT_TRANSITION once the exit timer
		/// ends.
		/// </summary>
		private LeavingFreeSpinsEnum leavingFreeSpinState;

		protected const int SLOTGAME_INITIAL_STATE 		= 0;
		/// <summary>
		/// Reset to SLOTGAME_INITIAL_STATE in InitPreAssetVariables; no other shown code changes
		/// it.
		/// </summary>
		protected int m_eSubGameState;

		protected bool				bCollapsedSymbols;
		protected int				iConsecutiveCollapse;

		//Symbol List 
		protected const int SYMBOL_FIRST	= 0;

		/// <summary>
		/// Base-game symbol ids run from 0 to 11. Each id indexes animatingSymbols and iSymbolRank
		/// and is what GetSymbolImageIndex returns for a reel cell.
		/// </summary>
		protected const int SYMBOL_WILD_LOGO		=	0;
		protected const int SYMBOL_BONUS_SPINS		=	1;
		protected const int SYMBOL_A1_MANSWORD		=	2;
		protected const int SYMBOL_A2_MANSPEAR		=	3;
		protected const int SYMBOL_A3_GIRL			=	4;
		protected const int SYMBOL_B1_BOAT			=	5;
		protected const int SYMBOL_B2_SHIELD		=	6;
		protected const int SYMBOL_C1_HELMET		=	7;
		protected const int SYMBOL_C2_SWORD			=	8; 
		protected const int SYMBOL_C3_PILLAR		=	9;
		protected const int SYMBOL_D1_CUP			=	10; 
		protected const int SYMBOL_D2_SCOIN			=	11;

		protected const int SYMBOL_LAST		= 11;

		protected const int SYMBOL_BASE_COUNT	=	12;

		/// <summary>
		/// Each free-spin symbol id is its base counterpart plus 12, giving the range 12 to 23.
		/// GetFirstSymbol, GetLastSymbol and GetSymbolCount switch to this range while
		/// m_bDoingFreeSpins is set.
		/// </summary>
		protected const int SYMBOL_FS_FIRST				=	12;

		protected const int SYMBOL_FS_WILD_LOGO			=	12;
		protected const int SYMBOL_FS_BONUS_SPINS		=	13;
		protected const int SYMBOL_FS_A1_MANSWORD		=	14;
		protected const int SYMBOL_FS_A2_MANSPEAR		=	15;
		protected const int SYMBOL_FS_A3_GIRL			=	16;
		protected const int SYMBOL_FS_B1_BOAT			=	17;
		protected const int SYMBOL_FS_B2_SHIELD			=	18;
		protected const int SYMBOL_FS_C1_HELMET			=	19;
		protected const int SYMBOL_FS_C2_SWORD			=	20; 
		protected const int SYMBOL_FS_C3_PILLAR			=	21;
		protected const int SYMBOL_FS_D1_CUP			=	22; 
		protected const int SYMBOL_FS_D2_SCOIN			=	23;		

		protected const int SYMBOL_FS_LAST				=	23;

		protected const int SYMBOL_FS_COUNT				=	12;

		/// <summary>
		/// Mystery (clump) symbol id. It is written only through the ref argument of the math
		/// model's InitReelProbs or InitFreeSpinReelProbs, so it can change every time
		/// PreSpinCleanUp re-rolls the strips. GetClumpSymbol, GetOnReelsSpecialSymbol and
		/// GetHeldSymbolValue all return it.
		/// </summary>
		int m_iMysterySymbol;

		//continued
		protected const int GAME_SYMBOL_COUNT = 24;

		private const int NUMBER_OF_COUNTER_LOOPS = 3;
		private const int NUMBER_OF_SMALL_PAY_SOUNDS = 8;


        /// <summary>
        /// Event codes sent with SlotEventSlotSpecialEvent; both broadcasts in
        /// AddPrePayBonusRoundsToQueue use SPECIAL_EVENT_RETRIGGER_FREESPINS.
        /// </summary>
        protected const int SPECIAL_EVENT_TRIGGER_RESPIN = 0;
        protected const int SPECIAL_EVENT_RETRIGGER_FREESPINS = 1;
        /// <summary>
        /// Set by HandleBonusInput when the player clicks during the free-spin intro. UpdateBonus
        /// reads it and clears it after starting the free spins, so one click starts the round only
        /// once.
        /// </summary>
        bool startFsButtonPressed = false;

        float reelplateWidth;
        float reelplateHeight;

        PhantomPoint reelplateCoord;

		protected PhantomSprite	m_pCreditsWonValueTextSprite;

		protected PhantomTileMap m_pSymbolAnimsTileMap;

		private AnimatingAEComposition freeSpinsAnimatingComposition;
		private PhantomSprite	freeSpinsAnimSprite;
		/// <summary>
		/// Milliseconds. Used as the delay before the free-spins banner in InitBonus and before the
		/// trigger bonus in AddPrePayBonusRoundsToQueue, and as the offset at which the award
		/// amount fades out in TransitionOutOfFreeSpins.
		/// </summary>
		private const float FS_AWARDED_DELAY_DURATION = 2000.0f;

		private AnimatingAEComposition awardScreenAnimatingComposition;
		private PhantomSprite awardScreenAnimSprite;
		/// <summary>
		/// Milliseconds. The award screen starts this long after TransitionOutOfFreeSpins is
		/// called.
		/// </summary>
		private const float AWARD_SCREEN_DELAY_DURATION = 1000.0f;
		/// <summary>
		/// Milliseconds. Offset of the playback flip and of the second award animation start in
		/// TransitionOutOfFreeSpins.
		/// </summary>
		private const float AWARD_SCREEN_DURATION = 2500.0f;

		private AnimatingAEComposition transitionFsAnimatingComposition;
		private PhantomSprite transitionFsAnimSprite;
		/// <summary>
		/// Milliseconds. Delay before the base-to-bonus transition animation and sound start in
		/// InitBonus.
		/// </summary>
		private const float SHOW_TRANSITION_DELAY_DURATION = 1000.0f;

		/// <summary>
		/// timerSwitchToFsReels decides when UpdateBonus swaps in the free-spin strips. timerExitFs
		/// decides when UpdateTransitionOutOfFreeSpinMode restores the base game. Both are created
		/// in InitPostAssetVariables.
		/// </summary>
		PhantomSimpleTimer timerSwitchToFsReels;
		PhantomSimpleTimer timerExitFs;
		protected PhantomButton		prevButton;
		protected PhantomButton		exitButton;
		protected PhantomButton		nextButton;
		protected PhantomFont 		AwardFont73x90Font;
		protected PhantomSprite		m_pFreeSpinsRemainTextSprite;

		protected PhantomSample baseToBonusTransitionPhantomSample;
		protected PhantomSample DisplayAwardsScreenSample;
		protected PhantomSample m_pCreditsDisappearSample;
		protected Texture2D			 textureAwardFont73x90;

        protected Texture2D reelplate_FreeSpins;


		protected Texture2D[] JsonAlphaTexture = new Texture2D[4];
		protected string[] JsonAlphaString = new string[4];

		/// <summary>
		/// Sprite-sheet data built in InitAssetBundles. InitPhantomTextures and InitPhantomTileMaps
		/// look up named regions in it, so both depend on that coroutine having finished.
		/// </summary>
		private PhantomJSONData jsonData;

		protected PhantomTexture Help1;
		protected PhantomTexture Help2;
		protected PhantomTexture Help3;
		protected PhantomTexture Help4;

		/// <summary>
		/// Kept after loading so FlushAllTextures can flush it; it stays null if InitAssetBundles
		/// never ran.
		/// </summary>
		private PhantomAssetBundle bundle;
		#endregion
		/// <summary>
		/// Maps a bonus unique id to a stats label. Only id 0, the FREE_SPINS task queued in
		/// AddPrePayBonusRoundsToQueue, has a name; ids 1 and 2 and any other value return an empty
		/// string.
		/// </summary>
		public static string GetBonusStatsName( int iUniqueID )
		{
			switch( iUniqueID )
			{
				case 0:
					return "Free Spins";
			}
			return string.Empty;
		}
		/// <summary>
		/// The order matters. Pays come first, then reels, then InitReelProbs fills and randomizes
		/// the base strips, and only after that does SetSavedReels store them. RestoreSavedReels
		/// brings those saved base reels back after free spins.
		/// </summary>
		public override void Init()
		{
			base.Init();
			InitSymbolPays();
		    InitReels();
		    InitReelProbs();	
			SetSavedReels();
			
		}

		#region Revision Info

		/// <summary>
		/// Stores a revision keyword string and logs it at TRIVIAL debug level through
		/// GetLastRevInfo.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: Plataea.cs 20723 2013-12-04 19:54:24Z jdoe $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		#endregion
		#region Int Methods
		/// <summary>
		/// Decides whether a spin may start now. The required credits must match what
		/// DoPlayRepeatBet deducts. Example: 1 credit per line on 50 lines gives 1 × 25 = 25, and
		/// HotHot adds 15 × 1 for a total of 40.
		/// </summary>
		public override bool OkToFireRepeatBet()
		{
			long lRequiredCredits = (m_iBetPerLine * (m_iPaylinesBetCount / 2));
			if (bHotHotModeActive)
			{
				lRequiredCredits += (m_iBetPerLine * 15);
			}

			//if doing FreeSpins, check to see if we have a spin to do, and that we are configured to place bets
			if( m_bDoingFreeSpins )
				{				
					if( m_CurrentBonusStack.Size()  > 0 &&
						m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS )
					{
						return false;
					}
					return ( FreeSpinsRemain() && m_eGameState == GameStates.PLACING_BETS );
				}
				// in Tourney Mode, no credits are used
				else if ( m_bTournamentMode )
				{
					return ( m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && IsCountupAndSpinCompleted() );
				}
				else
				{
					// In normal play any bonus still running or queued blocks a new spin, even
					// when enough credits are available.
					if( m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0 )
					{
						return false;
					}
					return ( m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && m_iCredits >= lRequiredCredits && IsCountupAndSpinCompleted());
				}
		}
        /// <summary>
        /// Same cost formula as OkToFireRepeatBet, but with the maximum bet per line and all
        /// paylines. Free spins and pending bonuses always block max bet, and tournament mode only
        /// waits for countup and spin to finish.
        /// </summary>
        public override bool OkToFireMaxBet()
        {
            long lRequiredCredits = (GetMaxBetPerLine() * (m_iNumberOfPaylines / 2));
			if (bHotHotModeActive)
			{
				lRequiredCredits += (GetMaxBetPerLine()* 15);
			}

			if (m_bDoingFreeSpins || m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
            {
                return false;
            }
			// in Tourney Mode, no credits are used
			else if ( m_bTournamentMode )
			{
				return ( IsCountupAndSpinCompleted() );
			}
			else
			{
				return ( m_iCredits >= lRequiredCredits && IsCountupAndSpinCompleted() );
			}
        }
        /// <summary>
        /// Starts a spin. In free spins it uses up one of m_iNumberOfFreeSpins and charges nothing.
        /// Otherwise it takes the wager from m_iCredits, and in tournament mode it forces all lines
        /// and the maximum bet without charging. PreSpinCleanUp then re-rolls the strips before
        /// SetAllReelsToSpin.
        /// </summary>
        public override void DoPlayRepeatBet()
        {
            m_eGameState = GameStates.SPINNING_REELS;
            if (m_bDoingFreeSpins)      //If we're doing free spins, 
            {
                m_iNumberOfFreeSpins--; //dec, for more than one free spin
                m_iStatsFreeSpinCount++;
            }
			else
			{
				if( m_bTournamentMode )
				{
					m_iPaylinesBetCount = m_iNumberOfPaylines;
					m_iBetPerLine = GetMaxBetPerLine();
				}

				UpdatePlacingBetsState();
			
				if( !m_bTournamentMode )
				{
					// Integer division halves the line count. Example: 50 lines at 2 per line
					// deducts 25 × 2 = 50, and HotHot deducts another 15 × 2 = 30.
					m_iCredits -= ((m_iPaylinesBetCount / 2) * m_iBetPerLine);
					if (bHotHotModeActive)
					{
						m_iCredits -= (15 * m_iBetPerLine);
					}
				}
			}

			PreSpinCleanUp();
			SetAllReelsToSpin();
			m_iMaxRepeatPlayState = 2;

            playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			// The max-bet sound plays only when lines times bet per line equals the full 50 lines
			// at maximum bet, and never during free spins.
			if ( ( m_iPaylinesBetCount * m_iBetPerLine == m_iNumberOfPaylines * GetMaxBetPerLine() ) && !m_bDoingFreeSpins )
			{
				m_pSampleMaxBet.Play();
			}
        }
		/// <summary>
		/// Line counts move in steps of 2 and wrap. Starting from 48 gives 50, and 50 gives 52,
		/// which is above the 50 available and so wraps to 2. Each step also resets symbols to idle
		/// and switches off HotHot, then lets the base class decide whether max bet should turn it
		/// back on.
		/// </summary>
		public override void DoBetOnePayline()
		{
			if( m_eGameState != GameStates.PLACING_BETS )
			{
				m_eGameState = GameStates.PLACING_BETS;
			}

			m_iPaylinesBetCount += 2;
			if( m_iPaylinesBetCount > m_iNumberOfPaylines )
			{
				m_iPaylinesBetCount = 2;
			}

			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			SetAllSymbolsState( SymbolStates.IDLE );
			m_iMaxRepeatPlayState = 1;

			if( m_pLineBetSound == null ) {

				m_pLineBetSound = new PhantomSample();
			}
			// Picks the line-bet sound by (count − 1) / 2. Example: 2 lines gives index 0 and 50
			// lines gives index 24, so lineSamples must hold at least 25 entries.
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount-1)/2];

			m_pLineBetSound.Play();

			if (bHotHotModeActive && !m_bDoingFreeSpins)
			{
				ToggleHotHotMode();
			}
			CheckForMaxBetHHSRActivation();
		}
		/// <summary>
		/// The reverse of DoBetOnePayline. From 2 lines it drops to 0, which is below 1 and so
		/// wraps to the full 50; from 50 it goes to 48.
		/// </summary>
		public override void DoBetOneLessPayline()
		{
			if( m_eGameState != GameStates.PLACING_BETS )
			{
				m_eGameState = GameStates.PLACING_BETS;
			}

			m_iPaylinesBetCount -= 2;
			if( m_iPaylinesBetCount < 1 )
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}

			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			SetAllSymbolsState( SymbolStates.IDLE );
			m_iMaxRepeatPlayState = 1;

			if( m_pLineBetSound == null ) {

				m_pLineBetSound = new PhantomSample();
			}
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount-1)/2];

			m_pLineBetSound.Play();

			if (bHotHotModeActive && !m_bDoingFreeSpins)
			{
				ToggleHotHotMode();
			}
			CheckForMaxBetHHSRActivation();
		}

		/// <summary>
		/// Picks a tier from the current total of bet per line times lines. Each tier resets the
		/// bet per line to the configured default and sets a fixed line count: 2 below 5, 10 below
		/// 50, then 20, 30, 40 and 50 below 100, 150, 200 and 250. A total of 250 or more leaves
		/// both values unchanged.
		/// </summary>
		public override void HandleIncreaseBetButton(ButtonEvent e)
		{
			long lCreditsAlreadyBet = m_iBetPerLine * m_iPaylinesBetCount;
            if (lCreditsAlreadyBet < 5)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 2;
            }
            else if (lCreditsAlreadyBet < 50)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 10;
            }
            else if (lCreditsAlreadyBet < 100)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 20;
            }
            else if (lCreditsAlreadyBet < 150)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 30;
            }
            else if (lCreditsAlreadyBet < 200)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 40;
            }
            else if (lCreditsAlreadyBet < 250)
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50;
            }

			// Keeps a tier's line count within m_iNumberOfPaylines before it is used to pick the
			// sound.
			if( m_iPaylinesBetCount > m_iNumberOfPaylines )
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			if( m_pLineBetSound == null ) {

				m_pLineBetSound = new PhantomSample();
			}
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount-1)/2];

			m_pLineBetSound.Play();

			m_iMaxRepeatPlayState = 1;
		}

		/// <summary>
		/// Tiers run from the top down. A total above 250 sets 50 lines, above 200 sets 40, and so
		/// on down to above 5, which sets 2. A total of 5 or less leaves the bet unchanged. Every
		/// change also resets the bet per line to the configured default.
		/// </summary>
		public override void HandleDecreaseBetButton(ButtonEvent e)
		{
			long lCreditsAlreadyBet = m_iBetPerLine * m_iPaylinesBetCount;
            if (lCreditsAlreadyBet > 250)	// Plus
            {
                m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
                m_iPaylinesBetCount = 50;
            }
			else if (lCreditsAlreadyBet > 200)
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 40;
			}
			else if (lCreditsAlreadyBet > 150)
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 30;
			}
			else if (lCreditsAlreadyBet > 100)
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 20;
			}
			else if (lCreditsAlreadyBet > 50)
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 10;
			}
            else if (lCreditsAlreadyBet > 5)
            {
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 2;
			}


			if( m_pLineBetSound == null ) {

				m_pLineBetSound = new PhantomSample();
			}
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount-1)/2];

			m_pLineBetSound.Play();
			
			m_iMaxRepeatPlayState = 1;
		}
		/// <summary>
		/// Acts only during free spins. Three or more free-spin bonus symbols anywhere add a
		/// SPECIFIC_SYMBOLS line that pays 0 credits and highlights every cell holding that symbol.
		/// The ten extra spins themselves are granted by RetriggerFreeSpins in
		/// AddPrePayBonusRoundsToQueue.
		/// </summary>
		public override void SetScatterPayout()
		{
			if ( m_bDoingFreeSpins )
			{
				WinningLineInfo line = new WinningLineInfo();

				int count = GetTotalNumberOfSymbolsOnReels( GetFreeSpinSymbol() );

				if( count >= 3 )
				{
					line.winningLineType	= WinningLineTypes.SPECIFIC_SYMBOLS;
					line.paylineIndex		= -1;
					line.creditsWon			= 0;
					line.winningSymbolCount	= count;
					line.ClearWinningSymbols();
					line.AddWinningSymbol	( GetFreeSpinSymbol() );

					for( int i = 0; i < m_iNumberOfReels; i++ )
					{
						// Rows run from 1 to the row count, the same range in which
						// RenderSymbolsLayer animates symbols; positions outside it are never
						// counted.
						for( int j = 1; j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++ )
						{
							if( GetSymbolImageIndex(i, j) == GetFreeSpinSymbol() )
							{
								line.AddSymbolOfInterest( i, j );
							}
						}
					}
					
					line.text = "Retrigger 10 Free Spins";

					AddWinningLine( line );
				}
			}
		}
		#endregion
		#region Init
	
		/// <summary>
		/// Builds a 248-entry lookup that the math model uses to turn its own symbol codes into
		/// this game's ids, with one block for base symbols and one for free-spin symbols. Entries
		/// not assigned here keep the int default of 0, which is the same value as
		/// SYMBOL_WILD_LOGO.
		/// </summary>
		public override void InitMathModel()
		{
			int[] temp = new int[248];
			temp[8] = SYMBOL_A1_MANSWORD;
			temp[9] = SYMBOL_A2_MANSPEAR;
			temp[10] = SYMBOL_A3_GIRL;
			temp[11] = SYMBOL_B1_BOAT;
			temp[12] = SYMBOL_B2_SHIELD;
			temp[13] = SYMBOL_C1_HELMET;
			temp[14] = SYMBOL_C2_SWORD;
			temp[15] = SYMBOL_C3_PILLAR;
			temp[16] = SYMBOL_D1_CUP;
			temp[17] = SYMBOL_D2_SCOIN;
			temp[0] = SYMBOL_WILD_LOGO;
			temp[42] = SYMBOL_BONUS_SPINS;
			
			temp[143] = SYMBOL_FS_A1_MANSWORD;
			temp[144] = SYMBOL_FS_A2_MANSPEAR;
			temp[145] = SYMBOL_FS_A3_GIRL;
			temp[146] = SYMBOL_FS_B1_BOAT;
			temp[147] = SYMBOL_FS_B2_SHIELD;
			temp[148] = SYMBOL_FS_C1_HELMET;
			temp[149] = SYMBOL_FS_C2_SWORD;
			temp[150] = SYMBOL_FS_C3_PILLAR;
			temp[151] = SYMBOL_FS_D1_CUP;
			temp[152] = SYMBOL_FS_D2_SCOIN;
			temp[135] = SYMBOL_FS_WILD_LOGO;
			temp[165] = SYMBOL_FS_BONUS_SPINS;
				
			mathModel.SetSymbolImageIndices (temp);
		}

		/// <summary>
		/// Sets values that the asset-loading steps and later Init* methods read. Coordinates and
		/// bonus coordinates come first, and the reel-plate size is then used to build the paychart
		/// rectangle. The game starts with 50 lines bet at the default bet per line, with HotHot
		/// and respins switched off.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			InitCoords();
			InitBonusCoords();

			bDreamWorld = false;			
			m_eSubGameState = SLOTGAME_INITIAL_STATE;
			#region Symbol Indexes
			// Tells the base class that animatingSymbols covers all 24 base and free-spin ids.
			animatingSymbolCount			= GAME_SYMBOL_COUNT;
			#endregion

			m_iNumberOfPaylines		= 50;
			m_iNumberOfPaycharts	= 4;
			m_iPaylinesBetCount		= 50;
			m_iBetPerLine			= FiveReelSlotGame.CONFIG_defaultBetPerLine;

			m_iNumberOfSmallPaySounds = NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops = NUMBER_OF_COUNTER_LOOPS;

			// Moves the first 17 denomination rectangles up by 0.03 of the screen height, so
			// denomDrawRects must hold at least 17 entries.
			for (int i=0;i < 17; i=i+1)
			{
				denomDrawRects[i].y -= 0.03f;
			}

			reelplateCoord = new PhantomPoint(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y);

			reelplateWidth = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			reelplateHeight = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

			// The paychart is drawn over the reel plate, centred on its midpoint and the same
			// size.
			paychartDrawRect = PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x, reelplateCoord.y, reelplateWidth, reelplateHeight);

			bHotHotModeActive = false;
			bDoingHotHotRespin = false;

			m_iNumberRespinsToDo = 0;
		}
		public override void InitBonusCoords()
		{
		}
		/// <summary>
		/// Ranks only the A, B and C symbols, 0 to 7, giving each free-spin symbol the same rank as
		/// its base counterpart. Wild, bonus and D symbols keep whatever rank base.InitSymbolPays
		/// gave them. The pay table itself comes from the math model.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays ();

			iSymbolRank[SYMBOL_A1_MANSWORD]				= 0;
			iSymbolRank[SYMBOL_A2_MANSPEAR]				= 1;
			iSymbolRank[SYMBOL_A3_GIRL]					= 2;
			iSymbolRank[SYMBOL_B1_BOAT]					= 3;
			iSymbolRank[SYMBOL_B2_SHIELD]				= 4;
			iSymbolRank[SYMBOL_C1_HELMET]				= 5;
			iSymbolRank[SYMBOL_C2_SWORD]				= 6;	
			iSymbolRank[SYMBOL_C3_PILLAR]				= 7;
			iSymbolRank[SYMBOL_FS_A1_MANSWORD]			= 0;
			iSymbolRank[SYMBOL_FS_A2_MANSPEAR]			= 1;
			iSymbolRank[SYMBOL_FS_A3_GIRL]				= 2;
			iSymbolRank[SYMBOL_FS_B1_BOAT]				= 3;
			iSymbolRank[SYMBOL_FS_B2_SHIELD]			= 4;
			iSymbolRank[SYMBOL_FS_C1_HELMET]			= 5;
			iSymbolRank[SYMBOL_FS_C2_SWORD]				= 6;	
			iSymbolRank[SYMBOL_FS_C3_PILLAR]			= 7;

			mathModel.InitSymbolPays(symbolPays);
		}

		/// <summary>
		/// Queues InitAssetBundles with the base loading coroutines. The later Init* steps read the
		/// fields it fills.
		/// </summary>
		public override void		AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();

			InitCoroutineQueue.Add(InitAssetBundles());	
		}

		/// <summary>
		/// Runs as a coroutine. It yields each frame until the bundle is ready, then yields after
		/// loading each of the nine sheet textures so the load is spread over frames. It builds
		/// jsonData from those textures and then loads the reel plates, award font, sounds and
		/// three animation compositions. After unloading the bundle it must call EndInitCoroutine,
		/// or the init queue never moves on.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();

			bundle.Init("Plataea.unity3d", PlataeaBundleVersion);

			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}

			// The JSON entries and textures are matched by position, so this array and
			// textureArray must stay the same length and in the same order.
			string[] jsonFilenameArray = {"Plataea0", "Plataea1", "Plataea2", "Plataea3", "Plataea4", "Plataea_A0", "Plataea_A1", "Plataea_A2", "Plataea_A3"};
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for(int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper], string.Empty);
				yield return null;
			}

			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);

			yield return null;

			freeSpinReelPlateHotHotTexture = bundle.Load<Texture2D>("Reelplate_FreeSpins_HHSR", string.Empty);
			reelPlateHotHotTexture = bundle.Load<Texture2D>("Reelplate_Base_HHSR", string.Empty);
			reelPlateTexture = bundle.Load<Texture2D>("Reelplate_Base", string.Empty);
			reelplate_FreeSpins = bundle.Load<Texture2D>("Reelplate_FreeSpins", string.Empty);
			textureAwardFont73x90 = bundle.Load<Texture2D>("Award_Font73x90", string.Empty);

			baseToBonusTransitionPhantomSample = new PhantomSample();
			baseToBonusTransitionPhantomSample.LoadSound(bundle, "BaseToBonusTransition");

			m_pCreditsDisappearSample = new PhantomSample();
			m_pCreditsDisappearSample.LoadSound(bundle, "CreditsDisapper");

			DisplayAwardsScreenSample = new PhantomSample();
			DisplayAwardsScreenSample.LoadSound(bundle, "DisplayAwardsScreen");

			// These two samples are inherited and are loaded in place rather than created here.
			freeSpinIntroSample.LoadSound(bundle, "FreeSpinIntro");
			freeSpinMusicSample.LoadSound(bundle, "FreeSpinMusic");

			awardScreenAnimatingComposition = new AnimatingAEComposition();
			awardScreenAnimatingComposition.LoadFromFile(bundle, "AwardScreen_UnityData");

			freeSpinsAnimatingComposition = new AnimatingAEComposition();
			freeSpinsAnimatingComposition.LoadFromFile(bundle, "FreeSpins_UnityData");

			transitionFsAnimatingComposition = new AnimatingAEComposition();
			transitionFsAnimatingComposition.LoadFromFile(bundle, "Transition_UnityData");

			bundle.Unload();

			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Builds the four help pages from jsonData at the 1280x720 reference size. They are shown
		/// as the four paycharts that RenderPaycharts steps through using m_iCurrentPaychartIndex 0
		/// to 3, matching m_iNumberOfPaycharts = 4.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			Help1 = new PhantomTexture(jsonData,"HelpPage1",1280,720);
			Help2 = new PhantomTexture(jsonData,"HelpPage2",1280,720);
			Help3 = new PhantomTexture(jsonData,"HelpPage3",1280,720);
			Help4 = new PhantomTexture(jsonData,"HelpPage4",1280,720);

			// Built from the free-spin reel-plate texture loaded in InitAssetBundles, at the same
			// draw size as the base reel plate.
			freeSpinReelPlateDrawable = new PhantomTexture(reelplate_FreeSpins, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType),SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType));

			payglass1Drawable = Help1;
			payglass2Drawable = Help2;
			payglass3Drawable = Help3;
			payglass4Drawable = Help4;
		}

		/// <summary>
		/// The free-spin and HotHot static tile maps are two separate objects built from the same
		/// sheet. The tile indices passed in InitAnimatingTileMaps and ToggleHotHotMode therefore
		/// select different regions of one shared sheet.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			//Load in Static Base Tilemap
			m_pStaticFSSymbolTilemap = new PhantomTileMap(jsonData,"FsSymsAndHhsrAndSymsAndBrackets",1280,720);
			// HotHot symbols come from this map; ToggleHotHotMode and InitAnimatingTileMapsOnFocus
			// bind entries 0 to 11 to it while HotHot is active.
			m_pStaticHHSymbolTilemap = new PhantomTileMap(jsonData,"FsSymsAndHhsrAndSymsAndBrackets",1280,720);
			m_pSymbolAnimsTileMap = new PhantomTileMap(jsonData,"SymbolAnims",1280,720);
			m_pStaticSymbolTilemap = new PhantomTileMap(jsonData,"BaseGameSymbols",1280,720);
		}

		/// <summary>
		/// Fills base entries 0 to 11. Only wild (0) and bonus (1) are given the animation tile map
		/// as well; the others are drawn from the static map with a null animation map. The
		/// tile-index arguments do not follow symbol order. ToggleHotHotMode calls this again to
		/// undo HotHot art.
		/// </summary>
		private void setBaseAnimatingSymbols()
		{
			animatingSymbols[0]  = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pSymbolAnimsTileMap,	2, 0, 49, 16f, false, 0f, 0, 0);
			// SYMBOL_D1_CUP appears here only for its value 10, used as a tile index.
			animatingSymbols[1]  = new AnimatingTileMap( m_pStaticSymbolTilemap, m_pSymbolAnimsTileMap,	SYMBOL_D1_CUP, 50, 85, 16f, false, 0f, 0, 0);
			animatingSymbols[2]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	7, 0, 0, 16f );
			animatingSymbols[3]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	6, 0, 0, 16f );
			animatingSymbols[4]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	4, 0, 0, 16f );
			animatingSymbols[5]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	5, 0, 0, 16f );
			animatingSymbols[6]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	8, 0, 0, 16f );
			animatingSymbols[7]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	3, 0, 0, 16f );
			animatingSymbols[8] = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	9, 0, 0, 16f );
			animatingSymbols[9] = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	1, 0, 0, 16f );
			animatingSymbols[SYMBOL_D1_CUP]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	11, 0, 0, 16f );
			animatingSymbols[11]  = new AnimatingTileMap( m_pStaticSymbolTilemap, (PhantomTileMap)null,	0, 0, 0, 16f );	
		}
		/// <summary>
		/// The array must be reallocated at GAME_SYMBOL_COUNT before either fill step, because base
		/// ids 0 to 11 and free-spin ids 12 to 23 both index into it.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			animatingSymbols 		= new AnimatingTileMap[GAME_SYMBOL_COUNT];

			setBaseAnimatingSymbols();

			// FS SYMS
			animatingSymbols[SYMBOL_FS_WILD_LOGO]	= new AnimatingTileMap( m_pStaticFSSymbolTilemap, m_pSymbolAnimsTileMap,	6, 0, 49, 16f, false, 0f, 0, 0);
			// The symbol constants used as arguments in this block stand only for their numeric
			// values as tile indices, not for symbols.
			animatingSymbols[SYMBOL_FS_BONUS_SPINS]   = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_A1_MANSWORD, SYMBOL_FS_A1_MANSWORD, SYMBOL_FS_A1_MANSWORD, 16f);
			animatingSymbols[SYMBOL_FS_A1_MANSWORD]   = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	11, 0, 0	, 16f );
			animatingSymbols[SYMBOL_FS_A2_MANSPEAR]   = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	SYMBOL_D1_CUP, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_A3_GIRL]	  = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	8, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_B1_BOAT]		  = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	9, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_B2_SHIELD] = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	12, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_C1_HELMET] = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	7, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_C2_SWORD] = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_BONUS_SPINS, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_C3_PILLAR] = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	5, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_D1_CUP] = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_A2_MANSPEAR, 0, 0, 16f );
			animatingSymbols[SYMBOL_FS_D2_SCOIN] = new AnimatingTileMap( m_pStaticFSSymbolTilemap, (PhantomTileMap)null,	4, 0, 0, 16f );	
		}
		/// <summary>
		/// Creates the award-screen font at a 73x90 cell and scales it to the 1280x720 reference.
		/// It then registers width values, none larger than 73, for the ten digits and '.', ',' and
		/// '$', which are the characters that credit strings on the award screen are built from.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			AwardFont73x90Font 	= new PhantomFont(textureAwardFont73x90, 73, 90, 13, 960, 90);
			AwardFont73x90Font.SetPixelPerScreenDimensions(SCREEN_WIDTH,SCREEN_HEIGHT);
			AwardFont73x90Font.AddCharacter('0', 73);
			AwardFont73x90Font.AddCharacter('1', 55);
			AwardFont73x90Font.AddCharacter('2', 71);
			AwardFont73x90Font.AddCharacter('3', 67);
			AwardFont73x90Font.AddCharacter('4', 72);
			AwardFont73x90Font.AddCharacter('5', 70);
			AwardFont73x90Font.AddCharacter('6', 67);
			AwardFont73x90Font.AddCharacter('7', 71);
			AwardFont73x90Font.AddCharacter('8', 70);
			AwardFont73x90Font.AddCharacter('9', 66);
			AwardFont73x90Font.AddCharacter('.', 31);
			AwardFont73x90Font.AddCharacter(',', 34);
			AwardFont73x90Font.AddCharacter('$', 61);
		}
		/// <summary>
		/// Places the big-win text and the line and credits-per-line labels using screen fractions
		/// of the 1280x720 layout.
		/// </summary>
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();


			bigWinText = new PhantomText(winMeterLargeFont);
			bigWinText.SetMiddleAligned();
			bigWinText.SetCenterAligned();
			bigWinText.SetAnchorPosition(0.5f, 0.118055555f);
			torvovanCreditsPerLineText.SetAnchorPosition(0.510937500f, 0.929861111111f);
			torvovanLinesPlayedText.SetAnchorPosition(0.328125f, 0.93472224f);
		}
		/// <summary>
		/// The award amount and the three animation sprites begin at fade level 0, so they stay
		/// invisible until TransitionOutOfFreeSpins or InitBonus queue their fades. The award
		/// sprite's playback is flipped once here, and later flips reverse it again.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			m_pCreditsWonValueTextSprite = new PhantomSprite("", AwardFont73x90Font);
			m_pCreditsWonValueTextSprite.SetFadeLevel(0.0f);
			m_pCreditsWonValueTextSprite.SetMidPosition(0.501562500f, 0.50514f);
			m_pCreditsWonValueTextSprite.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_CENTER);

			m_pFreeSpinsRemainTextSprite = new PhantomSprite("", winMeterLargeFont);
			m_pFreeSpinsRemainTextSprite.SetScale(.7f);
			
			freeSpinsAnimSprite = new PhantomSprite(freeSpinsAnimatingComposition);
			freeSpinsAnimSprite.SetFadeLevel(0.0f);
			freeSpinsAnimSprite.SetMidPosition(0.5f, 0.5f);

			awardScreenAnimSprite = new PhantomSprite(awardScreenAnimatingComposition);
			awardScreenAnimSprite.SetFadeLevel(0.0f);
			awardScreenAnimSprite.FlipAnimationPlayback();
			awardScreenAnimSprite.SetMidPosition(0.5f, 0.5f);

			transitionFsAnimSprite = new PhantomSprite(transitionFsAnimatingComposition);
			transitionFsAnimSprite.SetFadeLevel(0.0f);
			transitionFsAnimSprite.SetMidPosition(0.5f, 0.5f);
		}
		/// <summary>
		/// The paychart buttons sit 570 px down on the 720 px screen, each 94x45 px, and their x
		/// positions are offsets from the reel-plate centre. The same rectangle is passed for both
		/// button areas, and each button's handler fires one paychart action.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();

            float paybuttonPosY = 570.0f;
            prevButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x-reelplateWidth* 0.13f,paybuttonPosY/SCREEN_HEIGHT, (94.0f / SCREEN_WIDTH), (45.0f / SCREEN_HEIGHT)),
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x-reelplateWidth* 0.13f,paybuttonPosY/SCREEN_HEIGHT, (94.0f / SCREEN_WIDTH), (45.0f / SCREEN_HEIGHT)));
            prevButton.buttonEventHandler = HandlePrevButtonEvent;

            exitButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x-0.02f, paybuttonPosY / SCREEN_HEIGHT, (94.0f / SCREEN_WIDTH), (45.0f / SCREEN_HEIGHT)),
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x-0.02f, paybuttonPosY / SCREEN_HEIGHT, (94.0f / SCREEN_WIDTH), (45.0f / SCREEN_HEIGHT)));
            exitButton.buttonEventHandler  = HandleExitButtonEvent ;

            nextButton = new PhantomButton(
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x+reelplateWidth* 0.08f, paybuttonPosY / SCREEN_HEIGHT, (94.0f / SCREEN_WIDTH), (45.0f / SCREEN_HEIGHT)),
                PhantomUtil.CreateRectFromCenterCoord(reelplateCoord.x+reelplateWidth* 0.08f, paybuttonPosY / SCREEN_HEIGHT, (94.0f / SCREEN_WIDTH), (45.0f / SCREEN_HEIGHT)));
            nextButton.buttonEventHandler = HandleNextButtonEvent;
        }
        
		/// <summary>
		/// Sets the x of the inherited paychart button rectangles to -1, outside the 0-to-1 range
		/// used by the other coordinates. Paychart navigation therefore goes through the prev, exit
		/// and next buttons that RenderPaycharts draws.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			paychartPrevButtonMODrawRect			= new PhantomRect( - 1 ,	0.76111114f, 0.0375f, 0.030555556f	);
			paychartPrevButtonMORect				= new PhantomRect( - 1 ,	0.73333335f, 0.075f, 0.06111111f		);
			paychartPrevButtonDisabledDrawRect		= new PhantomRect( - 1 ,	0.8638889f, 0.0375f, 0.030555556f		);
			paychartReturnButtonMODrawRect			= new PhantomRect( - 1 ,	0.75972223f, 0.11484375f, 0.034722224f	);
			paychartReturnButtonMORect				= new PhantomRect( - 1 ,	0.7291666f, 0.11484375f, 0.06666667f		);
			paychartReturnButtonDisabledDrawRect	= new PhantomRect( - 1 ,	0.7625f, 0.21484375f, 0.033333335f		);
			paychartNextButtonMODrawRect			= new PhantomRect( - 1 ,	0.76111114f, 0.0375f, 0.030555556f	);
			paychartNextButtonMORect				= new PhantomRect( - 1 ,	0.73333335f, 0.075f, 0.06111111f		);
			paychartNextButtonDisabledDrawRect		= new PhantomRect( - 1 ,	0.8638889f, 0.0375f, 0.030555556f		);
			paychartButtonPanelDrawRect.x			= - 1 ;
		}
		/// <summary>
		/// Both timers are created before ToggleHotHotMode so they exist before any bonus code
		/// runs. The toggle runs after the tile maps exist because it builds AnimatingTileMap
		/// entries from them.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			timerSwitchToFsReels = new PhantomSimpleTimer();
			timerExitFs = new PhantomSimpleTimer();

			ToggleHotHotMode();
		}

		#endregion
		#region Boolean Methods

		/// <summary>
		/// Resets symbol and skittle offsets, switches the game to TRANSITION_OUT_OF_FREE_SPINS and
		/// starts timerExitFs. With insta spins the timer is 0 and no award screen is queued.
		/// Otherwise, counting from t = now in ms: free-spin music fades from t; at t+1000 the
		/// award sound, animation and 150 ms fade-in start; the amount fades in at t+1500; playback
		/// flips at t+2500 and the animation restarts at t+3500; the amount fades out with a sound
		/// at t+3000; the screen fades out at t+6000.
		/// </summary>
		public override void TransitionOutOfFreeSpins()	// the Award Screen is triggered from here
		{
			float flCurrentTime = (float) PhantomUtil.PhantomGetTimeMS();

			SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0.0f, 0.0f));
			skittleRenderer.SetDrawRectOffsetL(0,0);
			skittleRenderer.SetDrawRectOffsetR(0,0);
			bShowingBigWin = false;
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			leavingFreeSpinState = LeavingFreeSpinsEnum.START_TRANSITION;
			m_fStateUpdateTimer = flCurrentTime;
			ClearWinningLines();

			if( bInstaSpinsEnabled )
			{
				m_fStateUpdateTimer = flCurrentTime;
				timerExitFs.StartTimer(0);
			}
			else
			{
				timerExitFs.StartTimer(1500.0f);

                awardScreenAnimSprite.QueueFadeOutSound(flCurrentTime, AWARD_SCREEN_DELAY_DURATION, freeSpinMusicSample, false);
				awardScreenAnimSprite.QueuePlaySound(flCurrentTime + AWARD_SCREEN_DELAY_DURATION, DisplayAwardsScreenSample);
				awardScreenAnimSprite.QueueStartAnimation(flCurrentTime + AWARD_SCREEN_DELAY_DURATION);
				awardScreenAnimSprite.QueueFade(flCurrentTime + AWARD_SCREEN_DELAY_DURATION,				 0.0f, 1.0f,	150.0f);
                m_pCreditsWonValueTextSprite.QueueFade(flCurrentTime + AWARD_SCREEN_DELAY_DURATION + 500, 0.0f, 1.0f, 300.0f);
                
				awardScreenAnimSprite.QueueFlipAnimationPlayback(flCurrentTime + AWARD_SCREEN_DURATION);
				awardScreenAnimSprite.QueueStartAnimation(flCurrentTime + AWARD_SCREEN_DELAY_DURATION + AWARD_SCREEN_DURATION);
				awardScreenAnimSprite.QueueFade(flCurrentTime + AWARD_SCREEN_DELAY_DURATION + AWARD_SCREEN_DURATION,	 0.0f, 1.0f,	150.0f);
				awardScreenAnimSprite.QueueFade(flCurrentTime + AWARD_SCREEN_DELAY_DURATION + 5000,										 1.0f,	0.0f,	500.0f);

				m_pCreditsWonValueTextSprite.QueueFade(flCurrentTime + AWARD_SCREEN_DELAY_DURATION + FS_AWARDED_DELAY_DURATION,		1.0f,	0.0f,	500.0f);
				m_pCreditsWonValueTextSprite.QueuePlaySound(flCurrentTime + AWARD_SCREEN_DELAY_DURATION + FS_AWARDED_DELAY_DURATION,		m_pCreditsDisappearSample);

				// The shown amount is the free-spin total plus any offset. Example: 400 won in
				// free spins with an offset of 100 shows 500.
				long iAwardScreenWinAmount = m_i64FreeSpinWinAmount;

				if( bHasFreeSpinWinOffset )
				{
					iAwardScreenWinAmount = m_i64FreeSpinWinAmount + iFreeSpinWinOffset; 
				}
				m_pCreditsWonValueTextSprite.SetText( PhantomSlotUtil.GetCreditsString(	iAwardScreenWinAmount,
					m_eCurrentDenomination,
					m_bShowAsCash,
					false,
					SlotGame.CONFIG_usingCredits,
					m_iBetPerLine));

				if( spinMusic.IsPlaying() )
				{
					spinMusic.Stop();
				}
			}
		}

		/// <summary>
		/// Runs in two steps. After timerExitFs ends (1500 ms, or 0 with insta spins), it records
		/// stats, broadcasts the end event, puts back the base strips and clears free-spin and win
		/// state. It then waits for every queued award-screen action to finish before
		/// CheckPayoutStatus hands control back.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			if(leavingFreeSpinState == LeavingFreeSpinsEnum.START_TRANSITION && timerExitFs.IsDone())
			{
				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				ClearWinningLines();
				// InitReelProbs must run before RestoreSavedReels so the base probabilities are in
				// place and then the saved base reel positions replace the random ones.
				InitReelProbs();
				RestoreSavedReels();
				m_bDoingFreeSpins = false;
				m_i64CreditsToPayout = 0;
				m_iWinAmount = 0;
				SetAllSymbolsState( SymbolStates.IDLE );
				m_bPaidOutThisSpin = false;
				leavingFreeSpinState = LeavingFreeSpinsEnum.EXIT_TRANSITION;
			}
			else if(leavingFreeSpinState == LeavingFreeSpinsEnum.EXIT_TRANSITION && awardScreenAnimSprite.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Runs before pays. In HotHot mode, a reel 0 that holds the clump symbol 4 times either
		/// ends HHSR, when every symbol is clump, or queues HotHot bonus id 1, highlighting all
		/// mystery and wild cells. Three or more base bonus symbols queue trigger bonus id 2 and
		/// then free-spin task id 0 with 10 spins. Failing that, three free-spin bonus symbols
		/// retrigger 10 spins at once.
		/// </summary>
		protected  override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> pQueue )
		{
			if ( bHotHotModeActive && GetNumberOfSymbolsOnReel(0, GetClumpSymbol(), false) == 4 )
			{
				//If all symbols are wild or clump, end HHSR
				if (AreAllSymbolsClump() == true)
				{
					EndHhsr();
					m_iNumberRespinsToDo = 0;
				}
				else
				{
					BonusInformation bonus			= new BonusInformation();
					bonus.eTaskType				= BonusRoundTasks.BONUS;
					bonus.iUniqueID				= 1;
					bonus.fTimeToShowTriggered	= 0;
					// Milliseconds. Becomes 10 under insta spins so the bonus is left almost at
					// once.
					bonus.fTimeToTransitionOutOf = 2300.0f;

					if(bInstaSpinsEnabled)
					{
						bonus.fTimeToTransitionOutOf = 10.0f;
					}

					bonus.m_bUsePayoutTaskQueue = false;
					bonus.line.payboxColor		= SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					bonus.line.AddWinningSymbol( GetClumpSymbol() );
					bonus.line.AddWinningSymbol( GetWildSymbol() );
					bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					bonus.bNeedsToShowPaylineInfo = false;

					// The reel count is fixed at 5 here rather than read from m_iNumberOfReels;
					// rows run 1 to the row count as in SetScatterPayout.
					for( int reel = 0; reel < 5; ++reel )
					{
						for( int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++row )
						{
							if( GetSymbolImageIndex(reel, row) == m_iMysterySymbol )
							{
								bonus.line.AddSymbolOfInterest( reel, row );
							}
							if( GetSymbolImageIndex(reel, row) == GetWildSymbol() )
							{
								bonus.line.AddSymbolOfInterest( reel, row );
							}
						}
					}

					AddBonusToQueue( bonus, pQueue );

					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, SPECIAL_EVENT_RETRIGGER_FREESPINS));
				}
			}

			// GetTotalNumberOfSymbolsOnReels counts the base bonus id, so this branch sees only
			// base-symbol strips; during free spins the else branch checks the free-spin id
			// instead.
			if ( GetTotalNumberOfSymbolsOnReels( SYMBOL_BONUS_SPINS ) >= 3)
			{
				BonusInformation bonus			= new BonusInformation();
				bonus.eTaskType					= BonusRoundTasks.BONUS;
				bonus.iUniqueID					= 2;
				bonus.fTimeToShowTriggered		= FS_AWARDED_DELAY_DURATION;	
				if(bInstaSpinsEnabled)
				{
					bonus.fTimeToShowTriggered = 10.0f;
				}
				bonus.fTimeToTransitionOutOf	= 0;
				bonus.m_bUsePayoutTaskQueue =false;
				bonus.line.payboxColor		= SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				bonus.line.AddWinningSymbol( GetFreeSpinSymbol() );
				bonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				bonus.bNeedsToShowPaylineInfo = false;
				bonus.bHideHUDItems = false;

				for( int reel = 0; reel < 5; ++reel )
				{
					for( int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++row )
					{
						if( GetSymbolImageIndex(reel, row) == GetFreeSpinSymbol() )
						{
							bonus.line.AddSymbolOfInterest( reel, row );
						}
					}
				}

				AddBonusToQueue( bonus, pQueue );

				// Added after the trigger bonus, so id 2 (the intro handled in InitBonus and
				// UpdateBonus) comes before the ten spins. Only this task uses the payout task
				// queue and a 3000 ms exit, or 10 ms under insta spins.
				BonusInformation bonus2			= new BonusInformation();
				bonus2.bHideHUDItems = false;
				bonus2.bNeedsToShowPaylineInfo =true;
				bonus2.eTaskType				= BonusRoundTasks.FREE_SPINS;
				bonus2.iUniqueID				= 0;
				bonus2.fTimeToShowTriggered = 0;
				bonus2.fTimeToTransitionOutOf = 3000.0f;	
				if(bInstaSpinsEnabled)
				{
					bonus2.fTimeToTransitionOutOf = 10.0f;
				}
				bonus2.m_bUsePayoutTaskQueue = true;
				bonus2.iFreeSpinCount = 10;
				bonus2.line.payboxColor		= SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				bonus2.line.AddWinningSymbol( GetFreeSpinSymbol() );
				bonus2.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				bonus2.bNeedsToShowPaylineInfo = true;

				for( int reel = 0; reel < 5; ++reel )
				{
					for( int row = 1; row < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++row )
					{
						if( GetSymbolImageIndex(reel, row) == GetFreeSpinSymbol() )
						{
							bonus2.line.AddSymbolOfInterest( reel, row );
						}
					}
				}

				AddBonusToQueue( bonus2, pQueue );
			}
			else if (GetTotalNumberOfSymbolsOnReels(SYMBOL_FS_BONUS_SPINS) >= 3)
			{
				//Trigger Re-Tiggered Event
				RetriggerFreeSpins(10);
               
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, SPECIAL_EVENT_RETRIGGER_FREESPINS));
			}
		}

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {

        }

		/// <summary>
		/// After the base toggle, rebinds entries 0 to 11 to the HotHot tile map when HotHot is on,
		/// with wild and bonus again the only ones given animations, or restores the base art when
		/// it is off. Free-spin entries 12 to 23 are never touched. The constants passed as tile
		/// indices stand only for their numbers.
		/// </summary>
		protected override void ToggleHotHotMode()
		{	
			base.ToggleHotHotMode();
			if (bHotHotModeActive)
			{
            	animatingSymbols[0] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, m_pSymbolAnimsTileMap,	SYMBOL_FS_B2_SHIELD, 0, 49, 16f, false, 0f, 0, 0);
				animatingSymbols[1] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, m_pSymbolAnimsTileMap,	26, 50, 85, 16f, false, 0f, 0, 0);
				animatingSymbols[2] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	23, 0, 0, 16f );
				animatingSymbols[3] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_D1_CUP, 0, 0, 16f );
				animatingSymbols[4] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_C2_SWORD, 0, 0, 16f );
				animatingSymbols[5] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_C3_PILLAR, 0, 0, 16f );
				animatingSymbols[6] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	GAME_SYMBOL_COUNT, 0, 0, 16f );
				animatingSymbols[7] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_C1_HELMET, 0, 0, 16f );
				animatingSymbols[8] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	25, 0, 0, 16f );
				animatingSymbols[9] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_B1_BOAT, 0, 0, 16f );
				animatingSymbols[SYMBOL_D1_CUP] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	27, 0, 0, 16f );
				animatingSymbols[11] = new AnimatingTileMap( m_pStaticHHSymbolTilemap, (PhantomTileMap)null,	SYMBOL_FS_A3_GIRL, 0, 0, 16f );
			}
			else
			{
				setBaseAnimatingSymbols();	
			}
		}

		/// <summary>
		/// Unlike the public InitReelProbs, this only refills the strips and the mystery symbol and
		/// leaves reel positions alone. PreSpinCleanUp calls it so a spin does not randomize
		/// positions that SetAllReelsToSpin will overwrite anyway.
		/// </summary>
		private void SetReelProbs()
		{
			base.InitReelProbs();

			mathModel.InitReelProbs(slotReels, ref m_iMysterySymbol);
		}

		/// <summary>
		/// UnityEngine.Random.Range with int bounds excludes the upper bound, so each reel lands on
		/// a stop from 0 to GetNumberOfStops() − 1.
		/// </summary>
		private void RandomizeReelPositions()
		{
			// Randomize reels
			for( int i = 0; i < m_iNumberOfReels; ++i )
			{
				slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
			}
		}

		/// <summary>
		/// Free-spin counterpart of SetReelProbs; the math model fills the strips with free-spin
		/// symbols and may pick a new mystery symbol.
		/// </summary>
		private void SetFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			mathModel.InitFreeSpinReelProbs(slotReels, ref m_iMysterySymbol);
		}
		/// <summary>
		/// Public entry points used by Init, InitBonus, UpdateBonus and
		/// UpdateTransitionOutOfFreeSpinMode. They pair the refill with a random start position for
		/// each reel.
		/// </summary>
		public override void InitReelProbs()
		{
			SetReelProbs();
			RandomizeReelPositions();
		}
		public override void InitFreeSpinReelProbs()
		{
			SetFreeSpinReelProbs();
			RandomizeReelPositions();
		}

		/// <summary>
		/// True for the wild, mystery or free-spin bonus symbol of the current mode. Wild and bonus
		/// switch between the base and free-spin ids through m_bDoingFreeSpins, while the mystery
		/// id is the same in both.
		/// </summary>
		bool IsSpecialSymbol(int symbol)
		{
			bool bRetVal = false;

			if ((symbol == GetWildSymbol()
                || (symbol == GetOnReelsSpecialSymbol())
				|| (symbol == GetFreeSpinSymbol())))
			{
				bRetVal = true;
			}

			return bRetVal;
		}

		/// <summary>
		/// Maps the base class's held-symbol kinds to ids. Both clump kinds return the current
		/// mystery symbol, WILD_FS returns 12, and any other value falls through to 0.
		/// </summary>
		protected override int GetHeldSymbolValue(TORVOVANFiveByFourHhsrSlotGame.HeldSymbols heldSymbolToLookup)
		{
			int heldSymbolValue = 0;

			switch(heldSymbolToLookup)
			{
				case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.WILD :		heldSymbolValue = SYMBOL_WILD_LOGO;			break;
				case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.CLUMP :		heldSymbolValue = m_iMysterySymbol;		break;
				case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.WILD_FS :	heldSymbolValue = SYMBOL_FS_WILD_LOGO;		break;
				case TORVOVANFiveByFourHhsrSlotGame.HeldSymbols.CLUMP_FS :	heldSymbolValue = m_iMysterySymbol;	break;
			}

			return heldSymbolValue;
		}

		protected override int GetClumpSymbol()
		{
			return m_iMysterySymbol;
		}

		public override int GetWildSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return SYMBOL_FS_WILD_LOGO;
			}
			else
			{
				return SYMBOL_WILD_LOGO;
			}
		}

		/// <summary>
		/// -1 means there is no scatter symbol. Free-spin triggers are counted through
		/// GetFreeSpinSymbol in AddPrePayBonusRoundsToQueue and SetScatterPayout instead.
		/// </summary>
		public override int GetScatterSymbol()
		{
			return -1;
		}
		
		public override int GetOnReelsSpecialSymbol()
		{
			return  m_iMysterySymbol;
		}
		
		public override int GetFreeSpinSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return SYMBOL_FS_BONUS_SPINS;
			}
			else
			{
				return SYMBOL_BONUS_SPINS;
			}
		}
		
		/// <summary>
		/// These three getters switch to the 12 to 23 free-spin range while m_bDoingFreeSpins is
		/// set. Because that flag changes in UpdateBonus, callers see the range of the strips
		/// currently loaded.
		/// </summary>
		public override int GetFirstSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return SYMBOL_FS_FIRST;
			}
			else
			{
				return SYMBOL_FIRST;
			}			
		}
		
		public override int GetLastSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return SYMBOL_FS_LAST;
			}
			else
			{
				return SYMBOL_LAST;
			}			
		}

		public override int GetSymbolCount()
		{
			if (m_bDoingFreeSpins)
			{
				return (SYMBOL_FS_COUNT);
			}
			else
			{
				return (SYMBOL_BASE_COUNT );
			}
		}

		//Bonus
		public override void InitBonus()
		{
			base.InitBonus();

			if( GetCurrentBonusID() == 2 )
			{
				float	flCurrentTime_ms = (float) PhantomUtil.PhantomGetTimeMS();

				if(bInstaSpinsEnabled)
				{
					// SetSavedReels must come before the free-spin strips replace the base ones,
					// so that RestoreSavedReels in UpdateTransitionOutOfFreeSpinMode has base
					// reels to go back to.
					SetSavedReels();
					InitFreeSpinReelProbs();
					m_bDoingFreeSpins = true;
					CheckPayoutStatus();
				}
				else
				{
					// Each call reverses the award sprite's playback. InitPhantomSprites and
					// TransitionOutOfFreeSpins also flip it, so the number of flips sets the
					// direction the next award screen plays in.
					awardScreenAnimSprite.FlipAnimationPlayback();
					
					transitionFsAnimSprite.QueuePlaySound(flCurrentTime_ms + SHOW_TRANSITION_DELAY_DURATION, baseToBonusTransitionPhantomSample);
					transitionFsAnimSprite.QueueStartAnimation(flCurrentTime_ms + SHOW_TRANSITION_DELAY_DURATION);
					transitionFsAnimSprite.QueueFade(flCurrentTime_ms + SHOW_TRANSITION_DELAY_DURATION, 0.0f, 1.0f, 100.0f);
					m_pTransitionBlueOverlaySprite.QueueFade(flCurrentTime_ms + SHOW_TRANSITION_DELAY_DURATION+ 100, 0.6f, 1000.0f);
					
					freeSpinsAnimSprite.QueueStartAnimation(flCurrentTime_ms + 2000);
					freeSpinsAnimSprite.QueueFade(flCurrentTime_ms + FS_AWARDED_DELAY_DURATION, 0.0f, 1.0f, 100.0f);
					freeSpinsAnimSprite.QueuePlaySound(flCurrentTime_ms + FS_AWARDED_DELAY_DURATION, freeSpinIntroSample, true);

					timerSwitchToFsReels.StartTimer(SHOW_TRANSITION_DELAY_DURATION + 600);
				}
			}
			else if(GetCurrentBonusID() == 1)
			{
				InitHhsrBonus();
			}
		}

		/// <summary>
		/// Both bonus ids draw the normal reel view; any overlay animation comes from
		/// RenderGameOverlay and RenderSkittles.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			if( GetCurrentBonusID() == 2 )
			{
				RenderReelStuff();			// Render a free spin round
			}
			else if( GetCurrentBonusID() == 1)
			{
				RenderReelStuff();
			}
		}

		/// <summary>
		/// For bonus id 2, it swaps to free-spin strips once, after timerSwitchToFsReels ends,
		/// guarded by m_bDoingFreeSpins. It then waits until both the banner has finished its
		/// queued actions and the player has clicked (see HandleBonusInput) before
		/// CheckPayoutStatus moves on to the spins.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if( GetCurrentBonusID() == 2 )	// Free Spin Round
			{
				if(!m_bDoingFreeSpins && timerSwitchToFsReels.IsDone())	// Swap to Free Spin Reels
				{
					SetSavedReels();
					InitFreeSpinReelProbs();
					m_bDoingFreeSpins = true;
				}

				if(GetCurrentBonusID() == 2 && freeSpinsAnimSprite.ActionsComplete() && startFsButtonPressed)
				{
					CheckPayoutStatus();
					startFsButtonPressed = false;
				}
			}
			else if(GetCurrentBonusID() == 1)
			{
				UpdateHhsrBonus();
			}
		}

		/// <summary>
		/// Draws the help page picked by m_iCurrentPaychartIndex 0 to 3 into a single fixed
		/// rectangle, then the three navigation buttons on top. Any other index draws no page.
		/// </summary>
		public override void RenderPaycharts()
		{
			base.RenderPaycharts();

			PhantomRect paytableRect = new PhantomRect(0.12f, 0f, 0.7734375f, 1.5f);
			if( m_iCurrentPaychartIndex == 0 )
			{
				payglass1Drawable.Draw(paytableRect);
			}
			else if( m_iCurrentPaychartIndex  == 1 )
			{
				payglass2Drawable.Draw(paytableRect);
			}
			else if( m_iCurrentPaychartIndex == 2 )
			{
				payglass3Drawable.Draw(paytableRect);
			}
			else if( m_iCurrentPaychartIndex == 3 )
			{
				payglass4Drawable.Draw(paytableRect);
			}

			prevButton.Draw();
			exitButton.Draw();
			nextButton.Draw();
		}
		/// <summary>
		/// Draws the credits, bet and win meters when menu buttons are configured, moving the
		/// anchors slightly for the free-spin and HotHot layouts. During free spins it also draws
		/// the spins-remaining counter.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			if(TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons)
			{
				if( m_bDoingFreeSpins && bHotHotModeActive )
				{
					creditsText.SetAnchorPosition(new PhantomPoint(0.415625f, 0.81527776f));
				}
				else if( m_bDoingFreeSpins )
				{
					creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.81527776f));
				}
				else
				{
					creditsText.SetAnchorPosition(new PhantomPoint( 0.4375f, 0.8147222f ));
				}
				
				creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination,m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				creditsText.DrawWithinWidth(0.156250000f);
				
				if( m_bDoingFreeSpins && bHotHotModeActive )
				{
					betText.SetAnchorPosition(new PhantomPoint(0.5570313f, 0.81527776f));
				}
				else if( m_bDoingFreeSpins )
				{
					betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.81527776f));
				}
				else
				{
					betText.SetAnchorPosition(new PhantomPoint( 0.57421875f, 0.8147222f ));
				}
				// Same formula as DoPlayRepeatBet, so the bet shown matches what is charged.
				// Example: 50 lines at 2 per line shows 50, and HotHot raises it to 80.
				long lCreditsBet = (m_iBetPerLine * (m_iPaylinesBetCount / 2));
				if (bHotHotModeActive)
				{
					lCreditsBet = (m_iBetPerLine * (m_iPaylinesBetCount / 2)) + (m_iBetPerLine * 15);
				}
				
				betText.SetText(PhantomSlotUtil.GetCreditsString(lCreditsBet, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				betText.DrawWithinWidth(0.0390625f);
				
			}
			if (bShowingWinAnimation)
			{
				// Advances one frame roughly every 33.3 ms and wraps after frame 33, so one loop
				// of 34 frames takes about 1.1 s; the first-loop flag is cleared when it wraps.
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
					RenderTransform color = new RenderTransform();
					color.color.a = currentWinAnimFrame / 33f;
				}
			}
			// Without an offset, the meter shows m_iWinAmount in the base game and the free-spin
			// total during free spins. With an offset, it shows the offset alone in the base game
			// and offset plus free-spin total during free spins. Example: offset 100 plus 250 in
			// free spins shows 350.
			long lWinAmount = m_iWinAmount;
			if (!bHasFreeSpinWinOffset)
			{
				if(m_bDoingFreeSpins)
				{
					lWinAmount = m_i64FreeSpinWinAmount;
				}	
			}
			else if (!m_bDoingFreeSpins)
			{
				lWinAmount = iFreeSpinWinOffset;
			}
			else
			{
				lWinAmount = iFreeSpinWinOffset + m_i64FreeSpinWinAmount;
			}

			string sCredits = PhantomSlotUtil.GetCreditsString(lWinAmount, m_eCurrentDenomination,m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			// Font size follows the formatted string length: 4 characters or fewer use the large
			// font, 5 or 6 the medium font, longer ones the small font. In free spins with credits
			// still to pay out, the medium font stops at 5, so "12,345" drops to small.
			if( sCredits.Length <= 4 )	// Plus
			{
				winText.SetFont(winMeterLargeFont);
			}
			else if( sCredits.Length <= 6 )		// Plus
			{
				winText.SetFont(winMeterMediumFont);
			}
			else
			{
				winText.SetFont(winMeterSmallFont);
			}

			if (m_bDoingFreeSpins)
			{
				if (m_i64CreditsToPayout > 0)
				{
					if( sCredits.Length <= 4 )		// Plus
					{
						winText.SetFont(winMeterLargeFont);
					}
					else if ( sCredits.Length <= 5 )	// Plus
					{
						winText.SetFont(winMeterMediumFont);
					}
					else
					{
						winText.SetFont(winMeterSmallFont);
					}
				}
				else if(sCredits.Length > 6)	// Plus
				{
					winText.SetFont(winMeterSmallFont);
				}
			}
			if(TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons)
			{
				winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.78055555f));
				winText.SetText(sCredits);
				winText.DrawWithinWidth(0.140625f);
			}

			if( m_bDoingFreeSpins )
			{
                // During the intro (bonus id 2) the counter shows a fixed "10", the number of
                // spins that AddPrePayBonusRoundsToQueue awards, rather than the live count.
                if (GetCurrentBonusID() == 2)
                {
                    m_pFreeSpinsRemainTextSprite.SetText("10");
                }
                else
                {
                    m_pFreeSpinsRemainTextSprite.SetText("" + m_iNumberOfFreeSpins);
                }
				if( !bUseRetailVersion ) {
					if( !bHotHotModeActive )
					{
						m_pFreeSpinsRemainTextSprite.SetMidPosition(0.296f, 0.793f);
					}
					else
					{
						m_pFreeSpinsRemainTextSprite.SetMidPosition(0.275f, 0.795f);
					}
				}
				else {
					if( !bHotHotModeActive )
					{
						m_pFreeSpinsRemainTextSprite.SetMidPosition(0.296f, 0.78716666f);
					}
					else
					{
						m_pFreeSpinsRemainTextSprite.SetMidPosition(0.275f, 0.79116666f);
					}
				}
				m_pFreeSpinsRemainTextSprite.Update();
				m_pFreeSpinsRemainTextSprite.Draw();
			}	
		}
		/// <summary>
		/// Draws six positions per reel, 0 to 5, skipping invisible reels or cells. Reels that are
		/// fading get an alpha of elapsed time over fade length, clamped to 0 to 1: with a 500 ms
		/// fade, 250 ms in gives 0.5 both fading in and fading out. Animating cells in visible rows
		/// go through RenderSymbolAnimation unless they animate on the second layer; every other
		/// cell is drawn static, clipped to the reel window.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			int reel = 0;
			int pos = 0;
			float currentX;
			float currentY;
			RenderTransform color = new RenderTransform();
			for( reel = 0; reel < 5; ++reel)
			{
				for( pos = 0; pos < 6; ++pos )
				{
					// Don't draw symbols that are not faded in yet.
					if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE
						|| slotReels[reel].slotSymbolAnimStates[pos] == SymbolAnimStates.INVISIBLE )
					{
						continue;
					}
					// Set alpha for fade in / fade out
					if( slotReels[reel].iFadeState == ReelFadeStates.FADE_IN )
					{
						color.color.a = ( PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer ) / slotReels[reel].fFadeLength;
					}
					else if( slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT )
					{
						color.color.a = 1.0f - ( ( PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer ) / slotReels[reel].fFadeLength );
					}
					else
					{
						color.color.a = 1.0f;
					}

					if( color.color.a > 1.0f )				// Don't let a go to > 1
					{
						color.color.a = 1.0f;
					}
					else if( color.color.a < 0.0f )			// Or under 0
					{
						color.color.a = 0.0f;
					}

					PhantomPoint midPoint = SlotUtilityFunctions.GetSymbolMidPosition(reel, pos, m_eSlotType);
					currentX = midPoint.x;
					currentY = midPoint.y + slotReels[reel].fCurrentYOffset;
					
					if( slotReels[reel].slotSymbolAnimStates[pos] == SymbolAnimStates.ANIMATING
						&& pos >= 1 && pos <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) )
					{
						if( !SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[pos]) )
						{
							RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[pos], reel, pos);
						}
					}
					else
					{
						// The clip rect is set and cleared around each static draw so symbols
						// scrolling past the reel window are cut off, while the animated draws
						// above run without this clip.
						DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
						animatingSymbols[slotReels[reel].slotSymbolTypes[pos]].DrawMidWithAnimationOverride( currentX, currentY, false, color );
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		/// <summary>
		/// Drawn in this order so the award amount sits on top of the award screen and the
		/// free-spins banner sits above both.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			awardScreenAnimSprite.Update();
			awardScreenAnimSprite.Draw();

			m_pCreditsWonValueTextSprite.Update();
			m_pCreditsWonValueTextSprite.Draw();

			freeSpinsAnimSprite.Update();
			freeSpinsAnimSprite.Draw();
		}

		/// <summary>
		/// The base-to-bonus transition is drawn in the skittles pass, beneath the overlay sprites
		/// from RenderGameOverlay.
		/// </summary>
		public override void RenderSkittles()
		{
			base.RenderSkittles();

			transitionFsAnimSprite.Update();
			transitionFsAnimSprite.Draw();
		}

		#endregion
		#region Void Methods
		/// <summary>
		/// While payouts or five-of-a-kind are showing, it moves to the next winning line only
		/// after m_fPaylineCycleRate ms. It holds while any non-looping symbol animation is still
		/// playing, or while the winning-wild sound plays within 4000 ms of the last line change.
		/// With no winning lines it marks all lines shown and returns.
		/// </summary>
		public override void UpdatePaylineLayer()
		{
			if( m_eGameState == GameStates.SHOWING_PAYOUTS ||
				m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
			{
				if( currentWinningLines.Size() < 1 )
				{
					m_bShownAllWinningPaylines = true;
					return;
				}

				//Do not Advance Winning lines if Wild Symbol Animation is still running.
				bool bSomeSymbolAnimating = false;
                for (int reel = 0; reel < m_iNumberOfReels; ++reel)
				{
					for (int row = 0; row < 6; ++row)
					{
						if (slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING
							&& !animatingSymbols[GetSymbolImageIndex(reel, row)].Loops()
							&& animatingSymbols[GetSymbolImageIndex(reel, row)].IsAnimating())
						{
							bSomeSymbolAnimating = true;
							break;
						}
					}
				}

				//Also do not Advance Winning Paylines...if PlaySample for Wild Sound are still playing
				if (m_pSampleWinningWild.IsPlaying(0) && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer < 4000.0f)
				{
					bSomeSymbolAnimating = true;
				}

				if( !bSomeSymbolAnimating )
				{
					if(PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate)
					{
						AdvanceWinningLines();
						m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();

						SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines,m_iCurrentWinningLineIndex,false));
					}
				}
			}
		}

		/// <summary>
		/// Accepts one mouse-button release during the bonus id 2 intro while the intro sound
		/// plays. It fades the overlay, transition and banner over 250 ms, fades the intro sound
		/// over 500 ms and starts the free-spin music. The flag it sets is what UpdateBonus waits
		/// for.
		/// </summary>
		public override void HandleBonusInput()
		{
			if (GetCurrentBonusID() == 2 && freeSpinIntroSample.IsPlaying() && Input.GetMouseButtonUp(0) && !startFsButtonPressed)
            {
				startFsButtonPressed = true;

                m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250.0f);
				transitionFsAnimSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250.0f);
				freeSpinsAnimSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250.0f);

				freeSpinsAnimSprite.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500, freeSpinIntroSample, false);
				StartFreeSpinMusic();
            }
		}

		#endregion
		#region Button Events
		/// <summary>
		/// These three handlers are attached in InitButtons and only fire the matching paychart
		/// action, leaving navigation to the base class.
		/// </summary>
		public void HandlePrevButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		}
		public void HandleExitButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.CLOSE_PAYCHARTS);
		}
		public void HandleNextButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		}

		#endregion
		#region Input
		/// <summary>
		/// While paycharts are shown, the three buttons are updated inside the help-screen
		/// sub-region when one is configured. The earlier draw region is then put back so later
		/// input and drawing use the normal region.
		/// </summary>
		public override void HandleInput()
		{
			base.HandleInput();

			if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				PhantomRect originalDrawRegion = DrawUtils.GetDrawRegionRect();
				if(TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(TORVOVANFiveByFourSlotGame.helpScreenSubRegion);
				}				

				prevButton.Update();
				exitButton.Update();
				nextButton.Update();

				if(TORVOVANFiveByFourSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(originalDrawRegion);
				}	
			}
		}
		#endregion
        #region PreSpin

        /// <summary>
        /// Refills the strips for the current mode before every spin, which can also change the
        /// mystery symbol. This is skipped while the debug payline tests run.
        /// </summary>
        public override void PreSpinCleanUp()
        {
			base.PreSpinCleanUp();

			if(DebugPaylineTestsWindow.IsRunningAllPaylineTests() == false)
			{
				if( m_bDoingFreeSpins )
				{
					SetFreeSpinReelProbs();
				}
				else
				{
					SetReelProbs();
				}
			}
        }

        #endregion
		#region PayOuts
		/// <summary>
		/// Runs payline and scatter payouts, then picks the celebration, except under insta spins,
		/// where neither the big win nor five-of-a-kind is checked. A total win above 25 × bet per
		/// line × lines bet is a big win: at 1 per line on 50 lines, 1251 qualifies and 1250 does
		/// not. Otherwise any five-symbol normal payline starts the five-of-a-kind display, showing
		/// the last such line found.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin = true; 

			m_bDoingSkillStop = false;
			
			if( bDoPaylinePayouts )
			{
				DoPaylinePayouts();
			}

			if( bDoScatterPayouts )
			{
				SetScatterPayout();
			}

			bool bFiveOfAKind = false;
			int iFiveOfAKindIndex = 0;
			iFiveKindCount = 0;
				
			if( !bInstaSpinsEnabled )
			{
				if( GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount )
				{
					iBigWinType = 0;
					m_pBigWinSprite[iBigWinType].ClearActionsQueue();
					m_pBigWinSprite[iBigWinType].SetFadeLevel(1.0f);
					// The symbol constants passed to this animation call stand only for their
					// numbers.
					m_pBigWinSprite[iBigWinType].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(),0,28,15,99,SYMBOL_FS_A2_MANSPEAR,SYMBOL_FS_BONUS_SPINS);

					bigWinSound.Play();

					pCoinSpray[iBigWinType].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
					bShowingBigWin = true;
					bigWinTimer = PhantomUtil.PhantomGetTimeMS();
					bigWinSoundDone = false;
				}
				else
				{
					iFiveKindCount = 0;
					for( int i = 0; i < currentWinningLines.Size(); ++i )
					{
						if( currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE && currentWinningLines[i].winningSymbolCount == 5)
						{
							bFiveOfAKind = true;
							iFiveOfAKindIndex = i;
							iFiveKindCount++;
						}
					}
				}
			}

			if( GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0 )
			{
				m_iCurrentWinningLineIndex = 0;
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines,m_iCurrentWinningLineIndex,false));
			}
			if( !bFiveOfAKind )
			{
				StartCountup();
			}
			else
			{
				StartFiveOfAKindAnim();

				m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
				
				m_iCurrentWinningLineIndex = iFiveOfAKindIndex;
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();


				SetAllWinningSymbolsToAnimate();
				RestartSymbolAnimations();
				PlayWinningSymbolSound();
			}
		}

		#endregion

		#region Misc
		/// <summary>
		/// The three paychart buttons are enabled from bInputDisabled, not from the bEnabled
		/// argument, so they follow the game's input lock.
		/// </summary>
		protected override void SetCaseButtonsEnabled(bool bEnabled)
		{
			base.SetCaseButtonsEnabled(bEnabled);
			prevButton.SetEnabled(!bInputDisabled);
			exitButton.SetEnabled(!bInputDisabled);
			nextButton.SetEnabled(!bInputDisabled);
		}
		//---------------------------------------------------------------
		#region Focus Methods

		public override void InitAnimatingTileMapsOnFocus()
		{
			// Rebinds every entry to the tile maps rebuilt after focus returns, and
			// AnimatingTileMap objects are kept, not rebuilt. In HotHot mode, entries 0 to 11 are
			// then bound again to the HotHot map, with animations only for wild and bonus (i ≤
			// SYMBOL_BONUS_SPINS), as ToggleHotHotMode builds them.
			base.InitAnimatingTileMapsOnFocus();

			// After focus returns, each entry is rebound to the tilemaps of its current layout.
			animatingSymbols[0].SetPhantomTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimsTileMap);
			animatingSymbols[1].SetPhantomTileMap(m_pStaticSymbolTilemap,m_pSymbolAnimsTileMap);
			animatingSymbols[2].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[3].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[4].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[5].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[6].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[7].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[8].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[9].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_D1_CUP].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[11].SetPhantomTileMap(m_pStaticSymbolTilemap,(PhantomTileMap)null);
			if (bHotHotModeActive)
			{
				for (int i = SYMBOL_FIRST; i <= SYMBOL_LAST; i++)
				{
					animatingSymbols[i].SetPhantomTileMap(m_pStaticHHSymbolTilemap, i <= SYMBOL_BONUS_SPINS ? m_pSymbolAnimsTileMap : (PhantomTileMap)null);
				}
			}

			// FS SYMS
			animatingSymbols[SYMBOL_FS_WILD_LOGO].SetPhantomTileMap(m_pStaticFSSymbolTilemap,m_pSymbolAnimsTileMap);
			animatingSymbols[SYMBOL_FS_BONUS_SPINS].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_A1_MANSWORD].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_A2_MANSPEAR].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_A3_GIRL].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_B1_BOAT].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_B2_SHIELD].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_C1_HELMET].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_C2_SWORD].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_C3_PILLAR].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_D1_CUP].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);
			animatingSymbols[SYMBOL_FS_D2_SCOIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap,(PhantomTileMap)null);	
		}
		
		/// <summary>
		/// Fonts and compositions are bound again after focus returns, using the same objects the
		/// original Init* methods assigned.
		/// </summary>
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();

			bigWinText.SetFont(winMeterLargeFont);
		}

		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();

			m_pCreditsWonValueTextSprite.SetFont(AwardFont73x90Font);

			m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);

			freeSpinsAnimSprite.SetAnimatingTileMap(freeSpinsAnimatingComposition);
			awardScreenAnimSprite.SetAnimatingTileMap(awardScreenAnimatingComposition);
			transitionFsAnimSprite.SetAnimatingTileMap(transitionFsAnimatingComposition);
		}

		#endregion

		#region Utility Methods

		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}

		/// <summary>
		/// Guards against a bundle that was never created because InitAssetBundles did not run.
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
			return "Platea";
		}
		#endregion
		#endregion

		/// <summary>
		/// Extended by a concrete math model assigned to mathModel. The reel methods fill the given
		/// slotReels and write the chosen mystery symbol through the ref argument, and
		/// InitSymbolPays fills the pay table that base.InitSymbolPays prepared.
		/// </summary>
		public abstract class PlataeaMathClass : PhantomMathModel
		{
			public abstract void InitReelProbs(SlotReel[] slotReels, ref int m_iMysterySymbol);
			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels, ref int m_iMysterySymbol);
			public abstract void InitSymbolPays(int[,] symbolPays);
		}
	}
}
