/*
 * Runs a five-reel, four-row slot game built from paired reel sets. Each main reel set has a
 * companion cash reel set drawn in the same rects: sets 0 and 1 are active in the base game, and
 * sets 2 and 3 in free spins. As each reel lands, the handlers count cash bills and Go bonus
 * symbols, ask the next reel to stop, and queue hit animations, anticipation effects and timer
 * buffers. After the spin, PopulateCashLandedArray tallies the landed cash grid, and
 * AddPrePayBonusRoundsToQueue and AddPostPayBonusRoundsToQueue turn those counts into queued bonus
 * rounds. InitBonus, UpdateBonus and RenderBonusRound then dispatch on those rounds by numeric ID.
 * Per-spin state such as counters, sprite lists, make-it-rain flags and anticipation delays is
 * cleared in ResetSpinBasedVariables, and the overlay methods draw and tick the shared sprites
 * every frame.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
	/// <summary>
	/// Reel set indices are used as fixed numbers throughout: 0 is the base main set, 1 the base
	/// cash set, 2 the free-spin main set and 3 the free-spin cash set. GetAppropriateCashReelSet
	/// and the m_bDoingFreeSpins ternaries choose between the two pairs. Cash symbol index 5 is
	/// treated everywhere as the empty, non-cash symbol: it gets no animation, is never counted and
	/// never gets a sprite.
	/// </summary>
	public class MonopolyBigMoneyReelSlotGame : HydraReelSlotGame
	{
		public MonopolyBigMoneyReelAssetMap pAssetMap_MonopolyBigMoneyReel;


		/// <summary>
		/// SetupBonusRounds sets the iUniqueID of each round: 0 base wheel, 1 free-spin wheel, 2
		/// utility wheel, 3 winless cash, 4 landing buffer, 5 base wheel intro, 6 free-spin intro,
		/// 7 free spins, 8 pickem, 9 free-spin outro. InitBonus, UpdateBonus and RenderBonusRound
		/// each switch on these numbers, so renumbering a round means changing all three switches.
		/// </summary>
		public BonusInformation pBonusInfo_BG_WinlessCashLanded;
		public BonusInformation pBonusInfo_BG_Wheel;
		public BonusInformation pBonusInfo_LandingBuffer;
		public BonusInformation pBonusInfo_BG_Wheel_Intro;
		public BonusInformation pBonusInfo_FS_Intro;
		public BonusInformation pBonusInfo_FS;
		public BonusInformation pBonusInfo_FS_Pickem;
		public BonusInformation pBonusInfo_FS_Outro;
		public BonusInformation pBonusInfo_FG_Wheel;
		public BonusInformation pBonusInfo_Utility_Wheel;
		

		public MonopolyBigMoneyReelBonusWheel pWheel_BG;
		public MonopolyBigMoneyReelPickem     pPickem_FS;

		AmbientMusicController pAmbienceController_Base;
		AmbientMusicController pAmbienceController_FreeSpins;

		public const int FOUR_TALL = 4;
		// the reels of each reel set: five, as the cash reels beside them
		public const int NumReels = MonopolyBigMoneyReelSlotEnums.NUM_REELS;

		/// <summary>
		/// Running total of cash symbols in rows 1 to 4 of the cash reels landed so far this spin.
		/// HandleCashReelLanding adds to it and ResetSpinBasedVariables zeroes it. A total of 1 to
		/// 4 queues the winless cash round; 5 or more queues the base wheel.
		/// </summary>
		public int iNumCashSymbolsLanded;
		/// <summary>
		/// Counts Go bonus symbols as free-spin reels land, under the per-reel rule in
		/// HandleGoSymbolLanding. Two or more starts anticipation; three or more queues the
		/// free-spin wheel and keeps the pickem going.
		/// </summary>
		public int iNumGoSymbolsLanded;
		public float fCashSymAnimDuration;
		/// <summary>
		/// Banks the spins awarded by the free-spin wheel. Each pickem round (ID 8) uses up one,
		/// and a value of zero makes the pickem load a fresh prize list.
		/// </summary>
		public int iBonusFreeSpins;
		public int iAddedFreeSpins;

		public bool bWaitOnCash;

		bool bShouldFreeSpin;

		bool bCheatedMakeItRain;

		/// <summary>
		/// Make-it-rain flags. CheckMakeItRainFeature sets at most one of them per call, at spin
		/// start and only outside free spins. While any is set, the base ambience is skipped, cash
		/// anticipation is suppressed and MakeItRain plays. ResetSpinBasedVariables clears all
		/// four.
		/// </summary>
		bool bFullReelAllDenoms;
		bool bFullReelSameDenom;
		bool bShouldAddMoreAllBills;
		bool bShouldAddMoreSameBill;

		bool bShouldDoUtilityWheel;
		public bool bShouldExitFreeSpins;

		MonopolyBigMoneyFreeSpinsWheelBonus freeSpinsWheel;
		MonopolyBigMoneyUtilityWheelBonus   utilityWheel;			


		/// <summary>
		/// Symbol tables, one per reel set. InitPreAssetVariables gives their sizes: 20 main base
		/// symbols, 6 base cash symbols, 21 free-spin main symbols (index 20 is the Go symbol) and
		/// 8 free-spin cash symbols.
		/// </summary>
		public HydraSymbol[][] pSymbols = new HydraSymbol[4][];
		public HydraRandomWithoutRepeat[] rwor_FreeSpinsVO = new HydraRandomWithoutRepeat[3];
		
		/// <summary>
		/// Each list is indexed by cash symbol type and holds the overlay sprites for bills landed
		/// this spin. HandleCashReelLanding and RepopulateCashReel fill them, the overlay methods
		/// draw and update them every frame, and ResetCashLanded and ResetSpinBasedVariables empty
		/// them.
		/// </summary>
		List<List<PhantomSprite>> pList_CashHit = new List<List<PhantomSprite>>();
		List<List<PhantomSprite>> pList_CashShrink = new List<List<PhantomSprite>>();
		List<List<PhantomSprite>> pList_StraightCash = new List<List<PhantomSprite>>();
		List<HydraSymbol> pList_FS_CashSymbolsLanded = new List<HydraSymbol>();
		
		/// <summary>
		/// These sprites act only as timers: QueueDummyAction gives them a span of queued time, and
		/// ActionsComplete reports when it has passed. UpdateBonus and AddPrePayBonusRoundsToQueue
		/// read them to hold the landing buffer round and the wheel intro until the animations
		/// finish.
		/// </summary>
		PhantomSprite pSprite_GoSymbolBuffer = new PhantomSprite();
		PhantomSprite pSprite_ReelLandingBufferTimer = new PhantomSprite();
		PhantomSprite pSprite_WheelIntroTimer = new PhantomSprite();
		
		public PhantomSprite pSprite_ScreenDimmer = new PhantomSprite();
		public PhantomSprite pSprite_ScreenDimmerTwo = new PhantomSprite();
		public PhantomSprite pSprite_BonusDimmer = new PhantomSprite();
		public PhantomSprite pSprite_ReelDimmer = new PhantomSprite();
		public PhantomSprite pSprite_Sounds = new PhantomSprite();
		
		/// <summary>
		/// A value of -1 means no single denomination. The overlay and MakeItRain map -1 to index 5
		/// of the make-it-rain sprite arrays. Values 0 to 4 choose the full-screen multiplier in
		/// InitWinningLine and the sprite sets in DoBGWheelIntro.
		/// </summary>
		int iFullReelCashDenom = -1;

		/// <summary>
		/// Base-game cash type at each reel and row, with rows 1 to 4 stored as 0 to 3.
		/// PopulateCashLandedArray writes it only outside free spins, so it still holds the last
		/// base spin when RepopulateCashReel redraws those bills after the free spins end.
		/// </summary>
		public int[][] iLandedCashSymbolPositions = new int[5][];
		/// <summary>
		/// Number of landed cash symbols of each base type. It is filled only outside free spins
		/// and zeroed by ResetMultipliers before each tally.
		/// </summary>
		public long[] iMultipliers = new long[5];
		public int[] iMultiplierInts = new int[5];
		/// <summary>
		/// Per-bill multiplier of the bet per line, indexed by cash symbol index, used for the
		/// free-spin cash scatter pay. Entry 5 is zero, matching the non-cash index.
		/// </summary>
		public long[] lBillVaules = {20, 50, 100, 200, 500, 0, 30, 1000};
		/// <summary>
		/// Fixed stop positions that CalibrateFreeSpins gives cash reel set 3, one per reel, each
		/// time free spins begin.
		/// </summary>
		public int[] iFSCashReelStops = {25, 56, 36, 1, 47};

		/// <summary>
		/// fReelTime is the wait in milliseconds between one reel landing and the next reel's stop,
		/// and fBounceDuration delays the landing effects. iAnticipationDelays adds an extra wait,
		/// indexed by the reel that just landed; it is set to 1500 when anticipation is due and
		/// zeroed by ResetReelLandingTime.
		/// </summary>
		float fReelTime = 150;
		float fBounceDuration = 380;
		float[] iAnticipationDelays = new float[5];

		/// <summary>
		/// The distinct cash types landed this spin. DoBGWheelIntro sorts it to pick the intro
		/// layout and the order in which the types move.
		/// </summary>
		HashSet<int> pSet_CashLanded = new HashSet<int>();

		/// <summary>
		/// These IDs stay at -1 until InitPhantomSprites registers each timer with its callback.
		/// StartTimer then refers to them by ID.
		/// </summary>
		int iTimerID_CashReveal = -1;
		int iTimerID_AllowSkillStoping = -1;
		int iTimerID_LandedCash = -1;

		public bool bFirstFreeSpin = true;
		
		/// <summary>
		/// ForbidSkillStopping clears this flag when MakeItRain starts, and the
		/// iTimerID_AllowSkillStoping callback sets it again. DoSkillStop ignores every request
		/// while it is false.
		/// </summary>
		bool bShouldAllowSkillStopping = true;

		bool[][] bCashAnimInvisible = new bool[5][];
		bool[][] bCashAnimFlipped = new bool[5][];

		public MonopolyBigMoneyReelSlotGame() { }
		
		public override string GetSlotName()
		{
			return "Monopoly Big Money Reel";
		}
		
		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_MonopolyBigMoneyReel.pSample_MBMR_GameIntro;
		}
		
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_MonopolyBigMoneyReel = new MonopolyBigMoneyReelAssetMap(atlas);
			assetMapManager.Add(pAssetMap_MonopolyBigMoneyReel);
		}
		
		public override void InitPreAssetVariables()
		{
			// This must run before InitSymbolLists, because it allocates the pSymbols rows that
			// InitSymbolLists fills by index.
			base.InitPreAssetVariables();
			m_iNumberOfPaylines = 20;
			m_iPaylinesBetCount = 20;
			m_iFeatureBet = 20; 
			m_iNumberOfPaycharts = 8;
			
			pSymbols[0] = new HydraSymbol[20];
			pSymbols[1] = new HydraSymbol[6];
			pSymbols[2] = new HydraSymbol[21];
			pSymbols[3] = new HydraSymbol[8];

			// Five reels, each with six symbol images. Rows 1 to 4 are the ones counted for wins;
			// rows 0 and 5 are the extra images above and below that the reel also holds.
			for( int i = 0; i < 5; i++ )
			{
				iLandedCashSymbolPositions[i] = new int[4];
				bCashAnimInvisible[i] = new bool[6];
				bCashAnimFlipped[i] = new bool[6];
				for( int j = 0; j < 6; j++ )
				{
					bCashAnimInvisible[i][j] = false;
					bCashAnimFlipped[i][j] = false;
				}
			}

			// The hit and shrink lists get eight entries to cover free-spin cash types 0 to 7. The
			// straight-cash list gets five because it is filled only in the base game, where the
			// cash types are 0 to 4.
			for( int i = 0; i < 8; i++ )
			{
				pList_CashHit.Add( new List<PhantomSprite>() );
				pList_CashShrink.Add( new List<PhantomSprite>() );
                if( i < 5 )
	                pList_StraightCash.Add( new List<PhantomSprite>() );
			}
		}
		
		/// <summary>
		/// Builds the base wheel, the pickem and every BonusInformation record. It runs from
		/// InitPostAssetVariables because the wheel and pickem constructors need the loaded asset
		/// map.
		/// </summary>
		public void SetupBonusRounds()
		{
			pWheel_BG = new MonopolyBigMoneyReelBonusWheel( this, pAssetMap_MonopolyBigMoneyReel );
			pWheel_BG.bInstaSpinsEnabled = bInstaSpinsEnabled;

			pBonusInfo_BG_Wheel = new BonusInformation();
			pBonusInfo_BG_Wheel.iUniqueID			     = 0;
			pBonusInfo_BG_Wheel.eTaskType				 = BonusRoundTasks.BONUS;
			pBonusInfo_BG_Wheel.bNeedsToShowPaylineInfo = true;
			pBonusInfo_BG_Wheel.fTimeToShowTriggered    = 0;
			pBonusInfo_BG_Wheel.fTimeToTransitionOutOf  = 0;

			pBonusInfo_BG_Wheel_Intro = new BonusInformation();
			pBonusInfo_BG_Wheel_Intro.iUniqueID			= 5;
			pBonusInfo_BG_Wheel_Intro.eTaskType			= BonusRoundTasks.BONUS;
			pBonusInfo_BG_Wheel_Intro.fTimeToShowTriggered = 0;

			pBonusInfo_BG_WinlessCashLanded = new BonusInformation();
			pBonusInfo_BG_WinlessCashLanded.iUniqueID				= 3;
			pBonusInfo_BG_WinlessCashLanded.eTaskType			    = BonusRoundTasks.BONUS;
			pBonusInfo_BG_WinlessCashLanded.fTimeToShowTriggered 	= 0;

			pBonusInfo_LandingBuffer = new BonusInformation();
			pBonusInfo_LandingBuffer.iUniqueID				= 4;
			pBonusInfo_LandingBuffer.fTimeToShowTriggered 	= 0;
			pBonusInfo_LandingBuffer.eTaskType			    = BonusRoundTasks.BONUS;

			pBonusInfo_FS_Intro = new BonusInformation();
			pBonusInfo_FS_Intro.iUniqueID			     = 6;
			pBonusInfo_FS_Intro.eTaskType				 = BonusRoundTasks.BONUS;
			pBonusInfo_FS_Intro.fTimeToShowTriggered     = 0f;


			pBonusInfo_FS_Outro = new BonusInformation();
			pBonusInfo_FS_Outro.iUniqueID			     = 9;
			pBonusInfo_FS_Outro.eTaskType				 = BonusRoundTasks.BONUS;
			// The outro waits 500 before showing as triggered. The other records here use 0.
			pBonusInfo_FS_Outro.fTimeToShowTriggered     = 500f;

			pPickem_FS = new MonopolyBigMoneyReelPickem(this, pAssetMap_MonopolyBigMoneyReel);
			pPickem_FS.bInstaSpinsEnabled = bInstaSpinsEnabled;
			
			pBonusInfo_FS_Pickem = new BonusInformation();
			pBonusInfo_FS_Pickem.iUniqueID			     = 8;
			pBonusInfo_FS_Pickem.eTaskType				 = BonusRoundTasks.BONUS;
			pBonusInfo_FS_Pickem.fTimeToShowTriggered	 = 0f;
			
			pBonusInfo_FS = new BonusInformation();
			pBonusInfo_FS.iUniqueID					= 7;
			pBonusInfo_FS.bNeedsToShowPaylineInfo 	= true;
			pBonusInfo_FS.fTimeToShowTriggered 		= 1f;
			pBonusInfo_FS.bNeedToShowTriggeredText 	= true;
			// The free-spin record uses a payout task queue, so AddFreeSpinsBonusRound and
			// AddPostPayBonusRoundsToQueue can append the pickem round to it. It starts at eight
			// spins.
			pBonusInfo_FS.m_bUsePayoutTaskQueue 	= true;
			pBonusInfo_FS.iFreeSpinCount 				= 8;
			pBonusInfo_FS.fTimeToTransitionOutOf		= 0;
			pBonusInfo_FS.line.winningLineType 			= WinningLineTypes.SPECIFIC_SYMBOLS;
			pBonusInfo_FS.eTaskType 					= BonusRoundTasks.FREE_SPINS;
			
			pBonusInfo_FG_Wheel         = new BonusInformation();
			// CreateGenericInfo gives the free-spin wheel ID 1 and the utility wheel ID 2,
			// matching the InitBonus switch.
			BonusInformationFactory.CreateGenericInfo( pBonusInfo_FG_Wheel, 1,         0f, 0f);
			
			pBonusInfo_Utility_Wheel    = new BonusInformation();
			BonusInformationFactory.CreateGenericInfo( pBonusInfo_Utility_Wheel, 2,       0f, 0f);
		    pBonusInfo_Utility_Wheel.bNeedsToShowPaylineInfo = true;
			
		}


		public override void InitPostAssetVariables()
		{
			// The order matters. The base call runs first, then SetupBonusRounds builds the wheel
			// and pickem, and only then the ambience, the cash-symbol state and the two extra
			// wheels are set up.
			base.InitPostAssetVariables();
			
			SetupBonusRounds();

			pAmbienceController_Base = new AmbientMusicController( pAssetMap_MonopolyBigMoneyReel.pSample_MBM_BaseSpinsMusicLoopA3, 2000f, 2000f, true, 100, 15000.0f, true );
			pAmbienceController_Base.FadeController = new ContinuousPlayAmbientFader( pAssetMap_MonopolyBigMoneyReel.pSample_MBM_BaseSpinsMusicLoopA3, 100, true );

			// Puts every cash symbol of base set 1 into the state SetCashSymbolVisibility uses for
			// hidden (end frame), so the base game starts with that state.
			SetAllCashSymbols( 1, SetCashSymbolVisibility, false );
			fCashSymAnimDuration = pAssetMap_MonopolyBigMoneyReel.pAEComps_FS_Cash_Symbols[0].GetAnimationDuration();

			freeSpinsWheel = new MonopolyBigMoneyFreeSpinsWheelBonus( this, pAssetMap_MonopolyBigMoneyReel );
			freeSpinsWheel.bInstaSpinsEnabled = bInstaSpinsEnabled;
			
			utilityWheel = new MonopolyBigMoneyUtilityWheelBonus( this, pAssetMap_MonopolyBigMoneyReel );
			utilityWheel.bInstaSpinsEnabled = bInstaSpinsEnabled;

			// Each picker's range is the length of its sample array. DoFreeSpinsOutro uses
			// GetNextIndex from the matching picker to index that array.
			rwor_FreeSpinsVO[0] = new HydraRandomWithoutRepeat( 0, pAssetMap_MonopolyBigMoneyReel.pSamples_GoodBonus.Length );
			rwor_FreeSpinsVO[1] = new HydraRandomWithoutRepeat( 0, pAssetMap_MonopolyBigMoneyReel.pSamples_GreatBonus.Length );
			rwor_FreeSpinsVO[2] = new HydraRandomWithoutRepeat( 0, pAssetMap_MonopolyBigMoneyReel.pSamples_WheelWinComment.Length );
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate = pAssetMap_MonopolyBigMoneyReel.pSprite_BG_Bkg;

			// Both screen dimmers cover 2048 by 1152 around the centre and start fully
			// transparent. The reel dimmer instead covers coordinate rect 80.
			pSprite_ScreenDimmer = PhantomSpriteFactory.CreateTextureSprite( GetScreenDimmer(), new PhantomPoint(0.5f, 0.5f), 1f );
			pSprite_ScreenDimmer.SetDesiredDimensions( 2048, 1152 );
			pSprite_ScreenDimmer.SetFadeLevel( 0f );

			pSprite_ScreenDimmerTwo = PhantomSpriteFactory.CreateTextureSprite( GetScreenDimmer(), new PhantomPoint(0.5f, 0.5f), 1f );
			pSprite_ScreenDimmerTwo.SetDesiredDimensions( 2048, 1152 );
			pSprite_ScreenDimmerTwo.SetFadeLevel( 0f );

			PhantomRect pRect_ReelSet1 = pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( 80 );
			pSprite_ReelDimmer = PhantomSpriteFactory.CreateTextureSprite( GetScreenDimmer(), pRect_ReelSet1.Center(), 1f );
			pSprite_ReelDimmer.SetDesiredDimensions( pRect_ReelSet1.w, pRect_ReelSet1.h );
			pSprite_ReelDimmer.SetFadeLevel( 0f );

			pAssetMap_MonopolyBigMoneyReel.SetScreenDimmer( pSprite_ScreenDimmerTwo );

			// The callbacks run when these timers fire. MakeItRain starts the cash-reveal timer
			// (5000 ms) and the skill-stop timer, and DoFreeSpinsOutro starts the landed-cash
			// timer (1000 ms).
			iTimerID_CashReveal = HydraTime.InitializeTimer( iTimerID_CashReveal, delegate() { SetCashReelVisible(); } );
			iTimerID_AllowSkillStoping = HydraTime.InitializeTimer( iTimerID_AllowSkillStoping, delegate() { AllowSkillStopping(); } );
			iTimerID_LandedCash = HydraTime.InitializeTimer( iTimerID_LandedCash, delegate() { RepopulateCashReel(); } );
		}

		public PhantomTexture GetScreenDimmer()
		{
			return assetMap_HydraBase.pTexture_coloredBox;
		}

		public PhantomTexture GetWhiteBox()
		{
			return assetMap_HydraBase.pTexture_whiteBox;
		}
		
		/// <summary>
		/// Joins groups of four consecutive symbols into tall symbols. Each symbol in a group is
		/// registered with the other three both as an any-pay match and as a tall piece.
		/// </summary>
		public void InitTallSymbols()
		{
			int CASH_ANIM_INDEX 	 = 1;
			int FREE_CASH_ANIM_INDEX = 2;
			int GO_ANIM_INDEX        = 3;
			int SYM_ANIM_INDEX       = 4;

			int FREE_SPIN_REEL_STRIP = 0;

			// The outer loop runs twice, for strips 0 and 2, and FREE_SPIN_REEL_STRIP steps 0 then
			// 2, so only the two main tables get tall symbols.
			for( int reelStrip = 0; reelStrip < 4; reelStrip += 2 )
			{
				// Worked case: symRow 1 links indices 5, 6, 7 and 8 to each other. symRow 0 covers
				// 1 to 4 and symRow 2 covers 9 to 12, all inside the 20-entry main table.
				for( int symRow = 0; symRow < 3; symRow++ )
				{
					pSymbols[FREE_SPIN_REEL_STRIP][CASH_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( FREE_CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][CASH_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( GO_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][CASH_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( SYM_ANIM_INDEX + symRow * 4 );
					
					pSymbols[FREE_SPIN_REEL_STRIP][CASH_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( FREE_CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][CASH_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( GO_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][CASH_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( SYM_ANIM_INDEX + symRow * 4 );
					
					pSymbols[FREE_SPIN_REEL_STRIP][FREE_CASH_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][FREE_CASH_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( GO_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][FREE_CASH_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( SYM_ANIM_INDEX + symRow * 4 );
					
					pSymbols[FREE_SPIN_REEL_STRIP][FREE_CASH_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][FREE_CASH_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( GO_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][FREE_CASH_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( SYM_ANIM_INDEX + symRow * 4 );
					
					pSymbols[FREE_SPIN_REEL_STRIP][GO_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][GO_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( FREE_CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][GO_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( SYM_ANIM_INDEX + symRow * 4 );
					
					pSymbols[FREE_SPIN_REEL_STRIP][GO_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][GO_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( FREE_CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][GO_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( SYM_ANIM_INDEX + symRow * 4 );
					
					pSymbols[FREE_SPIN_REEL_STRIP][SYM_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][SYM_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( FREE_CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][SYM_ANIM_INDEX + symRow * 4].AddAnyPaySymbol( GO_ANIM_INDEX + symRow * 4 );
					
					pSymbols[FREE_SPIN_REEL_STRIP][SYM_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][SYM_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( FREE_CASH_ANIM_INDEX + symRow * 4 );
					pSymbols[FREE_SPIN_REEL_STRIP][SYM_ANIM_INDEX + symRow * 4].AddTallSymbolPiece( GO_ANIM_INDEX + symRow * 4 );
				}

				FREE_SPIN_REEL_STRIP += 2;
			}
		}

		/// <summary>
		/// The first loop builds both main tables: 21 free-spin entries and, for i below 20, the
		/// base entries. The second loop builds both cash tables: 8 free-spin entries and, for i
		/// below 6, the base entries. Index 0 is wild in both main tables.
		/// </summary>
		protected override void InitSymbolLists()
		{
			HydraSymbol symbolBuffer;
			HydraSymbol symbolBufferCash;
			PhantomRect symbolRect = pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( 7 );
			PhantomRect symbolRectCash = pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( 45 );

			for( int i = 0; i < 21; i++ )
			{
				symbolBufferCash = new HydraSymbol( i, pAssetMap_MonopolyBigMoneyReel.pAnimTileMap_FreeStaticSymbols[i] , symbolRectCash.w, symbolRectCash.h );
				symbolBufferCash.SetSymbolPay( mathModel.GetHydraSymbolPays( i ) );
				symbolBufferCash.SetRenderBehavior( false, true );

				if( i == 0 )
				{
					symbolBufferCash.SetWildBehavior( true, false );
				}
				// Only the free-spin table has index 20. It becomes the Go symbol, a bonus and
				// scatter symbol with its AE animation disabled, and HandleGoSymbolLanding detects
				// it through IsBonusSymbol.
				if( i == 20 )
				{
					symbolBufferCash.SetAECompAsSymbolAnimation( pAssetMap_MonopolyBigMoneyReel.pAEComp_FG_Sym_Go_AECompData );
					symbolBufferCash.SetAnimationEnabled( false );
					symbolBufferCash.SetWildBehavior( false, false );
					symbolBufferCash.SetIsBonusSymbol( true );
					symbolBufferCash.SetIsScatterSymbol( true );
					symbolBufferCash.SetRenderBehavior( true, true );
				}

				pSymbols[2][i] = symbolBufferCash;
				
				if( i < 20 )
				{
					symbolBuffer = new HydraSymbol( i, pAssetMap_MonopolyBigMoneyReel.pAnimTileMap_MainStaticSymbols[i], symbolRect.w, symbolRect.h );
					if( i == 0 )
					{
						symbolBuffer.SetWildBehavior( true, false );
					}
					symbolBuffer.SetSymbolPay( mathModel.GetHydraSymbolPays( i ) );
					symbolBuffer.SetRenderBehavior( false, true );

					pSymbols[0][i] = symbolBuffer;
				}
			}

			for( int i = 0; i < 8; i++ )
			{
				symbolBufferCash = new HydraSymbol( i, pAssetMap_MonopolyBigMoneyReel.pAnimTileMap_FreeCashStaticSymbols[i] , symbolRectCash.w, symbolRectCash.h );

				// Index 5 gets no AE animation. SetAllCashSymbols and the landing code skip index
				// 5 because they read GetAECompSymbolAnimations()[0].
				if( i != 5 )
					symbolBufferCash.SetAECompAsSymbolAnimation( pAssetMap_MonopolyBigMoneyReel.pAEComps_FS_Cash_Symbols[i] );

				symbolBufferCash.SetRenderBehavior( false, true );
				pSymbols[3][i] = symbolBufferCash;

				if( i < 6 )
				{
					symbolBuffer = new HydraSymbol( i, pAssetMap_MonopolyBigMoneyReel.pAnimTileMap_MainCashStaticSymbols[i] , symbolRect.w, symbolRect.h );

					if( i != 5 )
						symbolBuffer.SetAECompAsSymbolAnimation( pAssetMap_MonopolyBigMoneyReel.pAEComps_BG_Cash_Symbols[i] );

					symbolBuffer.SetRenderBehavior( false, true );
					pSymbols[1][i] = symbolBuffer;
				}
			}

			InitTallSymbols();
		}

		public override bool DoesScatterIncludeFeatureBet()
		{
			return true;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			
			mathModel = new MonopolyBigMoneyReelMathModel();
			mathModel.SetMathLoader( pAssetMap_MonopolyBigMoneyReel.pMathLoader_MonopolyBigMoneyReel );
			mathModel.InitMathVars();
		}
		
		protected override void InitPaylineConfigData()
		{
			pPaylineConfigData = new PaylineConfigData( pAssetMap_MonopolyBigMoneyReel.GetTextAssetData("MonopolyBigMoneyReelPaylineData") );
		}
		
		protected override void InitReelSets()
		{
			// InitReelSet appends to pListReelSets, so a set's list position equals its ID only
			// because these four calls run in order 0 to 3.
			base.InitReelSets();
			InitReelSet( 0, m_iBetPerLine, pSymbols[0], pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(),
				( mathModel as HydraPhantomMathModel ).GetReelProbsForSet( 0 ) );
			InitReelSet( 1, m_iBetPerLine, pSymbols[1], pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(),
				( mathModel as HydraPhantomMathModel ).GetReelProbsForSet( 1 ) );
			InitReelSet( 2, m_iBetPerLine, pSymbols[2], pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), 
				(mathModel as HydraPhantomMathModel ).GetReelProbsForSet( 2 ) );
			InitReelSet( 3, m_iBetPerLine, pSymbols[3], pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), 
				(mathModel as HydraPhantomMathModel ).GetReelProbsForSet( 3 ) );
		}
		
		protected override void InitReelSet( int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs )
		{
			// Every reel is four tall and placed by GetRectForReel. Only the main sets get a reel
			// stop sound. The cash sets report landings to HandleCashReelLandedEvent, and the two
			// free-spin sets start inactive and hidden until CalibrateFreeSpins.
			base.InitReelSet( reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );
			
			HydraReelSet reelSet = new HydraReelSet();
			HydraPaylineRendererHD paylineRenderer = new HydraPaylineRendererHD( null, null );
			
			reelSet.SetNumberOfReels( NumReels );
			reelSet.AttachGetMultiplierForPayoutDelegate( GetMultiplierForPayout );
			reelSet.SetReelSetID( reelSetID );
			reelSet.AttachPaylineShapes( paylines );
			reelSet.AttachPaylineColors( paylineColors );
			reelSet.SetBetPerLine( betPerLine );
			reelSet.SetPaylinesBetCount( m_iPaylinesBetCount );
			reelSet.SetShouldAnimateAllWinningSymbolsAtOnce( true );
			reelSet.AttachPaylineRenderer( paylineRenderer );
			reelSet.SetDoBroadcastLineInfo( true );
			
			for( int i = 0; i < 5; i++ )
			{
				// reelProbs[i] is read for i from 0 to 4, so GetReelProbsForSet has to supply at
				// least five strips for every set.
				HydraSlotReel slotReel = new HydraSlotReel( i, symbols, reelProbs[i], FOUR_TALL, GetRectForReel( reelSetID, i ), true );
				slotReel.SetUseDirectSymbolSizeOption( true );

				if( reelSetID == 0 || reelSetID == 2 )
				{
					slotReel.SetReelStopSound( pAssetMap_MonopolyBigMoneyReel.pSample_reelstop );
					
				}
				
				reelSet.Add( slotReel );
			}
			
			if( reelSetID == 1 || reelSetID == 3 )
			{
				reelSet.AttachHandleReelLandedEventDelegate( HandleCashReelLandedEvent );
			}
			else
			{
				reelSet.AttachHandleReelLandedEventDelegate( HandleReelLandedEvent );
			}
			
			if( reelSetID == 2 || reelSetID == 3 )
			{
				reelSet.SetIsActive( false );
				reelSet.SetIsVisible( false );
			}
			
			reelSet.SetMathModel( mathModel as HydraPhantomMathModel );
			reelSet.AttachWindowInformation( pPaylineConfigData );
			reelSet.Init();
			
			pListReelSets.Add( reelSet );
		}

		/// <summary>
		/// Applies fSymbolFunction to rows 0 to 5 of all five reels of the given set, skipping
		/// index 5, and marks each symbol dirty so the change is redrawn.
		/// </summary>
		void SetAllCashSymbols( int reelSetID, Action<HydraSymbol, bool> fSymbolFunction, bool bSymbolFunctionInput )
		{
			HydraSymbol symbol;

			for( int i = 0; i < 5; i++ )
			{
				for( int j = 0; j < 6; j++ )
				{
					symbol = pListReelSets[reelSetID].GetHydraSymbolImage( i, j );

					if( symbol.GetIndex() != 5 )
					{
						fSymbolFunction( symbol, bSymbolFunctionInput );
						symbol.SetSymbolAsDirty();
					}
				}
			}
		}

		/// <summary>
		/// Plays the cash symbol's animation in one direction or the other. For true it jumps to
		/// the end frame and plays flipped, back toward the start frame. For false it plays forward
		/// from where it is. HandleSpinStarted uses true, and HandleCashReelLanding uses false on
		/// each landed bill.
		/// </summary>
		void FadeCashSymbol( HydraSymbol pSymbol, bool bVisible )
		{
			if( bVisible )
			{
				pSymbol.GetAECompSymbolAnimations()[0].GetAEComp().SetCurrentFrame( pSymbol.GetAECompSymbolAnimations()[0].GetAEComp().GetEndFrame() );
				pSymbol.GetAECompSymbolAnimations()[0].SetAnimationFlipped( true );
				pSymbol.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );
			}
			else
			{
				pSymbol.GetAECompSymbolAnimations()[0].SetAnimationFlipped( false );
				pSymbol.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );
			}
		}

		/// <summary>
		/// Sets the frame without playing. In this code the start frame stands for visible and the
		/// end frame for hidden, which is why FadeCashSymbol's true branch begins at the end frame.
		/// </summary>
		void SetCashSymbolVisibility( HydraSymbol pSymbol, bool bVisible )
		{
			if( bVisible )
			{
				pSymbol.GetAECompSymbolAnimations()[0].SetAnimationFlipped( false );
				pSymbol.GetAECompSymbolAnimations()[0].GetAEComp().SetCurrentFrame( pSymbol.GetAECompSymbolAnimations()[0].GetAEComp().GetStartFrame() );
			}
			else
			{
				pSymbol.GetAECompSymbolAnimations()[0].SetAnimationFlipped( false );
				pSymbol.GetAECompSymbolAnimations()[0].GetAEComp().SetCurrentFrame( pSymbol.GetAECompSymbolAnimations()[0].GetAEComp().GetEndFrame() );
				pSymbol.GetAECompSymbolAnimations()[0].Update( );
			}
		}

		/// <summary>
		/// Undoes the row-0 hiding done by HandleCashReelLanding. HandleSpinStarted calls it before
		/// the reels spin again.
		/// </summary>
		void ResetRowZeroVisibility( int reelSetID )
		{
			for( int i = 0; i < 5; i ++ )
			{
				pListReelSets[reelSetID].GetHydraSymbolImage( i, 0 ).SetVisibility( true );
			}
		}

		/// <summary>
		/// The main and cash reels of a pair share rects: sets 0 and 1 use rects 2 to 6, and sets 2
		/// and 3 use rects 40 to 44. A reel ID outside 0 to 4 throws, and an unknown set ID falls
		/// back to rect 6. DoAnticipation calls this with reelID + 1, and its callers only do so
		/// for reels below 4.
		/// </summary>
		PhantomRect GetRectForReel(int iReelSetID, int iReelID )
		{
			int MAIN_REEL_1_WINDOW  = 2;
			int MAIN_REEL_2_WINDOW  = 3;
			int MAIN_REEL_3_WINDOW  = 4;
			int MAIN_REEL_4_WINDOW  = 5;
			int MAIN_REEL_5_WINDOW  = 6;
			
			int CASH_REEL_1_WINDOW	= 40;
			int CASH_REEL_2_WINDOW	= 41;
			int CASH_REEL_3_WINDOW	= 42;
			int CASH_REEL_4_WINDOW	= 43;
			int CASH_REEL_5_WINDOW	= 44;

			switch( iReelSetID )
			{
				case 0:
				case 1:
					switch( iReelID )
					{
					case 0:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( MAIN_REEL_1_WINDOW );
					case 1:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( MAIN_REEL_2_WINDOW );
					case 2:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( MAIN_REEL_3_WINDOW );
					case 3:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( MAIN_REEL_4_WINDOW );
					case 4:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( MAIN_REEL_5_WINDOW );
					default:
						throw new Exception( "Incorrect reel set" );
					}
				case 2:
				case 3:
					switch( iReelID )
					{
					case 0:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( CASH_REEL_1_WINDOW );
					case 1:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( CASH_REEL_2_WINDOW );
					case 2:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( CASH_REEL_3_WINDOW );
					case 3:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( CASH_REEL_4_WINDOW );
					case 4:
						return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( CASH_REEL_5_WINDOW );
					default:
						throw new Exception( "Incorrect reel set" );
					}
				default:
					return pAssetMap_MonopolyBigMoneyReel.pCoordLoader_MonopolyBigMoneyReel.GetRect( MAIN_REEL_5_WINDOW );
			}
		}

		public override void CalibrateFreeSpins()
		{
			// Empties the shrink sprites left from the base game, swaps the reel plate, activates
			// only sets 2 and 3, randomizes the free-spin main reels, and puts the free-spin cash
			// reels on the fixed stops in iFSCashReelStops.
			ResetCashLanded();
			spriteReelPlate = pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Bkg;
			CalibrateReelSet( pListReelSets[0], false );
			CalibrateReelSet( pListReelSets[1], false );
			CalibrateReelSet( pListReelSets[2], true );
			CalibrateReelSet( pListReelSets[3], true );
			pListReelSets[2].RandomizeReels();

			for( int i = 0; i < 5; i++ ) 
			{
				pListReelSets[3].GetReel( i ).SetReelPosition( iFSCashReelStops[i] );
			}
		}

		public override void CalibrateNormalSpins()
		{
			// Cleans up the pickem, hides the Go sprites, returns the base cash symbols to the
			// hidden frame and reactivates only sets 0 and 1.
			pPickem_FS.CleanUp( true );
			ResetGoSymbols();
			SetAllCashSymbols( 1, SetCashSymbolVisibility, false );
			spriteReelPlate = pAssetMap_MonopolyBigMoneyReel.pSprite_BG_Bkg;
			CalibrateReelSet( pListReelSets[0], true );
			CalibrateReelSet( pListReelSets[1], true );
			CalibrateReelSet( pListReelSets[2], false );
			CalibrateReelSet( pListReelSets[3], false );
		}

		void CalibrateReelSet( HydraReelSet reelSet, bool isActive )
		{
			// Active state, visibility and line broadcasting are always switched together, so an
			// inactive set neither spins, draws nor reports lines.
			reelSet.SetIsActive( isActive );
			reelSet.SetIsVisible( isActive );
			reelSet.SetDoBroadcastLineInfo( isActive );
		}
		
		public override void StartStoryboardMusic( float fFadeInTime )
		{
			base.StartStoryboardMusic( fFadeInTime );
			
			// The base ambience plays only outside free spins and only when no make-it-rain flag
			// is set. HandleSpinStarted stops it for make-it-rain spins, and DoBGWheelIntro and
			// DoFreeSpinsIntro stop it too.
			if( !m_bDoingFreeSpins && !bFullReelAllDenoms && !bFullReelSameDenom && !bShouldAddMoreAllBills && !bShouldAddMoreSameBill )
			{
				pAmbienceController_Base.FadeInThenFadeOutAmbientSample();
			}
		}
		
		public override void InitCelebrations()
		{
			pSlotCelebrationManager = new MonopolyBigMoneyReelCelebrations( false, pAssetMap_MonopolyBigMoneyReel );
		}
		
		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			
			for( int i = 0; i < 8; i++ )
			{
				m_pPaychartObject.AddPaychartPageSprite( pAssetMap_MonopolyBigMoneyReel.pSprites_PayCharts[i]);
			}
			
			m_pPaychartObject.SetPaychartOpenSound( assetMap_HydraBase.pSample_help );
		}
		
		public override void HandleReturnToGamePaychart( SlotEvent e )
		{
			assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
		}
		
		public override void HandleNextPaychart( SlotEvent e )
		{
			assetMap_HydraBase.pSample_helpNext[1].Play();
		}
		
		public override void HandlePreviousPaychart( SlotEvent e )
		{
			assetMap_HydraBase.pSample_helpPrevious[1].Play();
		}
		
		protected override void HandleShowWinningLine( SlotEvent e )
		{
			// Payboxes are cleared first so that switching lines does not leave the last line's
			// boxes lit. With insta spins the method returns after the base call, so no boxes are
			// shown.
			ClearPayboxes();
			base.HandleShowWinningLine( e );
			
			if( bInstaSpinsEnabled )
			{
				return;
			}
			
			SlotEventShowWinningLine winningLineEvent = e as SlotEventShowWinningLine;
			WinningLineInfo line = winningLineEvent.winningLines[winningLineEvent.currentShowingIndex];
			int row = 0;
			int reel = 0;
			PhantomPoint symbolMidPoint;
			HydraReelSet pSpinningReelSet = GetReelSet( m_bDoingFreeSpins ? 2 : 0 );
			
			// Paybox i goes on the i-th winning symbol of the line, at its midpoint in set 2
			// during free spins or set 0 otherwise. Positions with a negative reel or row get no
			// box.
			for( int i = 0; i < line.winningSymbolCount; i++ )
			{
				SlotSymbolPosition symbolPosition = line.GetSymbolsInPayline()[i].SymbolPosition;
				reel = symbolPosition.reel;
				row = symbolPosition.row;
				
				if ( reel > -1 && row > -1 )
				{
					
					symbolMidPoint = pSpinningReelSet.GetSymbolMidPosition( reel, row );
					if( m_bDoingFreeSpins )
					{
						pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Payboxes[i].SetMidPosition( symbolMidPoint );
						pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Payboxes[i].SetFadeLevel(1f);
						pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Payboxes[i].StartAnimation();
					}
					else
					{
						pAssetMap_MonopolyBigMoneyReel.pSprites_BG_Payboxes[i].SetMidPosition( symbolMidPoint );
						pAssetMap_MonopolyBigMoneyReel.pSprites_BG_Payboxes[i].SetFadeLevel(1f);
						pAssetMap_MonopolyBigMoneyReel.pSprites_BG_Payboxes[i].StartAnimation();
					}
				}
			}
		}

		protected override void EndPaylineCycling()
		{
			base.EndPaylineCycling();
			ClearPayboxes();
		}
		
		//Happens when a primary reel stops spinning.
		public override void HandleReelLandedEvent( int reelSetID, int reelID )
		{
			base.HandleReelLandedEvent( reelSetID, reelID );
			if( m_bDoingFreeSpins )
			{
				HandleGoSymbolLanding( reelSetID, reelID );
			}
			
			// Stops are chained: each landing asks the next reel to stop after fReelTime plus the
			// delay stored for this reel, and the last reel asks for nothing. Example: with a 1500
			// delay on reel 2, reel 3 is asked to stop 150 + 1500 = 1650 ms after reel 2 lands.
			if( reelID + 1 < NumReels )
			{
				pListReelSets[reelSetID].StopReel( reelID + 1, fReelTime + iAnticipationDelays[reelID] );
			}
		}

		public void HandleCashReelLandedEvent( int reelSetID, int reelID )
		{
			base.HandleReelLandedEvent( reelSetID, reelID );
			HandleCashReelLanding( reelSetID, reelID );
			// While any make-it-rain flag is set, a crowd cheer plays when the third cash reel
			// lands. Range(0, 3) on ints returns 0, 1 or 2.
			if( reelID == 2 )
			{
				if( bShouldAddMoreAllBills || bShouldAddMoreSameBill || bFullReelAllDenoms || bFullReelSameDenom )
				{
					pSprite_Sounds.QueuePlaySound( HydraTime.Time, pAssetMap_MonopolyBigMoneyReel.pSamples_CrowdCheer[ UnityEngine.Random.Range( 0, 3 ) ] );
				}
			}
			if( reelID + 1 < NumReels )
			{
				pListReelSets[reelSetID].StopReel( reelID + 1, fReelTime + iAnticipationDelays[reelID] );
			}
		}
		
		/// <summary>
		/// Restarts the anticipation effect over reel reelID + 1. The anticipation sound starts
		/// after the bounce and stops at the moment the next reel is due. Example: with delay 1500
		/// it stops 380 + 150 + 1500 = 2030 ms after this call. On reel 3 it also holds the landing
		/// buffer timer for the effect's length plus 200.
		/// </summary>
		void DoAnticipation( int reelSetID, int reelID )
		{
			PhantomSprite pSprite_AnticipationHolder = m_bDoingFreeSpins ? pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Anticipation : pAssetMap_MonopolyBigMoneyReel.pSprite_Anticipation;
				
			pSprite_AnticipationHolder.StopAnimation();
			pSprite_AnticipationHolder.KillParticles();
			pSprite_Sounds.QueueStopSound( HydraTime.Time, pAssetMap_MonopolyBigMoneyReel.pSample_MBMR_Anticipation );
			pSprite_Sounds.QueuePlaySound( HydraTime.Time + fBounceDuration, pAssetMap_MonopolyBigMoneyReel.pSample_MBMR_Anticipation );
			pSprite_Sounds.QueueStopSound( HydraTime.Time + fBounceDuration + fReelTime + iAnticipationDelays[reelID], pAssetMap_MonopolyBigMoneyReel.pSample_MBMR_Anticipation );
			pSprite_AnticipationHolder.SetMidPosition( GetRectForReel( reelSetID, reelID + 1 ).Center() );
			pSprite_AnticipationHolder.StartAnimation();
			pSprite_AnticipationHolder.SetFadeLevel( 1f );	

			if( reelID == 3 )
			{
				pSprite_ReelLandingBufferTimer.QueueDummyAction( HydraTime.Time, pSprite_AnticipationHolder.GetAEComp().GetAnimationDuration() + 200f );
			}
		}

		/// <summary>
		/// Scans rows 1 to 4 of one free-spin main reel for Go symbols and queues a sound, fade-in,
		/// animation and fade-out for each Go symbol it counts. It then decides whether the next
		/// reel gets anticipation.
		/// </summary>
		public void HandleGoSymbolLanding( int reelSetID, int reelID )
		{
			int symbolIndex;
			float fPlaceHolderTime = HydraTime.Time;
			float fGoReelDuration = pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[reelID].GetAEComp().GetAnimationDuration();

			for( symbolIndex = 1; symbolIndex < FOUR_TALL+1; symbolIndex++ )
			{
				HydraSymbol symbolToCheck = pListReelSets[reelSetID].GetHydraSymbolImage( reelID, symbolIndex );
				PhantomPoint symbolPos = pListReelSets[reelSetID].GetReel( reelID ).GetSymbolMidPosition( symbolIndex );
				
				// && binds tighter than ||. Reels 0 to 2 always count, reel 3 counts only if at
				// least one Go has been counted so far, and reel 4 only if at least two have.
				// Example: Go symbols on reels 1 and 4 only give a count of 1, because reel 4 is
				// skipped.
				if( reelID < 3 || ( reelID == 3 && iNumGoSymbolsLanded > 0 || reelID == 4 && iNumGoSymbolsLanded > 1 ) )
				{
					if( symbolToCheck.IsBonusSymbol() )
					{
						iNumGoSymbolsLanded++;
						if( !m_bDoingSkillStop )
						{
							pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[reelID].SetMidPosition( symbolPos );

							// The time moves on by one bounce per Go found, so a second Go on the
							// same reel starts 380 ms after the first. The trigger sample is
							// chosen by the running count.
							fPlaceHolderTime += fBounceDuration;
							pSprite_Sounds.QueuePlaySound(fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSamples_GoTrigger[ iNumGoSymbolsLanded - 1 ]);
							pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[reelID].QueueFade( fPlaceHolderTime, 0f, 1f, 0f );
							pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[reelID].QueueStartAnimation( fPlaceHolderTime );
							pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[reelID].QueueFade( fPlaceHolderTime + fGoReelDuration, 1f, 0f, 0f );
							if( reelID == NumReels-1 )
							{
								// On the last reel the Go buffer timer is held until the Go
								// animation plus 150 ms ends. AddPrePayBonusRoundsToQueue then
								// queues the landing buffer round, which waits for it.
								pSprite_GoSymbolBuffer.QueueDummyAction( fPlaceHolderTime, fGoReelDuration + 150f );
							}
						}
					}
				}
			}

			// After two or more Go symbols on any reel but the last, the next reel gets a 1500 ms
			// delay and anticipation. reelID > NumReels - 2 is true only for the last reel, which
			// clears the anticipation.
			if( iNumGoSymbolsLanded > 1 && reelID < (NumReels-1) && !m_bDoingSkillStop )
			{
				iAnticipationDelays[reelID] = 1500;
				DoAnticipation( reelSetID, reelID );
			}
			else if ( reelID > (NumReels-2) )
			{
				ResetAnticipation();
			}
		}

		/// <summary>
		/// For each landed cash symbol in rows 1 to 4, sets up its hit and shrink overlay sprites,
		/// plays the reel symbol's own animation forward, and records the sprites in the per-type
		/// lists. The running total and the anticipation are updated afterwards. Insta spins skip
		/// everything except the count.
		/// </summary>
		void HandleCashReelLanding( int reelSetID, int reelID )
		{
			int symbolIndex;
			int cashNum = CountCashSymbolsOnReel( reelSetID, reelID );

			if( !bInstaSpinsEnabled )
			{
				for( symbolIndex = 0; symbolIndex < FOUR_TALL+2; symbolIndex++ )
				{
					PhantomSprite pSprite_Hit;
					PhantomSprite pSprite;
					HydraSymbol symbolToCheck = pListReelSets[reelSetID].GetHydraSymbolImage( reelID, symbolIndex );
					int symbolType = symbolToCheck.GetIndex();
					float fPlaceHolderTime = HydraTime.Time;
					PhantomPoint symbolPos = pListReelSets[reelSetID].GetReel( reelID ).GetSymbolMidPosition( symbolIndex );
					
					// The sprite tables are indexed [type][reel][row - 1]. Both hit and shrink
					// sprites get the same two bill layers for that type and position, so either
					// can show the bill.
					if ( symbolIndex > 0 && symbolIndex <= FOUR_TALL && symbolType != 5 )
					{
						pSprite_Hit = m_bDoingFreeSpins ? pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Sym_Money_Hit[reelID][symbolIndex - 1] : pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money_Hit[reelID][symbolIndex - 1];
						pSprite = m_bDoingFreeSpins ? pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Sym_Money[reelID][symbolIndex - 1] : pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[reelID][symbolIndex - 1];

						pSprite_Hit.GetAEComp().ReplaceLayerWithPhantomSprite( 1, pAssetMap_MonopolyBigMoneyReel.pSprites_CashSprites1[symbolType][reelID][symbolIndex - 1], false );
						pSprite_Hit.GetAEComp().ReplaceLayerWithPhantomSprite( 0, pAssetMap_MonopolyBigMoneyReel.pSprites_CashSprites2[symbolType][reelID][symbolIndex - 1], false );
						pSprite.GetAEComp().ReplaceLayerWithPhantomSprite( 1, pAssetMap_MonopolyBigMoneyReel.pSprites_CashSprites1[symbolType][reelID][symbolIndex - 1], false );
						pSprite.GetAEComp().ReplaceLayerWithPhantomSprite( 0, pAssetMap_MonopolyBigMoneyReel.pSprites_CashSprites2[symbolType][reelID][symbolIndex - 1], false );
						pSprite.SetFadeLevel(0f);

						if( !m_bDoingFreeSpins )
						{
							// Straight-cash sprites are set up only in the base game.
							// DoBGWheelIntro later slides them to the wheel intro layout.
							pAssetMap_MonopolyBigMoneyReel.pSprites_StraightCash[symbolType][reelID][symbolIndex - 1].SetFadeLevel(0f);
							pAssetMap_MonopolyBigMoneyReel.pSprites_StraightCash[symbolType][reelID][symbolIndex - 1].SetMidPosition( symbolPos );
						}
					
						// pull up this sprite
						pSprite_Hit.QueueFade( fPlaceHolderTime + fBounceDuration, 0f, 1f, 0f );
						pSprite_Hit.SetMidPosition( symbolPos );
						pSprite.SetMidPosition( symbolPos );

						// Plays the reel's own cash symbol forward from its visible frame while
						// the overlay sprites are placed at the same point.
						FadeCashSymbol( symbolToCheck, false );
						symbolToCheck.SetSymbolAsDirty();

						// Hit sounds and animations play on every reel but the last, on the last
						// reel when the total reaches five, and always in free spins. Example: 3
						// landed before plus 1 on reel 4 gives 4, so that bill lands without a
						// hit.
						if( reelID != NumReels-1 || iNumCashSymbolsLanded + cashNum >= 5 || m_bDoingFreeSpins )
						{
							if( !m_bDoingSkillStop )
							{
								pSprite_Sounds.QueuePlaySound( fPlaceHolderTime + fBounceDuration, m_bDoingFreeSpins ? pAssetMap_MonopolyBigMoneyReel.pSample_FSBillHit :
			                                                     cashNum > 1 ? pAssetMap_MonopolyBigMoneyReel.pSamples_BaseMultiBillTrigger[reelID] :
			                                                     pAssetMap_MonopolyBigMoneyReel.pSamples_BaseSingleBillTrigger[reelID] );
								pSprite_Hit.QueueStartAnimation( fPlaceHolderTime + fBounceDuration + 150f );
								// The landing buffer is restarted for each hit, so it ends after
								// the latest hit animation plus bounce plus 150 ms.
								// AddPrePayBonusRoundsToQueue and UpdateBonus wait on it.
								pSprite_ReelLandingBufferTimer.ClearActionsQueue();
								pSprite_ReelLandingBufferTimer.QueueDummyAction( HydraTime.Time, pSprite_Hit.GetAEComp().GetAnimationDuration() + fBounceDuration + 150f );
							}
						}

						pList_CashHit[symbolType].Add( pSprite_Hit );
						pList_CashShrink[symbolType].Add( pSprite );

						if( !m_bDoingFreeSpins )
						{
							pList_StraightCash[symbolType].Add( pAssetMap_MonopolyBigMoneyReel.pSprites_StraightCash[symbolType][reelID][symbolIndex - 1] );
						}
					}
					
					// A cash symbol in row 5 is moved to its hidden frame, and row 0 is hidden
					// outright. HandleSpinStarted restores both at the next spin.
					if( symbolIndex == 5 && symbolType != 5 )
					{
						SetCashSymbolVisibility( symbolToCheck, false );
						symbolToCheck.SetSymbolAsDirty();
					}
					
					if( symbolIndex == 0 )
					{
						symbolToCheck.SetVisibility( false );
						symbolToCheck.SetSymbolAsDirty();
					}
				}
			}
			
			// The total is updated even with insta spins, because the bonus queue decisions read
			// it.
			iNumCashSymbolsLanded += cashNum;
			if( !bInstaSpinsEnabled )
			{
				// Base-game cash anticipation needs more than three landed, a reel before the
				// last, and no skill stop, free spins or make-it-rain flag. Example: two bills on
				// reel 0 and two on reel 1 give 4 after reel 1, so the effect plays over reel 2.
				if( iNumCashSymbolsLanded > 3 && reelID < ( NumReels - 1 ) && !m_bDoingSkillStop && !m_bDoingFreeSpins && !bFullReelAllDenoms && !bFullReelSameDenom && !bShouldAddMoreAllBills && !bShouldAddMoreSameBill )
				{
					DoAnticipation( reelSetID, reelID );
				}
				else if ( reelID > ( NumReels-2 ) )
				{
					pAssetMap_MonopolyBigMoneyReel.pSprite_Anticipation.QueueStopAnimation( HydraTime.Time + 100f );
				}
			}
		}
		
		public long GetBetPerLine()
		{
			return m_iBetPerLine;
		}

		/// <summary>
		/// Zeroes both count arrays before PopulateCashLandedArray counts again.
		/// </summary>
		public void ResetMultipliers( )
		{
			int i = 0;

			for( i = 0; i < 5; i++ )
			{
				iMultipliers[i] = 0;
				iMultiplierInts[i] = 0;
			}
		}

		/// <summary>
		/// Reads the final grid of the given cash set. It records base-game types and counts,
		/// collects every cash symbol and the distinct types, and adds the cash scatter line in
		/// free spins or the full-screen line when all 20 positions are cash.
		/// </summary>
		void PopulateCashLandedArray( int reelSetID )
		{
			int i, j, symbolType;
			int numLanded = 0;

			ResetMultipliers();

			pList_FS_CashSymbolsLanded.Clear();
			for( i = 0; i < NumReels; i++ )
			{
				for( j = 1; j <= FOUR_TALL; j++ )
				{
					HydraSymbol symbol = pListReelSets[reelSetID].GetHydraSymbolImage( i, j );
					symbolType = symbol.GetIndex();

					if( !m_bDoingFreeSpins )
					{
						iLandedCashSymbolPositions[i][j-1] = symbolType;
					}

					if( symbolType != 5 )
					{
						pList_FS_CashSymbolsLanded.Add( symbol );
						pSet_CashLanded.Add( symbolType );
						numLanded++;

						if( !m_bDoingFreeSpins )
						{
							iMultipliers[symbolType]++;
							iMultiplierInts[symbolType]++;
						}
					}
				}
				// numLanded is cumulative, so the delay lands on the first reel after which more
				// than three bills have shown, and on every reel after that except the last.
				// Example: 2 on reel 0 and 2 on reel 1 set iAnticipationDelays[1] to 1500, which
				// delays the stop of reel 2.
				if( i < NumReels-1 && numLanded > 3 && !m_bDoingFreeSpins && !bFullReelAllDenoms && !bFullReelSameDenom && !bShouldAddMoreAllBills && !bShouldAddMoreSameBill )
				{
					iAnticipationDelays[i] = 1500;
				}
			}

			// In free spins every landed cash symbol forms one scatter line on set 2, paid through
			// InitWinningLine's cash branch.
			if( m_bDoingFreeSpins && numLanded > 0 )
			{
				pListReelSets[2].AddWinningLine( InitWinningLine( pList_FS_CashSymbolsLanded, true, false ) );
			}

			// 20 is five reels times four rows, so this fires only when every window position
			// holds cash. The full-screen line goes on set 0, except when all denominations were
			// rained.
			if( numLanded == 20 && !bFullReelAllDenoms )
			{
				pListReelSets[0].AddWinningLine( InitWinningLine( pList_FS_CashSymbolsLanded, false, true ) );
			}
		}

		/// <summary>
		/// Builds a scatter line from the given symbols in one of three modes: cash pay,
		/// full-screen multiplier, or Go bonus trigger. The two flags choose the mode, and
		/// bCashSymbol wins if both are set.
		/// </summary>
		public WinningLineInfo InitWinningLine( List<HydraSymbol> WinningSymbolList, bool bCashSymbol, bool bFullScreen )
		{
			int j;
			WinningLineInfo winningLine = new WinningLineInfo();
			PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
			SlotSymbolPosition symbolPosition;
			int numInLine = WinningSymbolList.Count;
			long iPayoutAmount;
			long iMultiplier = 0;
			string pCreditString;

			// copy information to the winning lines
			for( j = 0; j < numInLine; j++)
			{
				symbolPosition = WinningSymbolList[j].SymbolPosition;
				winningSymbols.Add( WinningSymbolList[j] );
				winningLine.AddSlotSymbolPositionForWinningSymbol( symbolPosition );
			}

			if( bCashSymbol )
			{
				iPayoutAmount = ( ( long )m_iBetPerLine * lBillVaules[WinningSymbolList[0].GetIndex()] ) * numInLine;
				pCreditString = "Scatter Pay: " + HydraUtil.GetMoneyStringFromPennies( iPayoutAmount, true, m_iBetPerLine >= 100, true );
			}
			else if( bFullScreen )
			{
				if( iFullReelCashDenom == 0 )
				{
					iMultiplier = 5;
				}
				else if( iFullReelCashDenom == 1 )
				{
					iMultiplier = 10;
				}
				else if( iFullReelCashDenom == 2 )
				{
					iMultiplier = 15;
				}
				else if( iFullReelCashDenom == 3 )
				{
					iMultiplier = 20;
				}
				else if( iFullReelCashDenom == 4 )
				{
					iMultiplier = 50;
				}

				iPayoutAmount = ( ( long )iMultiplier * m_iBetPerLine * 2 * m_iNumberOfPaylines );
				pCreditString = "Scatter Pay: " + HydraUtil.GetMoneyStringFromPennies( iPayoutAmount, true, m_iBetPerLine >= 100, true );
			}
			else
			{
				if( numInLine == 3 )
				{
					iPayoutAmount = 0;
					pCreditString = "Bonus Trigger";
				}
				else
				{
					iPayoutAmount = ( ( long )m_iBetPerLine * 2 * m_iNumberOfPaylines * numInLine ) > 4 ? 50 : 5;
					pCreditString = "Bonus Trigger " + HydraUtil.GetMoneyStringFromPennies( iPayoutAmount, true, m_iBetPerLine >= 100, true );
				}
			}

			winningLine.SetSymbolsInPayline( winningSymbols );
			winningLine.creditsWon = iPayoutAmount;
			winningLine.text = pCreditString;
			winningLine.winningSymbolCount = numInLine;
			winningLine.winningLineType = WinningLineTypes.SCATTER;

			return winningLine;
		}
		
		/// <summary>
		/// Counts the non-index-5 symbols in rows 1 to 4 of one reel, so the result is 0 to 4.
		/// </summary>
		int CountCashSymbolsOnReel( int reelSetID, int reelID )
		{
			int symbolIndex;
			int numCashSymbols = 0;

			for( symbolIndex = 1; symbolIndex < FOUR_TALL+1; symbolIndex++ )
			{
				HydraSymbol symbolToCheck = pListReelSets[reelSetID].GetHydraSymbolImage( reelID, symbolIndex );
				int symbolType = symbolToCheck.GetIndex();
				
				if( symbolType != 5 )
				{
					numCashSymbols++;
				}
			}

			return numCashSymbols;
		}

		void ClearPayboxes()
		{
			// Only the paybox set of the current mode is cleared, matching the set
			// HandleShowWinningLine lit.
			for( int i = 0; i < 20; i++ )
			{
				if( !m_bDoingFreeSpins )
				{
					pAssetMap_MonopolyBigMoneyReel.pSprites_BG_Payboxes[i].SetFadeLevel(0f);
					pAssetMap_MonopolyBigMoneyReel.pSprites_BG_Payboxes[i].StopAnimation();
				}
				else
				{
					pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Payboxes[i].SetFadeLevel(0f);
					pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Payboxes[i].StopAnimation();
				}
			}
		}
		
		/// <summary>
		/// Runs as bonus 5. It dims the screen, plays the intro music and slides each landed bill
		/// to its place in the wheel intro layout, lighting a multiplier label per type. Then it
		/// scales the bills up and fades them out. It is queued only after five or more cash
		/// symbols, so cashCount is at least 1 for the [cashCount - 1] layout lookups.
		/// </summary>
		public void DoBGWheelIntro()
		{
			int i, j, cashCount;
			List<int> sortedIndices;

			float fPlaceHolderTime = HydraTime.Time;
			float fMultiIntro = 300;
			float fTotalIntro = 300;
			float fPlaceHolderTime2 = 0;
			float fMultiMove = 1200;

			int multiplierCount = 2;

			if( !bInstaSpinsEnabled )
			{
				sortedIndices = pSet_CashLanded.ToList();
				sortedIndices.Sort();
				cashCount = sortedIndices.Count;
				
				pSprite_ScreenDimmer.QueueFade( fPlaceHolderTime, 0f, 0.75f, 500f );
				pAmbienceController_Base.StopAmbientMusic();

				// When one denomination filled the screen, its voice sample plays first, and
				// fPlaceHolderTime2 pushes the bonus-trigger voice back by that sample's length.
				if( bFullReelSameDenom )
				{
					pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSamples_FullScreenBill[ iFullReelCashDenom ] );
					fPlaceHolderTime2 = pAssetMap_MonopolyBigMoneyReel.pSamples_FullScreenBill[ iFullReelCashDenom ].GetSampleLength();
				}

				pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSample_MBM_BigReelIntroMusic_Intro );
				pAssetMap_MonopolyBigMoneyReel.pSprite_Sounds.QueuePlaySound( fPlaceHolderTime + pAssetMap_MonopolyBigMoneyReel.pSample_MBM_BigReelIntroMusic_Intro.GetSampleLength(), pAssetMap_MonopolyBigMoneyReel.pSample_MBM_BigReelIntroMusic_Loop, true );

				fPlaceHolderTime += 500;
				pSprite_Sounds.QueuePlaySound( fPlaceHolderTime + fPlaceHolderTime2, pAssetMap_MonopolyBigMoneyReel.pSample_en_US_BonusTrigger );
				fPlaceHolderTime += 1000;

				if( bFullReelSameDenom )
				{
					// Same-denomination case: all 20 bills move to layout slot 0, one row at a
					// time. Each row starts 300 + 300 = 600 ms after the previous one, and the
					// label counter rises by one per bill from 2x.
					for( i = 0; i < 4; i++ )
					{
						for( j = 0; j < NumReels; j++ )
						{
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money_Hit[j][i].QueueFade( fPlaceHolderTime, 1f, 0f, 150f );
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money_Hit[j][i].QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSamples_BillSlide[i][ UnityEngine.Random.Range(0,2) ] );
							pAssetMap_MonopolyBigMoneyReel.pSprites_StraightCash[iFullReelCashDenom][j][i].QueueFade( fPlaceHolderTime, 0f, 1f, 150f );
							pAssetMap_MonopolyBigMoneyReel.pSprites_StraightCash[iFullReelCashDenom][j][i].QueueMove( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroCash[cashCount-1][0], fTotalIntro );
							pAssetMap_MonopolyBigMoneyReel.pSprites_StraightCash[iFullReelCashDenom][j][i].QueueScale( fPlaceHolderTime, 0.8455f, 1f, fTotalIntro );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[0].QueueChangeText( fPlaceHolderTime + fTotalIntro, (multiplierCount++).ToString() + "x" );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[0].QueueFade( fPlaceHolderTime + fTotalIntro, 0f, 1f, 150f );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MoneyGlow[0].QueueFade( fPlaceHolderTime + fTotalIntro, 0f, 0.6f, 150f );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MoneyGlow[0].SetMidPosition( pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroText[cashCount - 1][0].Center() );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[0].SetMidPosition(  pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroText[cashCount - 1][0].Center() );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[0].SetDrawWithinWidth( pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroText[cashCount - 1][0].w );
						}

						fPlaceHolderTime += fTotalIntro + fMultiIntro;
					}
				}
				else
				{
					// Each sorted type moves to its own slot i, and the label counter restarts at
					// 2x per type. Outside the all-denominations case the bills of a type go one
					// after another: 550 ms after the first, 400 after each later one, plus 400
					// after the type.
					for( i = 0; i < cashCount; i++ )
					{				
						multiplierCount = 2;
						fTotalIntro = 350;
						fMultiIntro = 200;

						for( j = 0; j < pList_CashHit[ sortedIndices[i] ].Count; j++ )
						{
							pList_CashHit[ sortedIndices[i] ][j].QueueFade( fPlaceHolderTime, 1f, 0f, 150f );
							pList_StraightCash[ sortedIndices[i] ][j].QueueFade( fPlaceHolderTime, 0f, 1f, 150f );
							pList_StraightCash[ sortedIndices[i] ][j].QueueMove( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroCash[cashCount-1][i], fTotalIntro );
							pList_StraightCash[ sortedIndices[i] ][j].QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSamples_BillSlide[UnityEngine.Random.Range(0,4)][UnityEngine.Random.Range(0,2)] );
							pList_StraightCash[ sortedIndices[i] ][j].QueueScale( fPlaceHolderTime, 0.8455f, 1f, fTotalIntro );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[i].QueueChangeText( fPlaceHolderTime + fTotalIntro, (multiplierCount++).ToString() + "x" );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[i].QueueFade( fPlaceHolderTime + fTotalIntro, 0f, 1f, 150f );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MoneyGlow[i].QueueFade( fPlaceHolderTime + fTotalIntro, 0f, 0.6f, 150f );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MoneyGlow[i].SetMidPosition( pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroText[cashCount - 1][i].Center() );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[i].SetMidPosition(  pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroText[cashCount - 1][i].Center() );
							pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[i].SetDrawWithinWidth( pAssetMap_MonopolyBigMoneyReel.pPoints_WheelIntroText[cashCount - 1][i].w );

							// With all denominations rained, every bill of a type moves at the
							// same moment instead of one after another.
							if( !bFullReelAllDenoms )
							{
								fPlaceHolderTime += fTotalIntro + fMultiIntro;
								fTotalIntro = 200;
								fMultiIntro = 200;
							}
						}

						fPlaceHolderTime += fTotalIntro + fMultiIntro;
					}
				}

				// Worked case: one type with two bills starts at +1500, the second bill at +2050,
				// the type ends at +2850, and this adds 1500, so the fade-out begins 4350 ms after
				// the call.
				fPlaceHolderTime += 1500;

				for( i = 0; i < cashCount; i++ )
				{
					pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[i].QueueFade( fPlaceHolderTime, 1f, 0f, 0f );
					pAssetMap_MonopolyBigMoneyReel.pSprites_MoneyGlow[i].QueueFade( fPlaceHolderTime, 0.6f, 0f, 0f );

					for( j = 0; j < pList_CashHit[ sortedIndices[i] ].Count; j++ )
					{
						// The bills grow from 1x to 6x over 1700 ms and begin fading about 923 ms
						// (1200 / 1.3) after the step starts.
						pList_StraightCash[ sortedIndices[i] ][j].QueueFade( fPlaceHolderTime + ( fMultiMove / 1.3f ), 1f, 0f, fMultiMove );
						pList_StraightCash[ sortedIndices[i] ][j].QueueScale( fPlaceHolderTime, 1f, 6f, fMultiMove + 500 );
					}
				}

				pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSample_BillMultGoUp );
				
				// The landing buffer finishes 600 ms after the fade-out starts, which ends bonus 5
				// in UpdateBonus. The wheel intro timer runs the full 1200 ms.
				pSprite_ReelLandingBufferTimer.ClearActionsQueue();
				pSprite_ReelLandingBufferTimer.QueueDummyAction( fPlaceHolderTime, fMultiMove / 2 );
				pSprite_WheelIntroTimer.ClearActionsQueue();
				pSprite_WheelIntroTimer.QueueDummyAction( fPlaceHolderTime, fMultiMove );
			}
		}
		
		/// <summary>
		/// Runs from the landed-cash timer after the free-spin outro. It clears the shrink list and
		/// rebuilds it from iLandedCashSymbolPositions, putting each base-game bill sprite at its
		/// set-1 symbol, on its end frame and fully opaque.
		/// </summary>
		public void RepopulateCashReel()
		{
			ResetCashLanded();
			
			int symbolType = -1;
			
			if( !bInstaSpinsEnabled )
			{
				for( int i = 0; i < NumReels; i++ )
				{
					for( int j = 0; j < FOUR_TALL; j++ )
					{
						symbolType = iLandedCashSymbolPositions[i][j];
						HydraSymbol symbolToCheck = pListReelSets[1].GetHydraSymbolImage( i, j + 1 );
						
						if( symbolType != 5 )
						{
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j].StopAnimation();
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j].GetAEComp().ReplaceLayerWithPhantomSprite( 1, pAssetMap_MonopolyBigMoneyReel.pSprites_CashSprites1[symbolType][i][j], false );
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j].GetAEComp().ReplaceLayerWithPhantomSprite( 0, pAssetMap_MonopolyBigMoneyReel.pSprites_CashSprites2[symbolType][i][j], false );
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j].SetMidPosition( symbolToCheck.GetMidPosition() );
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j].GetAEComp().SetCurrentFrame(  pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j].GetAEComp().GetEndFrame() );
							pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j].SetFadeLevel(1f);
							pList_CashShrink[ symbolType ].Add( pAssetMap_MonopolyBigMoneyReel.pSprites_Sym_Money[i][j] );
						}
					}
				}
			}
		}

		/// <summary>
		/// Used by bonus 3. It hides and stops every hit sprite, clearing its queue, and starts
		/// every shrink sprite at full opacity.
		/// </summary>
		public void DoWinlessCashLanded()
		{
			foreach( List<PhantomSprite> pList in pList_CashHit )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.SetFadeLevel( 0 );
					pSprite.StopAnimation();
					pSprite.ClearActionsQueue();
				}
			}

			foreach( List<PhantomSprite> pList in pList_CashShrink )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.SetFadeLevel( 1 );
					pSprite.QueueStartAnimation( HydraTime.Time );
				}
			}
		}

		/// <summary>
		/// Asks the math model for the base wheel prize and passes it to the wheel. Result 6 flags
		/// free spins and 5 flags the utility wheel; other results set no flag here.
		/// </summary>
		public void InitBonusWheelPrize()
		{
			int wheelResult = ( mathModel as MonopolyBigMoneyReelMathModel ).GetBGBigReelPrize();
			pWheel_BG.SetBonusAwarded( wheelResult );
			
			switch( wheelResult )
			{
				case 6:
					bShouldFreeSpin = true;
					break;
				case 5:
					bShouldDoUtilityWheel = true;
					break;
				case 7:
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Plays the intro animation from fTime and fades it out when it ends. The bonus dimmer
		/// timer ends 500 ms before that, and it gates the end of rounds 6 and 9 in UpdateBonus.
		/// </summary>
		public void PlayFreeSpinsTransition( float fTime )
		{
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.ClearActionsQueue();
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.QueueFade( fTime, 0f, 1f, 1f );
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.QueueStartAnimation( fTime );
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.QueueFade( fTime + pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.GetAEComp().GetAnimationDuration(), 1f, 0f, 0f );
			pSprite_BonusDimmer.QueueDummyAction( fTime, pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.GetAEComp().GetAnimationDuration() - 500f );
		}

		public void DoFreeSpinsIntro()
		{
			pAmbienceController_Base.StopAmbientMusic();

			float fPlaceHolderTime = HydraTime.Time;
			float fWinTextTime = 0;

			PlayFreeSpinsTransition( fPlaceHolderTime );
			pSlotCelebrationManager.StartFreeSpinMusic();
			
			// fWinTextTime is 0, so the intro voice starts with the intro music. The voice is
			// picked from indices 0 or 1, and the loop is queued to start when the intro sample
			// ends.
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSample_FS_LittleBrownJug_Intro, false );
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime + fWinTextTime, pAssetMap_MonopolyBigMoneyReel.pSamples_FreeSpins_Intro[UnityEngine.Random.Range(0,2)] );
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime + pAssetMap_MonopolyBigMoneyReel.pSample_FS_LittleBrownJug_Intro.GetSampleLength(), pAssetMap_MonopolyBigMoneyReel.pSample_FS_LittleBrownJug_Loop, true );
		}
		
		/// <summary>
		/// Runs as bonus 9. It ends the free-spin music, enforces a minimum free-spin award,
		/// chooses a congratulation voice by win tier, and starts the landed-cash timer that brings
		/// back the base-game bills. It also replays the transition.
		/// </summary>
		public void DoFreeSpinsOutro()
		{
			float fPlaceHolderTime = HydraTime.Time;
			int[] creditRequirements = ( pSlotCelebrationManager as MonopolyBigMoneyReelCelebrations ).GetIWinAmount();
			long fFreeSpinWin = GetTotalWinAmount()/GetBetPerLine();
			PhantomSample congratsSample = new PhantomSample();

			pSprite_Sounds.QueueStopSound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSample_FS_LittleBrownJug_Loop );
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSample_FS_LittleBrownJugEnding );

			// The free-spin award is raised to at least ten times the total bet. Example: total
			// bet 40 gives at least 400.
			if( m_i64FreeSpinWinAmount < 10 * GetTotalBetAmount( true ) )
			{
				m_i64FreeSpinWinAmount = 10 * GetTotalBetAmount( true );
			}
			
            if( fFreeSpinWin <= creditRequirements[2] )
			{
				congratsSample = pAssetMap_MonopolyBigMoneyReel.pSamples_GoodBonus[rwor_FreeSpinsVO[0].GetNextIndex()];
			}
			else if( fFreeSpinWin <= creditRequirements[5] )
			{
				congratsSample = pAssetMap_MonopolyBigMoneyReel.pSamples_GreatBonus[rwor_FreeSpinsVO[1].GetNextIndex()];
			}
			else if( fFreeSpinWin <= creditRequirements[creditRequirements.Length - 1] )
			{
				congratsSample = pAssetMap_MonopolyBigMoneyReel.pSamples_WheelWinComment[rwor_FreeSpinsVO[2].GetNextIndex()];
			}

			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, congratsSample );
			fPlaceHolderTime += 300;
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime + congratsSample.GetSampleLength(), pAssetMap_MonopolyBigMoneyReel.pSample_FreeSpins_Outro );
			// bFirstFreeSpin is set back to true for the next free-spin entry.
			bFirstFreeSpin = true;
			pSlotCelebrationManager.StopFreeSpinMusic( 0f );

			HydraTime.StartTimer( 1000, false, iTimerID_LandedCash );

			PlayFreeSpinsTransition( fPlaceHolderTime );
		}
		
		public void AddBGWheelBonusRound( PhantomArrayList<BonusInformation> theQueue )
		{
			// The intro (5) is queued before the wheel (0), so the bill animation plays first.
			AddBonusToQueue( pBonusInfo_BG_Wheel_Intro, theQueue );
			AddBonusToQueue( pBonusInfo_BG_Wheel, theQueue );
		}
	
		public void AddWinlessCashLandedBonusRound( PhantomArrayList<BonusInformation> theQueue )
		{
			AddBonusToQueue( pBonusInfo_BG_WinlessCashLanded, theQueue );
		}
		
		public void AddReelLandingBufferBonusRound( PhantomArrayList<BonusInformation> theQueue )
		{
			AddBonusToQueue( pBonusInfo_LandingBuffer, theQueue );
		}

		public void AddFreeSpinsBonusRound( PhantomArrayList<BonusInformation> theQueue )
		{
			// The intro and free-spin rounds are queued, the free-spin trigger line is added to
			// base set 0, and the pickem is appended to the free-spin round's own task queue.
			AddBonusToQueue( pBonusInfo_FS_Intro, theQueue );
			AddBonusToQueue( pBonusInfo_FS, theQueue );
			GetReelSet( 0 ).AddWinningLine( pBonusInfo_FS.line );
			pBonusInfo_FS.m_TaskQueue.Add( pBonusInfo_FS_Pickem );
		}
		
		public void AddFreeSpinsOutroBonusRound( PhantomArrayList<BonusInformation> theQueue )
		{
			AddBonusToQueue( pBonusInfo_FS_Outro, theQueue );
		}
		
		public void AddUtilitiesBonusRound( PhantomArrayList<BonusInformation> theQueue )
		{ // Killing this feature, no more should ever be displayed
			AddBonusToQueue( pBonusInfo_LandingBuffer, theQueue );
		}
		
		/// <summary>
		/// Queues rounds in this order: landing buffer if a timer is still running, winless cash or
		/// base wheel, free spins, free-spin wheel, utility wheel. The order fixes the order in
		/// which they play.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			base.AddPrePayBonusRoundsToQueue( theQueue );
			
			if( !pSprite_ReelLandingBufferTimer.ActionsComplete() || !pSprite_GoSymbolBuffer.ActionsComplete() )
			{
				AddReelLandingBufferBonusRound( theQueue );
			}
			
			// && binds tighter than ||. Winless cash is queued for 1 to 4 bills in the base game,
			// or on every free spin. Five or more base-game bills queue the wheel instead.
			if( iNumCashSymbolsLanded > 0 && iNumCashSymbolsLanded < 5 || m_bDoingFreeSpins )
			{
                AddWinlessCashLandedBonusRound( theQueue );
			}
			else if( iNumCashSymbolsLanded > 4 && !m_bDoingFreeSpins )
			{
				AddBGWheelBonusRound( theQueue );
				// InitBonusWheelPrize runs before the bShouldFreeSpin check below, so a wheel
				// result of 6 queues free spins in this same pass.
				InitBonusWheelPrize();
			}
			
			if( bShouldFreeSpin )
			{
				bWaitOnCash = true;

				AddFreeSpinsBonusRound( theQueue );
				bShouldFreeSpin = false;
			}

			// Three or more Go symbols fix the wheel's spins now, store them for
			// IncrementFreeSpins and the pickem, and queue the free-spin wheel with that count.
			if( iNumGoSymbolsLanded > 2 )
			{
				ResetAnticipation();
				freeSpinsWheel.SetupSpinMath();
				iAddedFreeSpins = freeSpinsWheel.GetNumberOfSpinsAwarded();
				pBonusInfo_FG_Wheel.iFreeSpinCount = iAddedFreeSpins;

				iBonusFreeSpins += iAddedFreeSpins;

				AddBonusToQueue( pBonusInfo_FG_Wheel, theQueue );
			}
			
			if( bShouldDoUtilityWheel )
			{
				bWaitOnCash = true;

				bShouldDoUtilityWheel = false;
				utilityWheel.SetupSpinMath();
				AddBonusToQueue( pBonusInfo_Utility_Wheel, theQueue );
			}
		}

		public void IncrementFreeSpins()
		{
			m_iNumberOfFreeSpins += iAddedFreeSpins;
		}

		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			// The free-spin intro sprite is stopped and its queue cleared before post-pay rounds
			// are added.
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.StopAnimation();
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.ClearActionsQueue();

			base.AddPostPayBonusRoundsToQueue( theQueue );
			
			// The outro is queued only in free spins with no Go retrigger, no banked bonus spins
			// and no spins left. Otherwise, in free spins, the pickem is appended while spins
			// remain or three Go symbols landed.
			if( m_bDoingFreeSpins && iNumGoSymbolsLanded < 3 && iBonusFreeSpins == 0 && m_iNumberOfFreeSpins == 0 )
			{
				AddFreeSpinsOutroBonusRound( theQueue );
			}
			else if( m_bDoingFreeSpins )
			{
				if( m_iNumberOfFreeSpins > 0 || iNumGoSymbolsLanded > 2) // Fire off pickem when retriggering, adding more spins, or landing a third go.
				{
					pBonusInfo_FS.m_TaskQueue.Add( pBonusInfo_FS_Pickem );
				}
			}
		}
		

		public override void UpdateFreeSpinsTriggeredState()
		{
			base.UpdateFreeSpinsTriggeredState();
			ClearPayboxes();
		}
		
		public override void InitBonus()
		{
			// Starts the round given by GetCurrentBonusID, using the IDs set in SetupBonusRounds.
			// The base wheel also clears the anticipation delays.
			base.InitBonus();
			
			switch( GetCurrentBonusID() )
			{
				case 0:
					pWheel_BG.Init();
					ResetReelLandingTime();
					
					break;
				case 5:
					DoBGWheelIntro();
					
					break;
				case 1:
					freeSpinsWheel.Start();
					
					break;
				case 2:
					utilityWheel.Start();
					
					break;
				case 3:
					DoWinlessCashLanded();
					
					break;
				case 6:
					DoFreeSpinsIntro();
					
					break;
				case 9:
					DoFreeSpinsOutro();
					
					break;
				case 8:
					// The pickem is told how many banked spins remain. With none banked it loads a
					// new prize list; otherwise it uses up one banked spin before starting.
					pPickem_FS.SetNumBonusSpins( iBonusFreeSpins );
					
					if( iBonusFreeSpins == 0 )
					{
						pPickem_FS.SetPrizeList( ( mathModel as MonopolyBigMoneyReelMathModel ).GetFSPickemPrizeList() );
					}
					else if( iBonusFreeSpins > 0 )
					{
						iBonusFreeSpins--;
					}
					
					pPickem_FS.InitPickemRound();
					
					break;
				default:
					break;
			}
		}
		
		public override void UpdateBonus()
		{
			// The base wheel and the bonus dimmer are updated in every round, whatever the ID.
			// Rounds 3, 4, 5, 1, 2, 6 and 9 call CheckPayoutStatus when their condition is met; 0,
			// 7 and 8 do not call it here.
			base.UpdateBonus();
			
			pWheel_BG.Update();
			pSprite_BonusDimmer.Update();
			
			switch( GetCurrentBonusID() )
			{
				case 0:
					if( !pWheel_BG.pSprite_WheelSpin.GetAEComp().IsAnimating() )
					{
						UpdateGameLayers();
					}
					
					break;
				case 3:
					UpdateGameLayers();
					CheckPayoutStatus();
					
					break;
				case 4:
					UpdateGameLayers();
					// The landing buffer round ends only when both the reel-landing and Go timers
					// have run out, so reel and Go animations finish before payout.
					if( pSprite_ReelLandingBufferTimer.ActionsComplete() && pSprite_GoSymbolBuffer.ActionsComplete() )
					{
						CheckPayoutStatus();
					}
					
					break;
				case 5:
					UpdateGameLayers();
					if( pSprite_ReelLandingBufferTimer.ActionsComplete() )
					{
						CheckPayoutStatus();
					}
					
					break;
				case 1:
					freeSpinsWheel.Update();
					
					if( freeSpinsWheel.ShouldRenderGameLayers() )
					{
						UpdateGameLayers();
					}
					
					if( freeSpinsWheel.IsDone() )
					{
						CheckPayoutStatus();
					}
					
					break;
				case 2:
					utilityWheel.Update();

					if( utilityWheel.ShouldRenderGameLayers() )
					{
						UpdateGameLayers();
					}

					if( utilityWheel.IsDone() )
					{
						CheckPayoutStatus();
					}

					break;
				case 6:
					UpdateGameLayers();
					if( pSprite_BonusDimmer.ActionsComplete() )
					{
						CheckPayoutStatus();
					}
					
					break;
				case 7:
					UpdateGameLayers();
					
					break;
				case 9:
					UpdateGameLayers();
					if( pSprite_BonusDimmer.ActionsComplete() )
					{
						CheckPayoutStatus();
					}
					
					break;
				case 8:
					UpdateGameLayers();
					
					break;
				default:
					break;
			}
		}
		
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			pWheel_BG.Draw();
			
			// The base wheel is drawn every frame. The game layers are drawn behind each round as
			// the switch decides, and round 7 draws none here.
			switch( GetCurrentBonusID() )
			{
				case 0:
					if( pWheel_BG.bShouldRenderGameLayers )
					{
						RenderGameLayers();
					}
					
					break;
				case 3:
					RenderGameLayers();
					
					break;
				case 4:
					RenderGameLayers();
					
					break;
				case 5:
					RenderGameLayers();
					
					break;
				case 6:
					if( pWheel_BG.bShouldRenderGameLayers )
					{
						RenderGameLayers();
					}
					else
					{
						RenderFreeSpinsSprites();
					}

					break;
				case 7:
					break;
				case 8:
					RenderGameLayers();
					
					break;
				case 1:
					if( freeSpinsWheel.ShouldRenderGameLayers() )
					{
						RenderGameLayers();
					}
					
					freeSpinsWheel.Draw();
					
					break;
				case 2:
					if( utilityWheel.ShouldRenderGameLayers() )
					{
						RenderGameLayers();
					}

					utilityWheel.Draw();

					break;
				case 9:
					RenderGameLayers();

					break;
				default:
					break;
			}
		}
		
		public override void UpdatePaylineLayer()
		{
			// Only the paybox set for the current mode is advanced, matching ClearPayboxes and
			// HandleShowWinningLine.
			base.UpdatePaylineLayer();
			
			for( int i = 0; i < 20; i++ )
			{
				if( m_bDoingFreeSpins )
				{
					pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Payboxes[i].Update();
				}
				else
				{
					pAssetMap_MonopolyBigMoneyReel.pSprites_BG_Payboxes[i].Update();
				}
			}
		}
		
		public override void RenderPaylineLayer()
		{
			base.RenderPaylineLayer();
			
			for( int i = 0; i < 20; i++ )
			{
				if( m_bDoingFreeSpins )
				{
					pAssetMap_MonopolyBigMoneyReel.pSprites_FG_Payboxes[i].Draw();
				}
				else
				{
					pAssetMap_MonopolyBigMoneyReel.pSprites_BG_Payboxes[i].Draw();
				}
			}
		}
		
		public override void RenderGameOverlay()
		{
			// The draw order sets the layering: shrink and hit bills, the screen dimmer, then the
			// straight bills above it, labels, anticipation, reel dimmer, make-it-rain, the wheel
			// transition, Go sprites, pickem, and last the free-spin intro on top.
			base.RenderGameOverlay();

			foreach( List<PhantomSprite> pList in pList_CashShrink )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.Draw();
				}
			}

			foreach( List<PhantomSprite> pList in pList_CashHit )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.Draw();
				}
			}

			pSprite_ScreenDimmer.Draw();
			
			foreach( List<PhantomSprite> pList in pList_StraightCash )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.Draw();
				}
			}

			for( int i = 0; i < pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText.Length; i++ )
			{	
				pAssetMap_MonopolyBigMoneyReel.pSprites_MoneyGlow[i].Draw();
				pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[i].Draw();
			}

			pAssetMap_MonopolyBigMoneyReel.pSprite_Anticipation.Draw();
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Anticipation.Draw();
			pSprite_ReelDimmer.Draw();

			// A value of -1 for iFullReelCashDenom selects slot 5 of the make-it-rain arrays, so
			// an index is always valid when no single denomination is set.
			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainDenoms[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].Draw();
			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainShower[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].Draw();
			pAssetMap_MonopolyBigMoneyReel.pSprite_MakeItRain_MrM.Draw();

			pAssetMap_MonopolyBigMoneyReel.pSprite_BG_Wheel_Transition.Draw();

			for( int i = 0; i < FOUR_TALL+1; i++ )
			{
				pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[i].Draw();
			}

			pPickem_FS.Draw();

			RenderFreeSpinsSprites();
		}

		public void RenderFreeSpinsSprites()
		{
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.Draw();
		}

		public void UpdateFreespinsSprites()
		{
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Intro.Update();
		}
		
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			pSprite_ScreenDimmer.Update();
			// The three timer sprites advance here. UpdateBonus and AddPrePayBonusRoundsToQueue
			// read their ActionsComplete.
			pSprite_ReelLandingBufferTimer.Update();
			pSprite_GoSymbolBuffer.Update();
			pSprite_WheelIntroTimer.Update();

			foreach( List<PhantomSprite> pList in pList_CashShrink )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.Update();
				}
			}

			foreach( List<PhantomSprite> pList in pList_CashHit )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.Update();
				}
			}

			foreach( List<PhantomSprite> pList in pList_StraightCash )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.Update();
				}
			}

			for( int i = 0; i < pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText.Length; i++ )
			{
				pAssetMap_MonopolyBigMoneyReel.pSprites_MoneyGlow[i].Update();
				pAssetMap_MonopolyBigMoneyReel.pSprites_MultiCashText[i].Update();
			}

			pSprite_ReelDimmer.Update();
			pAssetMap_MonopolyBigMoneyReel.pSprite_Anticipation.Update();
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Anticipation.Update();
			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainShower[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].Update();
			pAssetMap_MonopolyBigMoneyReel.pSprite_MakeItRain_MrM.Update();
			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainDenoms[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].Update();

			pAssetMap_MonopolyBigMoneyReel.pSprite_BG_Wheel_Transition.Update();

			for( int i = 0; i < FOUR_TALL+1; i++ )
			{
				pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[i].Update();
			}

			pPickem_FS.Update();

			UpdateFreespinsSprites();
		}
		
		public void ResetReelLandingTime()
		{
			// Zeroes the per-reel stop delays so the next spin's chain uses only fReelTime.
			for( int i = 0; i < NumReels; i++ )
			{
				iAnticipationDelays[i] = 0;
			}
		}
		
		public void ResetGoSymbols()
		{			int i;

			// Hides and stops all five landed Go sprites.
			for( i = 0; i < FOUR_TALL+1; i++ )
			{
				pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[i].SetFadeLevel(0f);
				pAssetMap_MonopolyBigMoneyReel.pSprites_LandedGoSymbols[i].StopAnimation();
			}

		}
		
		public void ResetCashLanded()
		{		 
			int i;

			// Stops and hides every shrink sprite before emptying the lists, so nothing stays on
			// screen once it is no longer drawn.
			foreach( List<PhantomSprite> pList in pList_CashShrink )
			{
				foreach( PhantomSprite pSprite in pList )
				{
					pSprite.StopAnimation();
					pSprite.SetFadeLevel( 0f );
				}
			}

			for( i = 0; i < pList_CashShrink.Count; i++ )
			{
				pList_CashShrink[i].Clear();
			}
		}
		
		protected override void ResetSpinBasedVariables()
		{
			// Clears all per-spin state: counts, delays, sprite lists, distinct types,
			// make-it-rain flags, Go count and the single denomination. The math cheat flags for
			// the utility wheel and Go free spins are cleared on every spin.
			base.ResetSpinBasedVariables();
		
			iNumCashSymbolsLanded = 0;
			fReelTime = 150;
			ResetReelLandingTime();
			ResetCashLanded();

			int i = 0;

			for( i = 0; i < pList_CashHit.Count; i++ )
			{
				pList_CashHit[i].Clear();
			}
			for( i = 0; i < pList_StraightCash.Count; i++ )
			{
				pList_StraightCash[i].Clear();
			}

			pSet_CashLanded.Clear();
			
			bFullReelAllDenoms = false;
			bFullReelSameDenom = false;
			bShouldAddMoreAllBills = false;
			bShouldAddMoreSameBill = false;

			iNumGoSymbolsLanded = 0;
			ResetGoSymbols();

			// The accelerator cheat is put back to -1 only when bCheatedMakeItRain is set.
			if( bCheatedMakeItRain )
			{
				bCheatedMakeItRain = false;
				( mathModel as MonopolyBigMoneyReelMathModel ).CHEAT_iAcceleratorValue = -1;
			}

			( mathModel as MonopolyBigMoneyReelMathModel ).CHEAT_bForceUtilitiesBonus = false;
			( mathModel as MonopolyBigMoneyReelMathModel ).CHEAT_bForceGoFreeSpins    = false;
			iFullReelCashDenom = -1;
		}
		
		public override void HandleSpinStarted( SlotEvent e )
		{
			// Every cash symbol of the current cash set plays back to its visible frame, and row 0
			// is shown again, undoing what HandleCashReelLanding changed on the previous spin.
			SetAllCashSymbols( GetAppropriateCashReelSet(), FadeCashSymbol, true );
			ResetRowZeroVisibility( GetAppropriateCashReelSet() );
			// fFirstNorvaTixDuration is the value SpinActiveReels passes to SpinAllReels.
			// MakeItRain may raise it to 75% of its music length.
			fFirstNorvaTixDuration = 500;		

			base.HandleSpinStarted( e );

			if( !m_bDoingFreeSpins )
			{ // No make it rain in fgs
				CheckMakeItRainFeature();
			}

			// On a make-it-rain spin the ambience stops and base cash set 1 is hidden. The
			// cash-reveal timer in MakeItRain shows it again after 5000 ms.
			if( bFullReelAllDenoms || bFullReelSameDenom || bShouldAddMoreSameBill || bShouldAddMoreAllBills )
			{
				if( !bInstaSpinsEnabled )
				{
					pAmbienceController_Base.StopAmbientMusic();
					pListReelSets[1].SetIsVisible( false );
					MakeItRain();
				}
			}
		}
		
		/// <summary>
		/// Timeline from the call: at 0 the character fades in and the music starts; at 1500 its
		/// animation, effects, voice and shower start. At 4000 the denominations start, at 6000 the
		/// character fades out, at 6500 the screen dimmer fades, and at 10000 the reel dimmer
		/// fades.
		/// </summary>
		void MakeItRain()
		{
			float fPlaceHolderTime = HydraTime.Time;
			ForbidSkillStopping();		 
			
			pAssetMap_MonopolyBigMoneyReel.pSprite_MakeItRain_MrM.StopAnimation();
			pAssetMap_MonopolyBigMoneyReel.pSprite_MakeItRain_MrM.KillParticles();

			fFirstNorvaTixDuration = pAssetMap_MonopolyBigMoneyReel.pSample_MBM_MakeItRainMusic.GetSampleLength() * 0.75f;

			pSprite_ScreenDimmer.SetFadeLevel( 0.5f );
			pSprite_ReelDimmer.SetFadeLevel( 0.5f );

			pAssetMap_MonopolyBigMoneyReel.pSprite_MakeItRain_MrM.QueueFade( fPlaceHolderTime, 0f, 1f, 250f );
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSample_MBM_MakeItRainMusic );
			
			fPlaceHolderTime += 1500;
			pAssetMap_MonopolyBigMoneyReel.pSprite_MakeItRain_MrM.QueueStartAnimation( fPlaceHolderTime );
			
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSample_MakeItRainSFX );
			pSprite_Sounds.QueuePlaySound( fPlaceHolderTime, pAssetMap_MonopolyBigMoneyReel.pSamples_MakeItRain[UnityEngine.Random.Range(0,pAssetMap_MonopolyBigMoneyReel.pSamples_MakeItRain.Length)] );
			
			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainShower[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].SetFadeLevel(1f);
			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainShower[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].QueueStartAnimation( fPlaceHolderTime );

			fPlaceHolderTime += 2500;
			
			HydraTime.StartTimer( 5000, false, iTimerID_CashReveal );

			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainDenoms[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].SetFadeLevel(1f);
			pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainDenoms[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].QueueStartAnimation( fPlaceHolderTime );
			
			fPlaceHolderTime += 2000;

			pAssetMap_MonopolyBigMoneyReel.pSprite_MakeItRain_MrM.QueueFade( fPlaceHolderTime, 1f, 0f, 250f );
			
			fPlaceHolderTime += 500;
			
			pSprite_ScreenDimmer.QueueFade( fPlaceHolderTime, 0.5f, 0f, 250f );
			
			// Skill stopping stays forbidden until 6500 ms plus the denomination particles'
			// estimated duration.
			HydraTime.StartTimer( fPlaceHolderTime - HydraTime.Time + pAssetMap_MonopolyBigMoneyReel.pSprites_MakeItRainDenoms[ iFullReelCashDenom == -1 ? 5 : iFullReelCashDenom ].GetNewPhantomParticleSystem().GetEstimatedDuration(), false, iTimerID_AllowSkillStoping );

			fPlaceHolderTime += 3500;
			pSprite_ReelDimmer.QueueFade( fPlaceHolderTime, 0.5f, 0f, 250f );
		}
		
		void CheckMakeItRainFeature()
		{
			// The math model decides; a bill value of -1 means all denominations. Full-screen
			// bills are checked first, so the add-more branch runs only when full-screen does not
			// apply.
			int cashType = ( mathModel as MonopolyBigMoneyReelMathModel ).BillValueForFullScreenBills();

			if( ( mathModel as MonopolyBigMoneyReelMathModel ).ShouldDoFullScreenBills() )
			{
				if( cashType == -1 )
				{
					bFullReelAllDenoms = true;
				}
				else
				{
					bFullReelSameDenom = true;
					iFullReelCashDenom = cashType;
				}
			}
			else if( ( mathModel as MonopolyBigMoneyReelMathModel ).ShouldAddMoreBills() )
			{
				if( cashType == -1 )
				{
					bShouldAddMoreAllBills = true;
				}
				else
				{
					bShouldAddMoreSameBill = true;
					iFullReelCashDenom = cashType;
				}
			}
		}
		
		void SetCashReelVisible()
		{
			pListReelSets[1].SetIsVisible( true );
		}
		
		void ResetAnticipation()
		{
			// Stops the anticipation sound and both anticipation effects, base and free-spin.
			float fPlaceHolder = HydraTime.Time;
			
			pSprite_Sounds.QueueStopSound( fPlaceHolder, pAssetMap_MonopolyBigMoneyReel.pSample_MBMR_Anticipation );
			
			pAssetMap_MonopolyBigMoneyReel.pSprite_Anticipation.KillParticles();
			pAssetMap_MonopolyBigMoneyReel.pSprite_Anticipation.StopAnimation();
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Anticipation.KillParticles();
			pAssetMap_MonopolyBigMoneyReel.pSprite_FS_Anticipation.StopAnimation();
		}
		
		public override void DoSkillStop()
		{
			// While make-it-rain forbids it, skill stop does nothing. When allowed, it also clears
			// both landing timers and the anticipation, so the buffer round is not queued.
			if( bShouldAllowSkillStopping )
			{
				base.DoSkillStop();
				pSprite_ReelLandingBufferTimer.ClearActionsQueue();
				pSprite_GoSymbolBuffer.ClearActionsQueue();
				ResetAnticipation();
			}
		}
		
		void AllowSkillStopping()
		{
			bShouldAllowSkillStopping = true;
		}
		
		void ForbidSkillStopping()
		{
			bShouldAllowSkillStopping = false;
		}
		
		public override void SpinActiveReels()
		{
        	// The insta-spin flag is copied to every set, but only active sets spin. Analytics are
        	// recorded once per spin.
        	for( int i = 0; i < pListReelSets.Size(); i++ )
			{
				pListReelSets[i].m_bInstaSpinsEnabled = bInstaSpinsEnabled;
				if( pListReelSets[i].GetIsActive() )
				{
					pListReelSets[i].SpinAllReels( fFirstNorvaTixDuration, mathModel );
				}
			}
			
			RecordSlotAnalyticsThisSpin();
		}
		
		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();
			// Tallies the cash set that spun in the current mode: 3 in free spins, 1 otherwise.
			PopulateCashLandedArray( m_bDoingFreeSpins ? 3 : 1 );
		}
		
		public override void UpdateGame()
		{
			base.UpdateGame();

			// Both sound-queue sprites and the base ambience advance every game frame.
			pAssetMap_MonopolyBigMoneyReel.pSprite_Sounds.Update();
			pSprite_Sounds.Update();
			
			pAmbienceController_Base.Update();
		}
		
		public override float GetPaylineCycleInterval()
		{
			// Winning lines cycle every 5 ms with insta spins and every 900 ms otherwise.
			return bInstaSpinsEnabled ? 5f : 900f;
		}

		public void IncrementBonusWinAmount( long iAmountAdded )
		{
			m_i64BonusWinAmount += iAmountAdded;
		}
		
		protected override void HandleDraggingReels( PhantomPoint mousePos )
		{
			base.HandleDraggingReels( mousePos );
		}
		
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			
			pCheatWindow.AddPickemCheatWindow();
			pCheatWindow.AddCustomCheat( "Change Gaffed Reels", Cheat_ChangeGaffedReels, true );
			pCheatWindow.AddCustomCheat( "Make it Rain", Cheat_MakeItRain, true );
			pCheatWindow.AddCustomCheat( "Sorta Make it Rain", Cheat_SortaMakeItRain, true );
			pCheatWindow.AddCustomCheat( "Utilities Wheel", Cheat_UtilitiesWheel, true );
			


			pCheatWindow.AddCustomCheat( "Free Spins", Cheat_GoFreeSpins, true );
			pCheatWindow.AddCustomCheat( "Stop Free Spins", Cheat_EndFreeSpins, true );
			// Stop table for the free-spin cheat: entry 1 gets a first stop for each of the five
			// reels.
			int[][][] activeReelStops = HydraUtil.CreateActiveReelStops( 2, NumReels );
			activeReelStops[1][0][0] = 14;
			activeReelStops[1][1][0] = 29;
			activeReelStops[1][2][0] = 14;
			activeReelStops[1][3][0] = 22;
			activeReelStops[1][4][0] = 128;
			
			pCheatWindow.ActivateFreeSpinCheat( activeReelStops );
		}
			
		int GetAppropriateCashReelSet()
		{
			return m_bDoingFreeSpins ? 3 : 1;
		}

		void Cheat_UtilitiesWheel( ButtonEvent e )
		{
			( mathModel as MonopolyBigMoneyReelMathModel ).CHEAT_bForceUtilitiesBonus = true;
		}
		
		void Cheat_GoFreeSpins( ButtonEvent e )
		{
			( mathModel as MonopolyBigMoneyReelMathModel ).CHEAT_bForceGoFreeSpins = true;
		}

		void Cheat_ChangeGaffedReels( ButtonEvent e )
		{
			// Flips the active state of the current cash set, so it stops spinning or resumes. It
			// also marks the accelerator cheat for reset in ResetSpinBasedVariables.
			pListReelSets[GetAppropriateCashReelSet()].SetIsActive( !pListReelSets[GetAppropriateCashReelSet()].GetIsActive() );
			bCheatedMakeItRain = true;
		}

		void Cheat_EndFreeSpins( ButtonEvent e )
		{
			// Leaves one spin and no banked bonus spins, so AddPostPayBonusRoundsToQueue can queue
			// the outro once the count reaches zero without a Go retrigger.
			m_iNumberOfFreeSpins = 1;
			iBonusFreeSpins = 0;
		}
		
		void Cheat_MakeItRain( ButtonEvent e )
		{
			( mathModel as MonopolyBigMoneyReelMathModel ).CHEAT_iAcceleratorValue = 2;
		}

		void Cheat_SortaMakeItRain( ButtonEvent e )
		{
			( mathModel as MonopolyBigMoneyReelMathModel ).CHEAT_iAcceleratorValue = 1;
		}

		protected override float GetTransitionOutOfBonusRoundDuration()
		{
			return bInstaSpinsEnabled ? 10f : 10f;
		}

		public override float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return bInstaSpinsEnabled ? 10f : 10f;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return bInstaSpinsEnabled ? 10f : 30f;
		}
	}
}
