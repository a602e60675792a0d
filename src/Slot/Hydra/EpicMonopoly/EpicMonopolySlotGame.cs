/*
 * Holds the state and setup for a Monopoly-themed slot game that runs five reel sets, each with
 * five reels. It also holds the state for its bonus features: a prize wheel, a card-pick "chance"
 * bonus, wild reels, a money multiplier and an around-the-board game run by a separate board
 * controller. Setup runs in steps. InitPreAssetVariables sets the reel geometry and creates the
 * board controller and button palette. InitializeAssetMaps then builds the asset maps and hands
 * two of them to that controller. InitPostAssetVariables registers the removable, paychart and
 * board maps with their own AssetMapManagers, and InitMathModel attaches the game math. Each of
 * those managers reports back through one shared callback. UpdateWaitForLoadingScreen later sends
 * the bundle recorded in iManagerLoading to its finishing routine. The debug cheat window toggles
 * flags and forces reel stops.
 */
using UnityEngine;
using System;

using SGS = RENNOTIA.Foundation.Slot;
using SGF = RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public partial class EpicMonopolySlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Main game assets; InitializeAssetMaps builds it, and later setup reads coordinates,
		/// samples and the math loader from it, so those steps depend on it being built first.
		/// </summary>
		protected EpicMonopolyAssetMap			assetMap_EpicMonopoly				= null;
		/// <summary>
		/// Paychart assets; registered only with assetManagerPaycharts, not with the main
		/// assetMapManager.
		/// </summary>
		protected EpicMonopolyPaychartsAssetMap assetMap_EpicMonopolyPaycharts		= null;
		/// <summary>
		/// Removable base-game assets; added to both the main assetMapManager and
		/// assetManagerRemovables.
		/// </summary>
		protected EpicMonopolyBaseRemovablesAssetMap assetMap_EpicMonopolyRemovables			= null;
		/// <summary>
		/// Around-the-board assets; passed to the board controller as its bonus map and registered
		/// with assetManagerAroundTheBoard.
		/// </summary>
		protected EpicMonopolyAroundTheBoardAssetMap assetMap_EpicMonopolyAroundTheBoard		= null;

		/// <summary>
		/// Created in InitPreAssetVariables; InitializeAssetMaps and InitCheatWindow dereference
		/// it, so neither may run before it exists.
		/// </summary>
		protected EpicMonopolyAroundTheBoard boardController;

		private HydraInfotext					pInfoText_Base						= null;
		private HydraInfotext					pInfoText_Free						= null;

		/// <summary>
		/// Five entries, one per reel set, matching the five-way sprite arrays below.
		/// </summary>
		private HydraReelSet[] dummyReelSets = new HydraReelSet[5];

		private HydraSymbol[] pSymbols_Main = new HydraSymbol[16];
		private HydraSymbol[] pSymbols_Small = new HydraSymbol[16];
		private HydraSymbol[] pSymbols_Free = new HydraSymbol[16];

		private HydraPhantomButtonPalette        pPalette_EpicChanceButtons = null;

		/// <summary>
		/// The outer index of these jagged sprite arrays is the reel set (0 to 4); only the outer
		/// level is allocated here.
		/// </summary>
		protected PhantomSprite[][][]           pSprites_TransferSymbols                    = new PhantomSprite[5][][];
		protected PhantomSprite[]               pSprites_ReelFrame                          = new PhantomSprite[5];
		protected PhantomSprite[]               pSprites_TwentyLines                        = new PhantomSprite[5];
        protected PhantomSprite[]               pSprites_ReelFrameBlackBox                  = new PhantomSprite[5];
        protected PhantomSprite[]               pSprites_BonusAwarded                       = new PhantomSprite[5];

		protected PhantomSprite[][]               pSprites_BonusLargeTrigger                = new PhantomSprite[5][];
		protected PhantomSprite[][][]             pSprites_BonusSmallTrigger                = new PhantomSprite[5][][];
		protected PhantomSprite[][]                pSprites_FreeSpinsBonusTrigger            = new PhantomSprite[5][];
		protected PhantomSprite[][]                pSprites_FreeSpinsWildTrigger             = new PhantomSprite[5][];
		protected PhantomSprite[][]                pSprites_WildLargeTrigger                 = new PhantomSprite[5][];
		protected PhantomSprite[][][]             pSprites_WildSmallTrigger                 = new PhantomSprite[5][][];

		protected PhantomSprite[]                 pSprites_WinboxLarge                      = new PhantomSprite[5];
		protected PhantomSprite[][]                pSprites_WinboxSmall                      = new PhantomSprite[5][];

		protected PhantomSprite[][]				pSprites_AnticipationBonusFS			   = new PhantomSprite[5][];
		protected PhantomSprite[][]				pSprites_AnticipationBonusLarge			   = new PhantomSprite[5][];
		protected PhantomSprite[][][]				pSprites_AnticipationBonusSmall			   = new PhantomSprite[5][][];

		protected PhantomSprite[][]				pSprites_MonopolyMoneyMultiplier			= new PhantomSprite[5][];
		protected PhantomSprite[][]				pSprites_MonopolyMoneyMultiplierNoMultiplier= new PhantomSprite[5][];
		protected PhantomSprite					pSprite_TransferMultipliersOverlay			= new PhantomSprite();
		protected PhantomSprite					pSprite_MrMonopolyMoneyAnims				= new PhantomSprite();
		protected PhantomSprite					pSprite_MrMonopolyMoneyAnimsNoMultiplier	= new PhantomSprite();
		protected PhantomSprite[]				pSprites_MultipliersForFeature				= new PhantomSprite[5];

		protected PhantomSprite					pSprite_SoundTimer                     = new PhantomSprite();

		protected PhantomSprite                 pSprite_LoaderBKG                      = new PhantomSprite();
		protected PhantomSprite		            pSprite_LoadingBot                      = new PhantomSprite();
		protected PhantomSprite                  pSprite_LoadingTop                     = new PhantomSprite();

		protected PhantomSprite                   pSprite_WheelBorder             = new PhantomSprite();
		protected PhantomSprite                   pSprite_WheelBanner             = new PhantomSprite();
		protected PhantomSprite                   pSprite_WheelPointer            = new PhantomSprite();
		protected PhantomSprite                   pSprite_WheelRotator            = new PhantomSprite();
		protected PhantomSprite                   pSprite_WheelFlasher            = new PhantomSprite();
		protected PhantomSprite                   pSprite_WheelTopReplacement     = new PhantomSprite();
		protected PhantomSprite                   pSprite_WheelBotReplacement     = new PhantomSprite();
		protected PhantomSprite                   pSprite_FakePlate               = new PhantomSprite();
		protected PhantomSprite                   pSprite_FakePlateOnEverything	  = new PhantomSprite();
		protected PhantomSprite                   pSprite_FreeSpinsIntro          = new PhantomSprite();
		protected PhantomSprite                   pSprite_Retrigger               = new PhantomSprite();
		protected PhantomSprite                   pSprite_FontForRetrigger        = new PhantomSprite();
		protected PhantomSprite                   pSprite_Tally                   = new PhantomSprite();
		protected PhantomSprite                   pSprite_TallyFont               = new PhantomSprite();
		private PhantomSprite                     pSprite_FSMultiplierText        = new PhantomSprite();
		private PhantomSprite                     pSprite_FSMultiplierFont        = new PhantomSprite();
		protected PhantomSprite                   pSprite_Logo                    = new PhantomSprite();
		protected PhantomSprite                   pSprite_FreeSpinsAwarded        = new PhantomSprite();
		protected PhantomSprite                   pSprite_FreeSpinsAwardedFont    = new PhantomSprite();
		protected PhantomSprite                   pSprite_CreditsWon              = new PhantomSprite();
		protected PhantomSprite                   pSprite_CreditsWonFont          = new PhantomSprite();
		protected PhantomRect           pRect_Clipper                   = default(PhantomRect);
		/// <summary>
		/// Twelve offsets, filled in InitCoords.
		/// </summary>
		protected PhantomPoint[]        pPoint_FlasherOffset            = new PhantomPoint[12];

		private PhantomSprite[][]                pSprites_ElectricityBonus_FullReelLightning = new PhantomSprite[5][];
		private PhantomSprite[][]                pSprites_ElectricityBonus_FullReelWilds = new PhantomSprite[5][];
		private PhantomSprite						 pSprite_ElectricityBonus_MiddleToFull = new PhantomSprite();
		private PhantomSprite						 pSprite_ElectricityBonus_StartToMiddleLoop = new PhantomSprite();
		private PhantomSprite						 pSprite_ElectricityBonus_Exit = new PhantomSprite();
		private PhantomSprite						 pSprite_ElectricityBonus_Dummy = new PhantomSprite();

		// Part of the EpicWildReels Bonus
		private int iEpicWildReelsSubstate = 7;

		// Bonuses used by EpicChance
		private PhantomSprite						pSprite_EpicChanceDummyTimer = new PhantomSprite();
		private PhantomSprite						pSprite_EpicChanceBackground = new PhantomSprite();
		private PhantomSprite						pSprite_EpicChanceCardsIntro = new PhantomSprite();
		private PhantomSprite						pSprite_EpicChancePickACard = new PhantomSprite();
		private PhantomSprite						pSprite_EpicChancePickACardADD = new PhantomSprite();
		private PhantomSprite[]						pSprites_EpicChanceDisplayingCard = new PhantomSprite[5];
		private PhantomSprite[]						pSprites_EpicChanceWinningCard = new PhantomSprite[5];
		private PhantomSprite[]						pSprites_EpicChanceLosingCard = new PhantomSprite[5];
		private PhantomSprite[]						pSprites_EpicChanceCardPrizes = new PhantomSprite[5];
		private PhantomSprite[]						pSprites_EpicChanceCardsFont = new PhantomSprite[5];

		// Part of the EpicChance Bonus
		private int iEpicChanceSubstate = 8;
		/// <summary>
		/// Starts at -1.
		/// </summary>
		private int iEpicChanceCurrentWinningPrize = -1;
		/// <summary>
		/// Multiplied with iWheelMultiplier when the board controller receives its multiplier in
		/// AllAroundTheBoardLoaded, so it must stay at 1 when the chance bonus adds no multiplier.
		/// </summary>
		private int iEpicChanceBonusMultiplier = 1;
		private int iEpicChanceBonusPrize = 0;
		/// <summary>
		/// The cheat that regenerates chance prizes only acts when this list holds exactly five
		/// entries.
		/// </summary>
		private PhantomArrayList<int> pList_EpicChancePrizes = new PhantomArrayList<int>();
		private ButtonEvent be_EpicChanceWinningCard = null;

		protected const float CONST_FLOAT_ZERO = 0f;
		protected const float CONST_FLOAT_ONE = 1.0f;
		protected const float CONST_FLOAT_REEL_BOUNCE = 325f;
		protected const float CONST_FLOAT_16 = 16f;
		protected const float CONST_FLOAT_ONE_SECOND = 1000f;
		protected const float CONST_FLOAT_SMALL_SET_STOP_DELAY = 600f;
		protected const float CONST_FLOAT_STORYBOARD_FADE_DURATION = 800f;
		protected const float CONST_FLOAT_FADE_SOUND_DURATION = 150f;
		protected const float CONST_FLOAT_REEL_STOP_DELAY = 50f;

		private PhantomSprite                   pSprite_DummyTimer = new PhantomSprite();

		protected bool							bOnReelFeatureActive = false;
		protected bool							bSetMultiplierForLandingSymbols = false;
		protected bool							bEpicWildContinueOnMain = false;
		/// <summary>
		/// Per-reel-set counters, reset to zero in InitPostAssetVariables along with the
		/// anticipation and trigger flags.
		/// </summary>
		private int[]									iNumberOfBonusSymbolsLandedOnSet = new int[5];
		protected bool							bPaychartsCanRender = false;
		protected bool							bRenderLoadingScreen = false;
		private PhantomSprite[]					pSprites_FullReelAnticipation = null;
		private int								iNumberOfBonusSymbolsLanded = 0;
		private int[]							iMultiplierToUse = new int[5];
		private int								iNumberOfAroundTheBoardRolls = 0;

		/// <summary>
		/// Every wheel index and prize starts at -1.
		/// </summary>
		private int[] iWheelIndices = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
		private long[] iWheelPrizes = new long[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };

		private int iCurrentFeatureID = -1;
		private int iSubstateID = -1;
		private int iMacroSpinsWon = 0;
		/// <summary>
		/// Scales credit prizes in the chance cheat text and feeds the board controller's combined
		/// multiplier.
		/// </summary>
		private int iWheelMultiplier = 1;

		private long lTotalWinFromWheelChain = 0;

		private int[] m_nBonusTriggerSoundsPlayedForSet = new int[5];

		protected bool bChosenRotation = false;

		/// <summary>
		/// Allocated in InitPostAssetVariables as [reel][row]. Each reel gets one more slot than
		/// its visible rows, and rows from index 1 up are cleared.
		/// </summary>
		protected bool[][]						bIsTransferrableSymbol                       = null;

		protected HydraSymbol[][][]             iResultingSpinSymbols                       = new HydraSymbol[5][][];
		protected HydraSymbol[][][]             iFinalSpinSymbols                           = new HydraSymbol[5][][];
		protected HydraSymbol[][][]             iTransferredSymbols                         = new HydraSymbol[5][][];

		private PhantomArrayList<BonusInformation>		theSavedQueue               = null;
		protected PhantomPoint					pPoint_CoinSprayMain                        = new PhantomPoint(0.5f, 0.65f);
		protected PhantomPoint					pPoint_CoinSprayFree                        =  new PhantomPoint(0.5f, 0.45f);
		protected PhantomPoint					pPoint_WorldMid                             =  new PhantomPoint(0.5f, 0.5f);

		protected bool							bDoingSetAnticipation                       = false;
		protected bool							bHasRetriggered                               = false;
		protected bool[]						bDoingAnticipationOnSet                    = new bool[5];
		protected bool[]                        bHasStartedStopping                         = new bool[5];
		protected bool[]						bHasTriggeredBonus                          = new bool[5];
		/// <summary>
		/// Starts enabled; the matching cheat button colour is set from this value when the window
		/// is built.
		/// </summary>
		protected bool							bCheatFreeSpinsEnabled						= true;

		private float							fLastThirtyDegrees														= 0;
		private float							fRotationVelocity														= 0;
		private float							fFinalRotation															= 0;
		private float							fLastFrameTime															= 0;
		private float							fGameDeltaTime															= 0;
		private float							fBaseReelStopTime														= 0;

		private float							fStoredSpinTime															= 0;
		private float							fStoredDistance															= 0;
		private float							fTimeToEndLoading														= 0f;

		private int								iSpin																	= 0;
		private int								iStoredFreeSpins														= 0;
		/// <summary>
		/// Selects which bundle HandleLoadedForBundle finishes: 0 removables, 1 paycharts, 2 around
		/// the board; -1 matches no case.
		/// </summary>
		private int								iManagerLoading															= -1;
		protected int							iCheatToggleFreeSpinsEnabledID											= -1;
        private int                             iCheatNoMidSpinBonusesID											    = -1;
		private int								iCheatEpicWildReelsID													= -1;
		private int								iCheatEpicMonopolyMoneyID												= -1;
		private int								iCheatEpicWheelID														= -1;
		private int								iCheatShowCurrentEpicChancePrizeListID									= -1;
        private int                             iCheatShowCurrentATBPrizeListID                                         = -1;
        private int                             iCheatLeftDiceID                                                        = -1;
        private int                             iCheatRightDiceID                                                       = -1;
        /// <summary>
        /// Dice cheat values start at 1, matching the "Left Dice: 1" and "Right Dice: 1" button
        /// labels.
        /// </summary>
        private int                             iCheatLeftDice                                                          = 1;
        private int                             iCheatRightDice                                                         = 1;

		private bool							bCheatNoMidSpinBonuses											        = false;
		private bool							bCheatEpicWildReels													    = false;
		private bool							bCheatEpicMonopolyMoney													= false;
		private bool							bCheatEpicWheel															= false;

		private bool							bLoadedManager															= false;

		private AssetMapManager					assetManagerRemovables													= null;
		private AssetMapManager					assetManagerPaycharts													= null;
		private AssetMapManager					assetManagerAroundTheBoard												= null;

		private int                             iNumberOfReels = -1;
		private int                             iNumberOfRows = -1;

		/// <summary>
		/// Public test switches.
		/// </summary>
		public bool								bTestNoWheel							= false;
        public bool                             bTestNoMidSpin                          = false;

		public EpicMonopolySlotGame() : base() {
		}

		/// <summary>
		/// Forces reels 0, 2 and 4 of reel set 3 to random stops that land symbol 11 (one of the
		/// types IsTransferrableSymbol accepts), and leaves the other reels as they are.
		/// </summary>
		protected virtual void TriggerCheatBonusSymbols(ButtonEvent e) {
			HydraReelSet theReelSet = GetReelSet(3);

			theReelSet.GetReel(0).SetReelPosition(theReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(11));
            theReelSet.GetReel(2).SetReelPosition(theReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(11));
            theReelSet.GetReel(4).SetReelPosition(theReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(11));
		}


		/// <summary>
		/// Acts only outside free spins. It starts a fade on the storyboard music from its current
		/// volume, then queues a 500 ms fade-out of the same sample on the sound-timer sprite, due
		/// 5000 ms after the current time.
		/// </summary>
		private void HandleFinishedPayout( SlotEvent e ) {
			float fCurrentTime				= PhantomUtil.PhantomGetTimeMS();

			if (!m_bDoingFreeSpins) {
				m_pSampleStoryBoardMusic.SetFade(750f, m_pSampleStoryBoardMusic.GetUnscaledVolume(), 100);
				pSprite_SoundTimer.QueueFadeOutSound(fCurrentTime + 5000, 500f, m_pSampleStoryBoardMusic, true);
			}

		}


		/// <summary>
		/// The same two handlers must be removed in RemoveSlotEventListeners, or the dispatcher
		/// keeps calling this game after teardown.
		/// </summary>
		public override void AddSlotEventListeners() {
			base.AddSlotEventListeners();

			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SHOW_WINNING_LINE, HandleWinningLine );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout );
		}


		public override void RemoveSlotEventListeners() {
			base.RemoveSlotEventListeners();

			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.SHOW_WINNING_LINE, HandleWinningLine );
			SlotEventDispatcher.RemoveSlotEventListener( SlotEventTypes.FINISHED_PAYOUT, HandleFinishedPayout );
		}

	
		public override string GetSlotName() {
			return "Epic Monopoly";
		}


		/// <summary>
		/// Exactly six symbol types count as transferrable: 0 and 11 through 15; every other type
		/// returns false.
		/// </summary>
		protected bool IsTransferrableSymbol(int iSymbolType) {
			if( iSymbolType == 0 || iSymbolType == 11 || iSymbolType == 12 || iSymbolType == 13 || iSymbolType == 14 || iSymbolType == 15 )
				return true;

			return false;
		}

		/// <summary>
		/// Only the main and removable maps join the shared assetMapManager. The paychart and board
		/// maps go to their own managers in InitPostAssetVariables and load separately. Each
		/// manager gets the stage size rounded to whole pixels and WaitForLoadingScreen as its
		/// completion callback.
		/// </summary>
		protected override void InitializeAssetMaps() {
			base.InitializeAssetMaps();

			assetMap_EpicMonopoly					= new EpicMonopolyAssetMap(atlas);
			assetMap_EpicMonopolyPaycharts			= new EpicMonopolyPaychartsAssetMap(atlas);
			assetMap_EpicMonopolyRemovables			= new EpicMonopolyBaseRemovablesAssetMap(atlas);
			assetMap_EpicMonopolyAroundTheBoard		= new EpicMonopolyAroundTheBoardAssetMap(atlas);

			assetMapManager.Add(assetMap_EpicMonopoly);
			assetMapManager.Add(assetMap_EpicMonopolyRemovables);

			boardController.SendBaseMap(assetMap_EpicMonopoly);
			boardController.SendBonusMap(assetMap_EpicMonopolyAroundTheBoard);

			assetManagerRemovables									= new AssetMapManager(WaitForLoadingScreen, Mathf.RoundToInt(StageDimention.x), Mathf.RoundToInt(StageDimention.y));
			assetManagerPaycharts									= new AssetMapManager(WaitForLoadingScreen, Mathf.RoundToInt(StageDimention.x), Mathf.RoundToInt(StageDimention.y));
			assetManagerAroundTheBoard								= new AssetMapManager(WaitForLoadingScreen, Mathf.RoundToInt(StageDimention.x), Mathf.RoundToInt(StageDimention.y));
		}


		/// <summary>
		/// All three managers share this callback, so the flag only says that some load finished;
		/// iManagerLoading says which.
		/// </summary>
		private void WaitForLoadingScreen() {
			bLoadedManager = true;
		}


		/// <summary>
		/// Polling step. Once the current time passes fTimeToEndLoading, it dispatches
		/// iManagerLoading, and it keeps doing so on every call after the deadline.
		/// </summary>
		private void UpdateWaitForLoadingScreen() {
			if( PhantomUtil.PhantomGetTimeMS() > fTimeToEndLoading)
				HandleLoadedForBundle( iManagerLoading );
		}


		/// <summary>
		/// Routes a bundle id to its finishing routine; ids other than 0, 1 and 2 do nothing.
		/// </summary>
		private void HandleLoadedForBundle( int iBundleID ) {

			switch( iBundleID) {

				case 2:
					AllAroundTheBoardLoaded();
					break;

				case 0:
					AllRemovablesLoaded();
					break;

				case 1:
					AllPaychartsLoaded();
					break;
			}
		}


		/// <summary>
		/// Hides the loading screen, then gives the board controller its bet per line, the
		/// celebration manager and the combined multiplier. For example, wheel multiplier 2 times
		/// chance multiplier 3 sends 6. The math model's around-the-board count is then reset,
		/// which relies on mathModel being an EpicMonopolyMathModel as set in InitMathModel.
		/// </summary>
		private void AllAroundTheBoardLoaded() {
			bRenderLoadingScreen = false;
			boardController.AllAroundTheBoardLoaded();
			boardController.SendBetPerLine(m_iBetPerLine);
			boardController.SendCelebrationsController(pSlotCelebrationManager);
			boardController.SendMultiplier((iWheelMultiplier * iEpicChanceBonusMultiplier));
			(mathModel as EpicMonopolyMathModel).ResetTimesAroundTheBoard();
		}


		/// <summary>
		/// Builds the removable sprites, infotexts and celebrations. If bonus 0 is current, the
		/// wheel bonus is re-initialised after that setup.
		/// </summary>
		private void AllRemovablesLoaded() {
			bRenderLoadingScreen = false;
			InitRemovablesPhantomSprites();
			InitInfotexts();
			InitCelebrations();

			if( GetCurrentBonusID() == 0 )
				ReInitEpicWheelBonus();
		}


		/// <summary>
		/// Paycharts may render only after InitPaycharts. The show event is broadcast only if the
		/// render state is not already showing paycharts, so a repeated load does not broadcast it
		/// twice.
		/// </summary>
		private void AllPaychartsLoaded() {
			InitPaycharts();
			bPaychartsCanRender = true;
			bRenderLoadingScreen = false;

			if( m_eRenderState != RenderStates.SHOWING_PAYCHARTS ) {
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
			}
		}


		public override PhantomSample GetStoryboardMusicSample() {
			return assetMap_EpicMonopoly.pSample_EpicNorvaTixLoop;
		}


		public override PhantomSample GetIntroMusic() {
			return assetMap_EpicMonopoly.pSample_ChanceMusicEnd;
		}


		/// <summary>
		/// Fixes the layout at 5 reels by 3 rows with a 20-line payline layout. The payline count
		/// is the number of payline shapes, and the bet counts all of them. It also creates
		/// boardController, which InitializeAssetMaps dereferences.
		/// </summary>
		public override void InitPreAssetVariables() {
			base.InitPreAssetVariables();

			iNumberOfReels = 5;
			iNumberOfRows = 3;
			pPaylineConfiguration = new PaylineConfiguration_20_Lines();
			m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iFeatureBet = 30;

            fBaseReelStopTime   = CONST_FLOAT_REEL_STOP_DELAY;
			boardController = new EpicMonopolyAroundTheBoard();

			pPalette_EpicChanceButtons = new HydraPhantomButtonPalette();
		}


		/// <summary>
		/// Each toggle cheat reads its button index with GetLastCustomButtonIndex right after it is
		/// added, so a new button inserted between an add and that read would shift the stored
		/// index. The chance and board prize labels are built from the prize lists as they stand
		/// when the window is created. The four "Do Nothing!!!!!" buttons have null handlers.
		/// </summary>
		protected override void InitCheatWindow() {
			base.InitCheatWindow();

			pCheatWindow.ActivateFreeSpinCheat(GenerateRandomFreeSpinStops());
			pCheatWindow.AddCustomCheat( "Free Spins Enabled", TriggerCheatToggleFSEnabled, false );
			iCheatToggleFreeSpinsEnabledID	= pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(iCheatToggleFreeSpinsEnabledID, bCheatFreeSpinsEnabled);
			pCheatWindow.AddCustomCheat("Bonus Symbols", TriggerCheatBonusSymbols, true);
			pCheatWindow.AddCustomCheat("No Mid Spin Bonuses", TriggerCheatNoMidSpinBonuses, false );
			iCheatNoMidSpinBonusesID		= pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor( iCheatNoMidSpinBonusesID,	bCheatNoMidSpinBonuses );
			pCheatWindow.AddCustomCheat( "Epic Wild Reels", TriggerCheatEpicWildReels, false );
			iCheatEpicWildReelsID			= pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor( iCheatEpicWildReelsID,		bCheatEpicWildReels );
			pCheatWindow.AddCustomCheat( "Epic Monopoly Money", TriggerCheatEpicMonopolyMoney, false );
			iCheatEpicMonopolyMoneyID		= pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor( iCheatEpicMonopolyMoneyID,	bCheatEpicMonopolyMoney );
			pCheatWindow.AddCustomCheat( "Wheel Click To Pick", TriggerCheatEpicWheel, false );
			iCheatEpicWheelID				= pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor( iCheatEpicWheelID,			bCheatEpicWheel );
			pCheatWindow.AddCustomCheat( "New Chance Prizes", CheatGetNewEpicChancePrizeList, true );
			pCheatWindow.AddCustomCheat( GetCheatCurrentEpicChancePrizeListString(), CheatShowCurrentEpicChancePrizeList, true );
			iCheatShowCurrentEpicChancePrizeListID = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.AddCustomCheat( "Do Nothing!!!!!", null, true );
			pCheatWindow.AddCustomCheat( "Do Nothing!!!!!", null, true );
			pCheatWindow.AddCustomCheat( "Do Nothing!!!!!", null, true );
			pCheatWindow.AddCustomCheat( "Do Nothing!!!!!", null, true );
            pCheatWindow.AddCustomCheat( "New ATB Prizes", boardController.CheatGetNewPrizeList, true);
            pCheatWindow.AddCustomCheat( boardController.GetCheatCurrentPrizeListString(), boardController.CheatShowCurrentPrizeList, true);
            iCheatShowCurrentATBPrizeListID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Left Dice: 1", ChangeDiceRollLeft, true);
            iCheatLeftDiceID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Right Dice: 1", ChangeDiceRollRight, true);
            iCheatRightDiceID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Submit Dice", HandleSubmitDice, true);
        }


		/// <summary>
		/// Returns stops shaped [reel set][reel][1] for all five sets. Reels 0, 2 and 4 get a
		/// random stop that lands symbol 11, and reels 1 and 3 get Random.Range(0, iMaxReelStop).
		/// Unity's integer overload excludes the upper bound, so a reel with iMaxReelStop 40 gets 0
		/// to 39.
		/// </summary>
		protected int[][][] GenerateRandomFreeSpinStops() {
			int[][][] iRandomFreeSpinStops = new int[5][][];
            for (int iReelSet = 0; iReelSet < 5; iReelSet++) {
				iRandomFreeSpinStops[iReelSet] = new int[5][];
                for (int iReel = 0; iReel < 5; iReel++) {
				iRandomFreeSpinStops[iReelSet][iReel] = new int[1];
                    if (iReel == 0 || iReel == 2 || iReel == 4)
                        iRandomFreeSpinStops[iReelSet][iReel][0] = pListReelSets.At(iReelSet).GetReel(iReel).GetRandomReelStopForDesiredLandingSymbol(11);
                    else
						iRandomFreeSpinStops[iReelSet][iReel][0] = UnityEngine.Random.Range(0, pListReelSets.At(iReelSet).GetReel(iReel).iMaxReelStop);
                }
            }

            return iRandomFreeSpinStops;
        }


		/// <summary>
		/// Regenerates chance prizes only while bonus 1 is current and a full list of five prizes
		/// exists; old prizes are purged first so the new setup starts empty.
		/// </summary>
		private void CheatGetNewEpicChancePrizeList( ButtonEvent e) {
			if( GetCurrentBonusID() == 1 && pList_EpicChancePrizes.Size() == 5) {
				PurgePreviousPrizes();
				SetupEpicChanceBonusPrizesAndWinAmount();
			}
		}


		private void CheatShowCurrentEpicChancePrizeList( ButtonEvent e) {
		}

		
		/// <summary>
		/// Joins each prize's cheat text with ", ". For example, prizes 2 and -25 give "2x, 25fs".
		/// An empty list returns the fixed placeholder label instead.
		/// </summary>
		private string GetCheatCurrentEpicChancePrizeListString() {
			string sCheatString = string.Empty;
			int i = 0;

			if( pList_EpicChancePrizes.Size() > 0) {
				for( i = 0 ; i < pList_EpicChancePrizes.Size() ; ++i) {
					sCheatString += GetCheatTextForEpicChancePrize( pList_EpicChancePrizes.At(i));

					if( i != pList_EpicChancePrizes.Size() - 1 )
						sCheatString += ", ";
				}
			}
			else {
				sCheatString = "Chance Prizes Display Here";
			}
			

			return sCheatString;
		}
		

		/// <summary>
		/// Checks run in order, multiplier prizes first. A credits prize is shown multiplied by
		/// iWheelMultiplier, so 50 with multiplier 2 reads "100c". The codes -110 and -25 map to
		/// fixed labels, and anything else gives an empty string.
		/// </summary>
		private string GetCheatTextForEpicChancePrize( int iPrize) {
			if( IsEpicChancePickAgainMultiplierPrize(iPrize) )
				return (iPrize.ToString() + "x");

			if(	IsEpicChanceCreditsPrize(iPrize) ) {
				return ((iPrize*iWheelMultiplier).ToString() + "c");
			}

			if( iPrize == -110)
				return "10r";

			if( iPrize == -25)
				return "25fs";

			return string.Empty;
		}


		/// <summary>
		/// Toggles this flag and always clears the Epic Wild Reels and Epic Monopoly Money cheats,
		/// so at most one of these three is on. Each button colour is refreshed to match.
		/// </summary>
		private void TriggerCheatNoMidSpinBonuses( ButtonEvent e ) {
            bCheatNoMidSpinBonuses = !bCheatNoMidSpinBonuses;
			pCheatWindow.SetCheatTextColor( iCheatNoMidSpinBonusesID, bCheatNoMidSpinBonuses );
            bCheatEpicWildReels = false;
			pCheatWindow.SetCheatTextColor( iCheatEpicWildReelsID, bCheatEpicWildReels );
			bCheatEpicMonopolyMoney = false;
			pCheatWindow.SetCheatTextColor( iCheatEpicMonopolyMoneyID, bCheatEpicMonopolyMoney );
            
		}


		/// <summary>
		/// Same exclusion rule as above: toggles wild reels and clears the money and no-mid-spin
		/// cheats.
		/// </summary>
		private void TriggerCheatEpicWildReels( ButtonEvent e ) {
			bCheatEpicWildReels = !bCheatEpicWildReels;
			pCheatWindow.SetCheatTextColor( iCheatEpicWildReelsID, bCheatEpicWildReels );
			bCheatEpicMonopolyMoney = false;
			pCheatWindow.SetCheatTextColor( iCheatEpicMonopolyMoneyID, bCheatEpicMonopolyMoney );
			bCheatNoMidSpinBonuses = false;
			pCheatWindow.SetCheatTextColor( iCheatNoMidSpinBonusesID, bCheatNoMidSpinBonuses );
		}


		/// <summary>
		/// Toggles the money cheat and clears the other two of the three exclusive cheats.
		/// </summary>
		private void TriggerCheatEpicMonopolyMoney( ButtonEvent e ) {
			bCheatEpicMonopolyMoney = !bCheatEpicMonopolyMoney;
			pCheatWindow.SetCheatTextColor( iCheatEpicMonopolyMoneyID, bCheatEpicMonopolyMoney );
			bCheatEpicWildReels = false;
			pCheatWindow.SetCheatTextColor( iCheatEpicWildReelsID, bCheatEpicWildReels );
			bCheatNoMidSpinBonuses = false;
			pCheatWindow.SetCheatTextColor( iCheatNoMidSpinBonusesID, bCheatNoMidSpinBonuses );
		}


		protected virtual void TriggerCheatToggleFSEnabled( ButtonEvent e )
		{
			bCheatFreeSpinsEnabled = !bCheatFreeSpinsEnabled;
			pCheatWindow.SetCheatTextColor(iCheatToggleFreeSpinsEnabledID, bCheatFreeSpinsEnabled);
		}

		/// <summary>
		/// Sets the free-spin count to 1.
		/// </summary>
		protected virtual void TriggerCheatKillFreeSpins( ButtonEvent e )
		{
			m_iNumberOfFreeSpins = 1;
		}

		/// <summary>
		/// Independent of the three exclusive cheats; it only flips its own flag and colour.
		/// </summary>
		private void TriggerCheatEpicWheel( ButtonEvent e ) {
			bCheatEpicWheel = !bCheatEpicWheel;
			pCheatWindow.SetCheatTextColor( iCheatEpicWheelID, bCheatEpicWheel );
		}


		/// <summary>
		/// Replaces base coordinate 0 with this game's rect 0. Flasher offsets 0 to 6 are zero, and
		/// 7 to 11 are small negative x shifts with no y shift.
		/// </summary>
		protected override void InitCoords() {
			base.InitCoords();

			pList_HydraBaseCoords.ReplaceAt(0, assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(0));
			pPoint_FlasherOffset[0] = new PhantomPoint( 0.0f, 0.0f );
			pPoint_FlasherOffset[1] = new PhantomPoint( 0.0f, 0.0f );
			pPoint_FlasherOffset[2] = new PhantomPoint( 0.0f, 0.0f );
			pPoint_FlasherOffset[3] = new PhantomPoint( 0.0f, 0.0f );
			pPoint_FlasherOffset[4] = new PhantomPoint( 0.0f, 0.0f );
			pPoint_FlasherOffset[5] = new PhantomPoint( 0.0f, 0.0f );
			pPoint_FlasherOffset[6] = new PhantomPoint( 0.0f, 0.0f );
			pPoint_FlasherOffset[7] = new PhantomPoint( -0.0024414062f, 0.0f );
			pPoint_FlasherOffset[8] = new PhantomPoint( -0.0024414062f, 0.0f );
			pPoint_FlasherOffset[9] = new PhantomPoint( -0.0024414062f, 0.0f );
			pPoint_FlasherOffset[10] = new PhantomPoint( -0.0014648438f, 0.0f );
			pPoint_FlasherOffset[11] = new PhantomPoint( -0.0009765625f, 0.0f );
		}


		/// <summary>
		/// Reel set 0 serves as the template for the transferrable-symbol grid size. The board
		/// controller gets the reel plate, a 35%-alpha black box sized from rect 125 by dividing
		/// its width and height by fixed factors, EndBoardBonus as its exit handler and the current
		/// insta-spins setting. The removable, paychart and board maps are registered with their
		/// own managers only here, after InitializeAssetMaps created those managers.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			
			HydraReelSet theReelSet = pListReelSets.At(0);
			int iReelData					= 0;
			int iRowData					= 0;

			bAllowLineChanging = false;

			for (int iSet = 0; iSet < 5; iSet++) {
				bDoingAnticipationOnSet[iSet] = false;
				bHasTriggeredBonus[iSet] = false;
				iNumberOfBonusSymbolsLandedOnSet[iSet] = 0;
			}

			bIsTransferrableSymbol 				= new bool[theReelSet.GetNumberOfReels()][];	
			for( iReelData = 0 ; iReelData < theReelSet.GetNumberOfReels() ; ++iReelData ) {
				bIsTransferrableSymbol[iReelData]			= new bool[theReelSet.GetNumberOfVisibleRowsForReel(iReelData) + 1];
				for(iRowData = 1; iRowData < theReelSet.GetNumberOfVisibleRowsForReel(iReelData) + 1; ++iRowData ) {
					bIsTransferrableSymbol[iReelData][iRowData]			= false;
				}
			}

			PhantomSprite blackSprite = new PhantomSprite();
			blackSprite.CreateFromPhantomTexture( assetMap_HydraBase.pTexture_coloredBox );
			blackSprite.SetColor( new PhantomColor(0, 0, 0, 0.35f) );
			blackSprite.SetXScale( assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(125).w/0.03125f );
			blackSprite.SetYScale( assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(125).h/0.055555556f );

			boardController.SendBasePlate(spriteReelPlate);
			boardController.SendBlackBox(blackSprite);
			boardController.exitEventHandler = EndBoardBonus;
			assetManagerRemovables.Add(assetMap_EpicMonopolyRemovables);
			assetManagerPaycharts.Add(assetMap_EpicMonopolyPaycharts);

			assetManagerAroundTheBoard.Add(assetMap_EpicMonopolyAroundTheBoard);

			boardController.SetInstaSpinsEnabled(bInstaSpinsEnabled);
		}


		/// <summary>
		/// The math loader must be attached before InitMathVars runs, since the variables are
		/// initialised from the loaded model.
		/// </summary>
		public override void InitMathModel() {
			base.InitMathModel();

			mathModel = new EpicMonopolyMathModel();
			mathModel.SetMathLoader(assetMap_EpicMonopoly.mathModel);
			mathModel.InitMathVars();
		}
	}
}
