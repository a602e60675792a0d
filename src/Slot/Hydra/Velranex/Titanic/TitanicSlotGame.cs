/*
 * Sets up a 25-payline slot game on top of HydraReelSlotGame by overriding its initialization
 * hooks and holding the state its bonus features use. InitPreAssetVariables allocates lists,
 * timers and the payline and bet settings. InitializeAssetMaps builds the Titanic image and sound
 * maps, which InitCoords, InitButtons, InitMathModel, InitSymbolLists, InitReelSets and
 * InitPhantomTextures then read, so the maps must exist before those hooks run. InitSymbolLists
 * takes symbol pays from mathModel, and InitReelSets builds one reel set per probability set from
 * pSymbols, the payline configuration and the math model's reel strips. Only the base game reel
 * set is left active and visible.
 */
using System;
using UnityEngine;
using PS = RENNOTIA.Foundation.PhantomSprite;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic {
	public partial class TitanicSlotGame : HydraReelSlotGame {

		/// <summary>
		/// Reel stop delays: the anticipating value is thirty times the normal one (3000 against
		/// 100).
		/// </summary>
		protected float fNormalReelStopTime = 100.0f;
		private float fAnticipatingReelStopTime = 3000.0f;

		int iInvalidCheatIndex = -5000; // Do not touch...   This is for safety in checking for cheats

		/// <summary>
		/// Both asset maps are created in InitializeAssetMaps; anything that reads them before that
		/// call would find them null.
		/// </summary>
		TitanicAssetMap pAssetMap_Titanic;
		TitanicSoundAssetMap pAssetMap_Sounds;
		TitanicSpecialMusicController specialMusicController;
		/// <summary>
		/// Holds all 41 symbols built in InitSymbolLists; every reel set gets the same array.
		/// </summary>
		HydraSymbol[] pSymbols;

		private enum BONUSSTATES { BACKGROUND_OVERLAY, EXIT_TRANSITION_EFFECT, BACKGROUND_EXIT, INACTIVE };

		private PS pSprite_Sounds;
		private PS pSprite_StoryboardMusicTimer;
		private PS pSprite_SecondTimer;

		private PhantomRect pRect_Reels;
		private SpecialEventInfotext pInfoText;

		private float fMysteryScatteredWildsSpinDelayTime = 3000.0f;
		private float fScatteredWildsSpinDuration = 7000.0f;

		private float fMysteryWildReelsFirstSpinStopDelay = 10000.0f;
		private float fMysteryWildReelsEffectsStartDelay = 1000.0f;
		private float fMysteryWildReelsReelplateFadeDuration = 500.0f;
		private float fMysteryWildReelsFirstWildPassDelay = 1000.0f;
		private float fTimeBetweenWildReelOverlayPasses = 400.0f;
		private float fTimeAfterPassesUntilWildReelOverlaysLand = 1000.0f;
		private float fWildReelOverlayMoveDuration = 1000.0f;

		/// <summary>
		/// The two smaller backdrop levels are fixed fractions of the 0.7 maximum: 0.75 × 0.7 =
		/// 0.525 and 0.5 × 0.7 = 0.35. If the maximum changes, these two do not follow it.
		/// </summary>
		private float fBackdropOverlayFadeMax = 0.7f;
		private float fBackdropOverlayThreeQuarters = 0.525f;
		private float fBackdropOverlayFadeHalf = 0.35f;

		private float fJackpotExitPicFadeDuration = 1000.0f;

		private long i64BaseCreditsForFreeSpins = 100;
		PS pSprite_OverlayMovie;
		PS pSprite_TransitionParticles;
		PhantomRect pRect_TransitionParticleClip;
		PhantomRect pRect_TransitionParticleReelPlateClip;
		PhantomRect pRect_HotoMovie;

		private float fBlackUnderlayOpacityLevel = 0.75f;

		private float fScatterWildFadeDuration = 1000.0f;
		private float fScatterWildFadeTimeBetweenReels = 800.0f;
		private float fTimeUntilFirstScatteredWildFadesIn = 1000.0f;
		private float fOverlayFadeMax = 0.8f;
		private float fOverlayFadeDuration = 500.0f;

		private int iCurrentMysteryFeature;
		/// <summary>
		/// Reset to 0 in InitPreAssetVariables.
		/// </summary>
		private int iCurrentReelSet;
		private int nBonusSymbolsLanded;

		private bool bIsCheatingMysteryJackpot;
		private bool bIsCheatingMysteryReelWilds;
		private bool bIsCheatingMysteryScatteredWilds;
		private bool bIsCheatingMysteryDrawPick;
		private int iCheatMysteryJackpotIndex;
		private int iCheatMysteryReelWildsIndex;
		private int iCheatMysteryScatteredWildsIndex;
		private int iCheatMysteryDrawPickIndex;

		private bool bIsCheatingWheelHoto;
		private bool bIsCheatingWheelSafe;
		private bool bIsCheatingWheelMIC;
		private bool bIsCheatingWheelPickUp;

		private int iCheatWheelHotoIndex;
		private int iCheatWheelSafeIndex;
		private int iCheatWheelMICIndex;
		private int iCheatWheelPickUpIndex;
		private int iCheatExtraSpinsIndex;

		PS pSprite_MiniJackpotValueText;
		PS pSprite_MaxiJackpotValueText;

		bool bShouldStopStoryboardMusic;

		PS pSprite_SpinDelay;
		PS pSprite_InfotextTimer;
		PS pSprite_BonusTimer;

		int[] iMysteryWildReels;

		bool bIsInfotextActionQueued;
		bool bIsInfotextToBeEnabled;

		long i64BonusAward;
		int iPostWheelBonus;
		PhantomArrayList<HydraPickemObject> pList_UnpickedObjects;
		PhantomArrayList<HydraPickemObject> pList_PickemObjects;

		PS pSprite_M_MysteryFeatureBanner;
		PS pSprite_M_ScatteredWildsOverlay;
		PS pSprite_M_BlackOverlay;

		PhantomPoint pVector_OverlayScaleToReels;
		PhantomPoint pVector_OverlayScaleToScreen;

		PS pSprite_M_FullReelWildsReelplate;
		PS[] pSprites_M_FullReelWildsOverlaysPassing;
		PS[] pSprites_M_FullReelWildsOverlaysLanding;
		PS[] pSprites_M_FullReelWildsOverlays;

		PhantomArrayList<PS> pList_JackpotPickemButtonSprites;
		PS[] pSprites_CoverUps;
		PS pSprite_M_JackpotPickemPickOne;
		PS pSprite_M_JackpotPickemYouWon;
		PS pSprite_M_JackpotPickemExitPic;

		PhantomArrayList<SlotSymbolPosition> pList_ScatteredWildSlotPositions;

		PhantomArrayList<PS> pList_ScatteredWildOverlays;
		PS pSprite_ScatteredWildsOverlay;

		int iCheatDrawIndex;

		PS pSprite_DrawingBackground;

		PhantomArrayList<bool> pList_DrawingPickemRemainsUnpicked;
		PhantomArrayList<int> pList_OrderedDrawingPickemPrizes;
		PhantomArrayList<int> pList_ButtonIndicesNotContributingToFinalPrize;
		PhantomArrayList<int[]> pList_ButtonPrizesAndIndicesPossiblyContributingToFinalPrize;

		PhantomArrayList<int> pList_DrawingPrizeValues;
		PhantomArrayList<PS> pList_DarkenedButtonOverlays;

		PS pSprite_DrawingTally;
		PS pSprite_DrawingTallyText;

		/// <summary>
		/// Each drawing-bonus sprite array holds one entry per picture, so the arrays are indexed
		/// in step with nPicksPerPicture.
		/// </summary>
		int[] nPicksPerPicture;
		PS[] pSprites_DrawingPictures;
		PS[] pSprites_DrawingPictureUnwon;
		PS[] pSprites_DrawingFrames;
		PS[] pSprites_DrawingPickemUnderlays;
		PS[] pSprites_DrawingPrizeText;

		HydraPhantomButtonPalette buttonPalette_DrawingCheats;

		float fDrawingPickemRevealDuration = 250.0f;
		float fDrawingPickemUnpickedRevealDuration = 1000.0f;
		float fDrawingMovieTimeTillMovieIsFullScreen = 1000.0f;
		float fDrawBonusExitTransitionDuration = 2000.0f;

		/// <summary>
		/// Number of buttons in the drawing pick bonus.
		/// </summary>
		int nDrawingPickemCount = 10;

		PS pSprite_WheelBonusBackground;
		PS pSprite_WheelTouchToSpin;
		PS pSprite_WheelBonusStick;
		PS pSprite_WheelSpinAgain;
		PS pSprite_WheelTallyBackground;
		PS pSprite_WheelTallyText;
		float fWheelDegrees;
		float[] fWheelSpinDegrees = { 56.2f, 81.3f, 105.9f, 130.5f, 155.3f, 180.7f, 206.2f, 230.5f, 254.5f, 278.5f, 302.6f };
		float fDegreesTillSound = 30.0f;
		long i64WheelBonusAward;
		PhantomArrayList<int> pList_WheelBonusPrizes;

		int[] iWheelCreditIndices = { 1, 3, 4, 5, 6, 7, 9 };

		int nCheatSpins;

		PS pSprite_SafeBackground;
		PS pSprite_SafeMultiplierBackground;
		PS pSprite_HackyButtonFadeUsingMultiplierBackground;

		PhantomArrayList<HydraPickemObject> pList_SafeMultiplierPickems;
		PhantomArrayList<PS> pList_SafeMultiplierGraphics;
		PS[] pSprites_SafeCreditText;
		PS[] pSprites_CheatSafeCreditText;
		PS[] pSprites_SafeCreditBlobs;
		PS pSprite_WinningSafeCreditText;
		PS pSprite_WinningSafeCreditBlob;

		PS pSprite_SafeDarkOverlay;
		PS pSprite_SafePickOne;
		PS pSprite_SafePickAnItem;
		PS pSprite_SafeTallyBackground;
		PS pSprite_SafeTally;
		PS pSprite_SafeTallyText;

		PS pSprite_SafeTallySubText;

		PS pSprite_MultiplierHighlightBlinkTimer;
		float fMultiplierBlinkTimer = 1000.0f;

		int iMultiplierValue;

		PS pSprite_PickupBackground;
		PS pSprite_PickupTallyBackground;
		PS pSprite_PickupTallyText;
		PS[] pSprites_PickupCashPrizes;
		PS[] pSprites_PickupMultipliers;
		int[] iPickupPrizeTypes;
		PS pSprite_PickUpSelectionFrame;
		/// <summary>
		/// Sizes iPickupPrizeTypes in InitPreAssetVariables, so that array holds one prize type per
		/// pickup pick.
		/// </summary>
		int nPickupPickemCount = 24;
		int iLastPickedPrizeID;

		int iPickupCurrentRow;
		/// <summary>
		/// Sizes the iPickupPickemPrizesAtRow array, giving one prize list slot per row.
		/// </summary>
		int nPickupHighestRow = 6;
		PhantomArrayList<int>[] iPickupPickemPrizesAtRow;
		PS pSprite_PickupMeter;
		PS pSprite_PickupMeterText;

		CreditAccumulator pPickupAccumulator;
		int iRowPicked;

		PS pSprite_HotoPickBackground;
		PS pSprite_HotoReelplateDupe;
		HydraPhantomButton[] pButtons_HotoPicks;

		PS pSprite_HotoTallyBackground;
		PS pSprite_HotoTallyText;
		PhantomPoint pPoint_HotoTallyOffScreen;
		PhantomPoint pPoint_HotoTallyOnScreen;
		PhantomPoint pPoint_HotoTallyTextOffScreen;
		PhantomPoint pPoint_HotoTallyTextOnScreen;
		bool bIsHotoExpandActivatingThisSpin;
		PhantomArrayList<SlotSymbolPosition> pList_HotoSymbolExpansionPositions;
		PhantomArrayList<PS> pList_HotoSymbolExpansionOriginalSprites;
		PhantomArrayList<PS> pList_HotoSymbolExpansionExtraSprites;

		PS pSprite_HotoBannerBonusReels;
		PS pSprite_HotoBannerMultiplier;
		/// <summary>
		/// Set to 1 in InitPreAssetVariables, so a payout scaled by it is unchanged until it is set
		/// to something else.
		/// </summary>
		int iHotoPayoutMultiplier;

		/// <summary>
		/// Compile-time constant, so it cannot vary per instance.
		/// </summary>
		const int nMicSpins = 10;
		bool bDidAwardMicExtraSpin;
		PS pSprite_MicStartBackground;
		PS pSprite_MicTouchToStart;
		PS pSprite_MicTallyText;
		PS pSprite_MicTallyBackground;
		PhantomPoint pPoint_MicTallyOffScreen;
		PhantomPoint pPoint_MicTallyOnScreen;
		PhantomPoint pPoint_MicTallyTextOffScreen;
		PhantomPoint pPoint_MicTallyTextOnScreen;

		PS pSprite_FoaK;

		PhantomArrayList<SlotSymbolPosition> pList_ClockPositionsThisSpin;

		/// <summary>
		/// Jagged flags with one inner array per reel, matching the layout of the jagged sprite
		/// arrays that follow.
		/// </summary>
		bool[][] isALockedWild;

		PS[][] pSprites_GreyCircles;
		PS[][] pSprites_LockWildAppearances;
		PS[][] pSprites_LockWildsOnPaylines;

		PhantomRect pRect_MicReels;
		PS pSprite_MicFreeSpin;
		PS pSprite_MicCreditsBackground;
		PS pSprite_MicCreditsText;
		int[] iMicPrizes;
		HydraPhantomButtonPalette pPalette_MicCheats;
		PS[] pSprites_MicCheats;

		/// <summary>
		/// A 3×3 grid allocated in InitPreAssetVariables; every entry starts false.
		/// </summary>
		bool[][] bHaveCheckmarksAppeared;
		PS[][] pSprites_Checkmarks;
		PS pSprite_ScratchTillYouMatch;

		int iBonusSubstate;

		public float fTimeToWaitForMovie = 5000.0f;

		CreditAccumulator bonusAccumulator;
		CreditAccumulator micClockAccumulator;

		float fMicCreditsMaxScale = 0.5f;
		/// <summary>
		/// Public width used once in InitCoords to size pRect_HotoMovie. Changing it after
		/// InitCoords has run does not resize that rect.
		/// </summary>
		public float fWidth = 0.5f;

		/// <summary>
		/// Returns a fixed name string, the same for every instance.
		/// </summary>
		public override string GetSlotName() {
			const string titanicConfigComment = "Titanic";
			return titanicConfigComment;
		}	// GetSlotName(...);

		/// <summary>
		/// Runs before any asset is loaded, so it only sets numbers and allocates empty containers.
		/// The asset-dependent fields are filled in by the later init hooks.
		/// </summary>
		public override void InitPreAssetVariables() {
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 25;
			nCheatSpins = 0;

			// Copies m_iNumberOfPaylines only after it has been set to 25, so all 25 lines are
			// bet. Swapping the two assignments would copy the previous value.
			this.m_iPaylinesBetCount = m_iNumberOfPaylines;
			this.m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

			m_iFeatureBet = 25;

			// The reel sets' payline renderers later run at a quarter of m_fPaylineCycleRate.
			SetBasePaylineCycleRate(2000.0f);

			pSprite_SpinDelay = new PS();
			pSprite_InfotextTimer = new PS();

			pSprite_Sounds = new PS();

			pSprite_StoryboardMusicTimer = new PS();

			pSprite_BonusTimer = new PS();

			pList_PickemObjects = new PhantomArrayList<HydraPickemObject>();
			pList_UnpickedObjects = new PhantomArrayList<HydraPickemObject>();

			pList_JackpotPickemButtonSprites = new PhantomArrayList<PS>();

			pList_ScatteredWildOverlays = new PhantomArrayList<PS>();
			pList_ScatteredWildSlotPositions = new PhantomArrayList<SlotSymbolPosition>();

			pList_ButtonIndicesNotContributingToFinalPrize = new PhantomArrayList<int>();
			pList_ButtonPrizesAndIndicesPossiblyContributingToFinalPrize = new PhantomArrayList<int[]>();
			pList_DarkenedButtonOverlays = new PhantomArrayList<PS>();

			pList_WheelBonusPrizes = new PhantomArrayList<int>();

			pList_SafeMultiplierPickems = new PhantomArrayList<HydraPickemObject>();
			pList_SafeMultiplierGraphics = new PhantomArrayList<PS>();

			pSprite_MultiplierHighlightBlinkTimer = new PS();

			// Only the outer array of six slots is allocated here; each row's list stays null
			// until something assigns it.
			iPickupPickemPrizesAtRow = new PhantomArrayList<int>[nPickupHighestRow];

			iPickupPrizeTypes = new int[nPickupPickemCount];

			pList_HotoSymbolExpansionOriginalSprites = new PhantomArrayList<PS>();
			pList_HotoSymbolExpansionExtraSprites = new PhantomArrayList<PS>();

			iHotoPayoutMultiplier = 1;

			// Builds the 3×3 checkmark grid row by row, because a jagged array's inner arrays
			// start out null.
			bHaveCheckmarksAppeared = new bool[3][];
			for (int i = 0; i < bHaveCheckmarksAppeared.Length; i++) {
				bHaveCheckmarksAppeared[i] = new bool[3];
			}

			iCurrentReelSet = 0;

			buttonPalette_DrawingCheats = new HydraPhantomButtonPalette();

			pPalette_MicCheats = new HydraPhantomButtonPalette();

			pList_HotoSymbolExpansionPositions = new PhantomArrayList<SlotSymbolPosition>();

			pList_ClockPositionsThisSpin = new PhantomArrayList<SlotSymbolPosition>();
		}	// InitPreAssetVariables()

		/// <summary>
		/// Reads pAssetMap_Sounds, so it throws if called before InitializeAssetMaps has created
		/// that map.
		/// </summary>
		public override PhantomSample GetIntroMusic() {
			return pAssetMap_Sounds.pSample_TI_MJ_Pick;
		}	// GetIntroMusic()

		public override void AddSlotEventListeners() {
			base.AddSlotEventListeners();

			// Registers HandlePayoutFinished for FINISHED_PAYOUT after the base listeners are
			// added, so it is one more listener alongside the base class's own.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, new SlotEventDispatcher.EventHandler(HandlePayoutFinished));
		}	// AddSlotEventListeners()

		protected override void InitializeAssetMaps() {
			base.InitializeAssetMaps();

			// Both maps are built from the same atlas and registered with assetMapManager, which
			// the later hooks depend on.
			pAssetMap_Titanic = new TitanicAssetMap(atlas);
			pAssetMap_Sounds = new TitanicSoundAssetMap(atlas);

			assetMapManager.Add(pAssetMap_Titanic);
			assetMapManager.Add(pAssetMap_Sounds);
		}	// InitializeAssetMaps()

		protected override void InitCoords() {
			base.InitCoords();

			CoordLoader titanicCoords = pAssetMap_Titanic.pCoords;

			// Each off-screen point is a clone of its on-screen point with y lowered by exactly 1.
			// Cloning first keeps the on-screen point unchanged when the copy is shifted.
			pPoint_HotoTallyOnScreen = titanicCoords.GetMidPoint(139);
			pPoint_HotoTallyOffScreen = pPoint_HotoTallyOnScreen.Clone();
			pPoint_HotoTallyOffScreen.y--;
			pPoint_HotoTallyTextOnScreen = titanicCoords.GetMidPoint(140);
			pPoint_HotoTallyTextOffScreen = pPoint_HotoTallyTextOnScreen.Clone();
			pPoint_HotoTallyTextOffScreen.y--;

			pPoint_MicTallyOnScreen = titanicCoords.GetMidPoint(129);
			pPoint_MicTallyOffScreen = pPoint_MicTallyOnScreen.Clone();
			pPoint_MicTallyOffScreen.y--;
			pPoint_MicTallyTextOnScreen = titanicCoords.GetMidPoint(130);
			pPoint_MicTallyTextOffScreen = pPoint_MicTallyTextOnScreen.Clone();
			pPoint_MicTallyTextOffScreen.y--;

			// The particle clip and the reel-plate clip start as copies of the same coordinate
			// rect 0 that InitBaseGameCoords installs as the base game area.
			pRect_TransitionParticleClip = pAssetMap_Titanic.pCoords.GetRect(0);
			pRect_TransitionParticleReelPlateClip = pRect_TransitionParticleClip.Clone();

			pRect_HotoMovie = new PhantomRect();
			// The movie rect is centred on the reel-plate clip and is as tall as it, with width
			// fWidth. With the default 0.5, it is 0.5 wide at that centre.
			pRect_HotoMovie.CreateRectFromCenterCoord(pRect_TransitionParticleReelPlateClip.Center().x, pRect_TransitionParticleReelPlateClip.Center().y, fWidth, pRect_TransitionParticleReelPlateClip.h);
		}	// InitCoords()

		protected override void InitBaseGameCoords() {
			base.InitBaseGameCoords();
			// Replaces entry 0 of the base coordinates with the Titanic rect 0, so the base layout
			// and the transition clips share one area.
			pList_HydraBaseCoords.ReplaceAt(0, pAssetMap_Titanic.pCoords.GetRect(0));
		}	// InitBaseGameCoords()

		public override void InitButtons() {
			base.InitButtons();

			CoordLoader titanicCoords = pAssetMap_Titanic.pCoords;

			// Creates four pick buttons from consecutive coordinate rects 143 to 146. Each starts
			// disabled, and all share OnHotoPickSelected as handler; event IDs 0 to 3 tell them
			// apart. For example, the third button uses rect 145 and event ID 2.
			pButtons_HotoPicks = new HydraPhantomButton[4];
			int coordIndex = 143;
			for (int i = 0; i < pButtons_HotoPicks.Length; i++) {
				PhantomRect buttonBounds = titanicCoords.GetRect(coordIndex + i);
				pButtons_HotoPicks[i] = new HydraPhantomButton(buttonBounds, buttonBounds.Center(), assetMap_HydraBase.pTexture_whiteBox);
				pButtons_HotoPicks[i].SetEnabled(false);
				pButtons_HotoPicks[i].buttonEventHandler = OnHotoPickSelected;
				pButtons_HotoPicks[i].SetEventID(i);
			}
		}	// InitButtons()

		public override void InitMathModel() {
			base.InitMathModel();

			// The Titanic math loader is attached before InitMathVars is called, so the variables
			// are initialized with that data in place.
			mathModel = new TitanicMathModel();
			(mathModel as TitanicMathModel).SetMathLoader(pAssetMap_Titanic.pMaths);
			mathModel.InitMathVars();
		}	// InitMathModel()

		protected override void InitSymbolRanks() {
			base.InitSymbolRanks();
		}	// InitSymbolRanks()

		public override void InitPaylineRenderer() {
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_25_Lines_Titanic();
		}	// InitPaylineRenderer()

		protected override void InitSymbolLists() {
			base.InitSymbolLists();

			// Only the width and height of this rect are used, as the size of every symbol.
			PhantomRect symbolRect = new PhantomRect(0, 0, 0.121875f, 0.2f);

			// IDs are split into three animation groups, and the shared counter carries over from
			// one loop to the next. IDs 0–17 use group 0 directly, 18–28 use group 1 at ID − 18,
			// and 29–40 use group 2 at ID − 29. For example, ID 20 takes pAnims_Symbols[1][2].
			pSymbols = new HydraSymbol[41];

			int baseGameReel1 = 0;
			for (; baseGameReel1 < 18; baseGameReel1++)
			{
				pSymbols[baseGameReel1] = new HydraSymbol(baseGameReel1, pAssetMap_Titanic.pAnims_Symbols[0][baseGameReel1], symbolRect.w, symbolRect.h);
				// Special case symbols
				if (baseGameReel1 == 11)
				{
					// Symbol 11 alone gets the bonus trigger composition as its animation, in
					// addition to its normal frames.
					pSymbols[baseGameReel1].SetAECompAsSymbolAnimation(pAssetMap_Titanic.pAEComp_BonusTriggerAECompData);
				}

				// Pays come from mathModel, so InitMathModel must have run before this hook or the
				// call fails on a null model.
				pSymbols[baseGameReel1].SetSymbolPay(mathModel.GetHydraSymbolPays(baseGameReel1));
			}

			for (; baseGameReel1 < 29; baseGameReel1++)
			{
				pSymbols[baseGameReel1] = new HydraSymbol(baseGameReel1, pAssetMap_Titanic.pAnims_Symbols[1][baseGameReel1 - 18], symbolRect.w, symbolRect.h);
				pSymbols[baseGameReel1].SetSymbolPay(mathModel.GetHydraSymbolPays(baseGameReel1));
			}

			for (; baseGameReel1 < 41; baseGameReel1++)
			{
				pSymbols[baseGameReel1] = new HydraSymbol(baseGameReel1, pAssetMap_Titanic.pAnims_Symbols[2][baseGameReel1 - 29], symbolRect.w, symbolRect.h);
				pSymbols[baseGameReel1].SetSymbolPay(mathModel.GetHydraSymbolPays(baseGameReel1));
			}

			SetupIndividualSymbols();
		}	// InitSymbolLists()


		protected override void InitReelSets() {
			base.InitReelSets();

			// Builds one reel set per probability set ID, from 0 up to but not including
			// NUM_PROB_SETS. Each InitReelSet call appends to pListReelSets, so list positions
			// match IDs as long as the list is empty when the loop starts.
			TitanicMathModel titanicMathModel = mathModel as TitanicMathModel;
			for (int reelSetID = 0; reelSetID < (int)ReelSetIDs.NUM_PROB_SETS; reelSetID++) {
				InitReelSet(reelSetID, m_iBetPerLine, pSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), titanicMathModel.GetReelProbsForSet(reelSetID));
			}

			// InitReelSet leaves every set inactive, invisible and silent for line info; only the
			// base game set is switched back on here.
			HydraReelSet baseGameReelset = pListReelSets.At((int)ReelSetIDs.BASE_GAME_PROBS_ID);
			baseGameReelset.SetIsActive(true);
			baseGameReelset.SetIsVisible(true);
			baseGameReelset.SetDoBroadcastLineInfo(true);
		}	// InitReelSets()

		/// <summary>
		/// Builds one reel set, adds it to pListReelSets, and leaves it inactive. The base game
		/// gets the Titanic reel set class and the others the generic one. The HOTO double column
		/// set takes its payout multiplier from GetMultiplierForHotoPayout; every other set uses
		/// GetMultiplierForPayout.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs) {
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet reelSet;

			if (reelSetID == (int)ReelSetIDs.BASE_GAME_PROBS_ID) {
				reelSet = new TitanicReelSet();
			}
			else {
				reelSet = new HydraReelSet();
			}

			reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);

			if (reelSetID != (int)ReelSetIDs.HOTO_DOUBLE_COLUMN_PROBS_ID) {
				reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			}
			else {
				reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForHotoPayout);
			}

			reelSet.SetReelSetID(reelSetID);

			reelSet.AttachPaylineShapes(paylines);
			reelSet.AttachPaylineColors(paylineColors);

			reelSet.SetBetPerLine(m_iBetPerLine);
			reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			// The reel count comes from the payline width, so five-column paylines give five
			// reels. reelProbs must hold at least that many strips, or the indexing in the loop
			// below fails.
			reelSet.SetNumberOfReels(paylines[0].Length);

			HydraSlotReel reel;
			for (int reelIndex = 0; reelIndex < paylines[0].Length; reelIndex++) {
				reel = new HydraSlotReel(reelIndex, symbols, reelProbs[reelIndex], 3, GetClipRectForReel(reelSetID, reelIndex), true);
				reel.SetDoesReelWindUpBeforeSpinning(false);

				// The same bounce height, one twelfth, is set for all three arguments.
				reel.SetBounceHeight(
										1.0f * (1.0f / 12.0f),
										1.0f * (1.0f / 12.0f),
										1.0f * (1.0f / 12.0f)
									);

				reel.fBouncePixelsPerSecond = 0.0008f;

				// The last reel gets the fifth stop sound and every earlier reel the shared one.
				// With five reels, reels 0–3 use ReelStop1_4 and reel 4 uses ReelStop5. Only the
				// base game set attaches these sounds; the feature sets' reels stop without one.
				PhantomSample stopSound = (reelIndex < paylines[0].Length - 1) ? pAssetMap_Sounds.pSample_ST_BG_ReelStop1_4 : pAssetMap_Sounds.pSample_ST_BG_ReelStop5;
				if (reelSetID == (int)ReelSetIDs.BASE_GAME_PROBS_ID) {
					reel.SetReelStopSound(stopSound);
				}


				reelSet.Add(reel);
			}

			if (HydraReelSlotGame.CONFIG_UsingInGameDashboard) {
				reelSet.SetMessageFont(assetMap_HydraBase.pFont_BaseText);
			}
			// The renderer cycles at a quarter of the game's payline cycle rate, which is 500 when
			// that rate is 2000. It is clipped to the reel set's own clip rect.
			HydraPaylineRenderer renderer = new TitanicPaylineRenderer(m_fPaylineCycleRate * 0.25f, reelSet.GetClipRect());
			reelSet.AttachPaylineRenderer(renderer);
			// Init runs while the set is still in its default state. The set is then deactivated,
			// and only InitReelSets re-enables the base game set.
			reelSet.Init();

			reelSet.SetIsActive(false);
			reelSet.SetIsVisible(false);
			reelSet.SetDoBroadcastLineInfo(false);

			pListReelSets.Add(reelSet);
		}	// InitReelSet()

		public override void InitPhantomTextures() {
			base.InitPhantomTextures();
			// Sets the Titanic reel plate image as the drawable behind the reels, in place of
			// whatever the base set.
			reelPlateDrawable = pAssetMap_Titanic.pTexture_BGReelPlate;
		}	// InitPhantomTextures()
	}	// TitanicSlotGame : HydraReelSlotGame
}	// RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic;
