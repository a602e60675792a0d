/*
 * Runs a three-reel, five-row mechanical slot with a pick-then-spin wheel bonus, supplying
 * game-specific assets, symbols, reels, sounds and bonus logic through the HydraReelSlotGame
 * hooks. During base play HandleReelLandedEvent stops the reels one after another with a 400 ms
 * gap, counting tracked symbols and queuing landing sounds and overlays as each reel lands. When a
 * payline shows one of symbols 10, 9, 8 or 7 on every reel, AddPrePayBonusRoundsToQueue queues
 * bonus 101, which runs as a state machine: SwitchToState calls the old sub-state's exit delegate
 * and the new one's enter delegate, and UpdateMonopolyWheelBonus calls the current update delegate
 * each frame. Most sub-states queue a dummy action on pSprite_BonusTimer and advance once it
 * completes, while the outcome comes from the math model in advance as nSpinResults and the prize
 * list, unless cheat toggles override it. When bInstaSpinsEnabled is set, most animation and sound
 * is skipped and picks are made automatically.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using RENNOTIA.Foundation.Slot.Hydra ;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds
{
	//---------------------

	public class MonopolyWheelLuxuryDiamondsSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Game-specific asset map: coordinate rects, symbol animations, bonus compositions,
		/// textures, fonts, cue lists and the math loader all come from here.
		/// </summary>
		private MonopolyWheelLuxuryDiamondsAssetMap pAssetMap_Mono ;
		/// <summary>
		/// Shared mechanical-reel asset map, used here for the reel stop sound, the celebration
		/// bang-up loop and stinger, and the storyboard sample array.
		/// </summary>
		private ThreeReelMechTORVOVANAssetMap pAssetMap_Mech ;

		/// <summary>
		/// The twelve reel symbols, indexed by symbol ID. Most take their pays from the math model
		/// entry of the same index; 7, 8, 9 and 10 are overwritten with the pays of their partner
		/// symbols 2, 3, 4 and 6.
		/// </summary>
		private HydraSymbol[] pSymbols ;

		/// <summary>
		/// One layout rect per reel, read from coordinate entries 4, 5 and 6 in InitCoords and
		/// handed to each HydraSlotReelMechanical.
		/// </summary>
		private PhantomRect[] pRects_Reel ;

		/// <summary>
		/// Supplies the index of the next storyboard sample in pSamples_NorvaTix; built over 0 to
		/// the array length in InitPostAssetVariables.
		/// </summary>
		private RandomWithoutRepeat pRWR_Storyboard ;

		/// <summary>
		/// Used only for its action queue: sounds are queued on it with a start time and play when
		/// UpdateGameObjects updates it, so it must be updated every frame for any queued sound to
		/// fire.
		/// </summary>
		private PhantomSprite		pSprite_Sounds ;

		//--------------
		//  MECHS
		//--------------

		private float fBaseReelStopDelay = 400f ;
		/// <summary>
		/// Rows 2 to 4 inclusive are the rows HandleLandedSymbolSoundsAndGfx inspects on each
		/// landed reel; rows 0 and 1 of the five-row strip are skipped.
		/// </summary>
		private int nFirstRow = 2 ;
		private int nLastRow = 4 ;

		//--------------
		//  BONUS
		//--------------

		private const int MONO_WHEEL_BONUS_ID = 101 ;
		/// <summary>
		/// Property and wheel wedge ID that pays the progressive amount instead of a table value,
		/// and that ends the bonus without a second pick.
		/// </summary>
		private const int PROPERTY_FREE_PARKING = 1 ;
		/// <summary>
		/// Prize code from the pick stage that shows no hotel multipliers and gives the player the
		/// second-chance choice after the first wheel spin.
		/// </summary>
		private const int PRIZE_CODE_CHANCE = 4 ;

		/// <summary>
		/// No dictionary holds this key, so SwitchToState( NO_BONUS ) runs the last exit delegate
		/// and then falls through to CheckPayoutStatus.
		/// </summary>
		private const int NO_BONUS = -1 ;
		/// <summary>
		/// Sub-state IDs. The numeric order is not the play order: the flow goes TRANS_IN, INITIAL,
		/// WAIT_FOR_PICK, REVEAL_PRIZE, MOVE_PRIZE, REVEAL_HOTELS, MOVE_WHEEL_IN, WAIT_TO_SPIN or
		/// straight to SPIN, STOP_SPINNING, MOVE_OUT_WHEEL, SHOW_WHEEL_WIN, then END or the three
		/// SECOND_PICK states, and finally TRANS_OUT.
		/// </summary>
		private const int BONUS_STATE_TRANS_IN = 9000 ;
		private const int BONUS_STATE_INITIAL = 9001 ;
		private const int BONUS_STATE_WAIT_FOR_PICK = 9002 ;
		private const int BONUS_STATE_REVEAL_PRIZE = 9003 ;
		private const int BONUS_STATE_MOVE_PRIZE = 9004 ;
		private const int BONUS_STATE_REVEAL_HOTELS = 9005 ;
		private const int BONUS_STATE_MOVE_WHEEL_IN = 9006 ;
		private const int BONUS_STATB_WAIT_TO_SPIN = 9007 ;
		private const int BONUS_STATE_SPIN = 9008 ;
		private const int BONUS_STATE_STOP_SPINNING = 9009 ;
		private const int BONUS_STATE_SHOW_WHEEL_WIN = 9010 ;
		private const int BONUS_STATE_SECOND_PICK_START = 9011 ;
		private const int BONUS_STATE_SECOND_PICK_WAIT = 9012 ;
		private const int BONUS_STATE_SECOND_PICK_END = 9013 ;
		private const int BONUS_STATE_END = 9014 ;
		private const int BONUS_STATE_TRANS_OUT = 9015 ;
		private const int BONUS_STATE_MOVE_OUT_WHEEL = 9016 ;

		/// <summary>
		/// Key of the active sub-state in the three delegate dictionaries; -1 before the first
		/// bonus, so the first SwitchToState finds no exit delegate to run.
		/// </summary>
		private int nBonusState ;
		/// <summary>
		/// Timer made from a sprite's action queue: enter delegates queue a dummy action at a
		/// future time, and update delegates poll ActionsComplete to decide when to move on.
		/// </summary>
		private PhantomSprite pSprite_BonusTimer ;
		/// <summary>
		/// Holds the base game in UpdateSpinningReelsState until a dummy action queued 400 ms after
		/// the last reel lands has completed.
		/// </summary>
		private PhantomSprite pSprite_NorvaTixTimer ;

		/// <summary>
		/// Enter and exit delegates receive the switch timestamp; update delegates take no
		/// arguments and are polled every frame. Each state ID has an entry in all three
		/// dictionaries.
		/// </summary>
		private Dictionary<int, Action<float>> bonusEnterFuncs ;
		private Dictionary<int, Action> bonusUpdateFuncs ;
		private Dictionary<int, Action<float>> bonusExitFuncs ;

		/// <summary>
		/// Symbol index to a map from landing count (1 to 3) to the sample to play. Key 13 is used
		/// for the bonus-line sound, where the count is the number of reels landed so far.
		/// </summary>
		private Dictionary<int, Dictionary<int, PhantomSample>> pDict_LandedSymbolSounds ;
		/// <summary>
		/// Per-spin landing counters for the tracked symbols; cleared in ResetSymbolLandCounts at
		/// the start of every spin.
		/// </summary>
		private Dictionary<int, int> pDict_LandedSymbolCounts ;
		/// <summary>
		/// One dim overlay per reel, moved onto the symbol that just landed and pulsed by
		/// PlayLandingOverlay.
		/// </summary>
		private PhantomSprite[] pSprites_LandingOverlays ;
		private PhantomSprite pSprite_Reelframe ;

		private PhantomSprite pSprite_BonusTransitionIntro ;
		private PhantomSprite pSprite_BonusBackground ;
		private PhantomSprite pSprite_Bonus_PickWheel ;
		private PhantomSprite pSprite_JackpotSpark ;
		private PhantomSprite pSprite_Bonus_MWBoard ;
		private PhantomSprite pSprite_PressToSpinWheel ;
		private PhantomSprite pSprite_GreenOverlayFadeIn ;
		private PhantomSprite pSprite_EndLocationForRevealedCard ;
		/// <summary>
		/// Pick textures placed on pick-wheel layers 5 to 9 in order, so list index, button event
		/// ID and nPickedButton all share the same 0 to 4 numbering.
		/// </summary>
		private List<PhantomSprite> pList_PickWheelSprites ;
		/// <summary>
		/// Glow compositions placed on pick-wheel layers 0 to 4, started when picking opens and
		/// stopped when it closes.
		/// </summary>
		private List<PhantomSprite> pList_PickWheelGlowSprites ;
		/// <summary>
		/// Holds the chosen card's transition composition and its burst particle until
		/// EnterMovePrizeSubState moves them into pList_WheelToCardTransitionSprite.
		/// </summary>
		private List<PhantomSprite> pList_RevealSprites ;
		/// <summary>
		/// Card sprites that fly from the pick wheel to the board; hidden again in
		/// ExitStopSpinningSubState.
		/// </summary>
		private List<PhantomSprite> pList_WheelToCardTransitionSprite ;
		/// <summary>
		/// Grey cards shown on the four buttons the player did not pick.
		/// </summary>
		private List<PhantomSprite> pList_GreyCardSprites ;
		/// <summary>
		/// Prize previews shown on the pick wheel when cheating is enabled in the config; faded to
		/// half or fully hidden by the wheel cheat toggle.
		/// </summary>
		private List<PhantomSprite> pList_CheatSprites ;
		private List<HydraPhantomButton> pList_WheelCheatButtons ;
		private List<HydraPhantomButton> pList_SecondChanceButtons ;
		/// <summary>
		/// Prize code to the hotel multiplier sprites created for it on the board; at most one
		/// entry per bonus.
		/// </summary>
		private Dictionary<int, List<PhantomSprite>> pDict_PropertyMultipliers ;
		/// <summary>
		/// Board composition layer that holds each property's highlight particle.
		/// </summary>
		private Dictionary<int, int> pDict_PropertiesToHighlighterLayerIndices ;
		/// <summary>
		/// Property to the prize code whose hotels double it; WasPropertyWorthDouble compares this
		/// with nPickedPrize.
		/// </summary>
		private Dictionary<int, int> pDict_PropertiesToWheelPickPrizeIndices ;
		private Dictionary<int, NewPhantomParticleSystem> pDict_PropertiesToHighlighterParticles ;
		private PhantomSprite pSprite_PropertyHighlight ;
		private List<int> pList_OrderedGreyCardToRevealedCardLayers ;
		private List<PhantomSprite> pList_JackpotParticles ;

		private PhantomSprite pSprite_PropertyBase ;
		private PhantomSprite pSprite_PropertyTitle ;
		private PhantomSprite pSprite_PropertyText ;
		private PhantomSprite pSprite_FreeParkingText ;
		private PhantomSprite pSprite_BigWinMoneyFall ;

		/// <summary>
		/// The bonus wheel with 23 wedges whose IDs are the property IDs stored in nSpinResults.
		/// </summary>
		private HydraWheel pWheel_MonopolyLux ;
		private List<HydraPhantomButton> pList_PickWheelButtons ;
		private List<HydraPhantomButton> pList_PressToSpinButtons ;
		/// <summary>
		/// Prize list drawn by the math model in SetupPrizesFromMath; entry 0 is awarded for any
		/// pick unless the wheel cheat is on.
		/// </summary>
		private PhantomPickemPrizeList pPrizeList_WheelPick ;
		/// <summary>
		/// The five prize codes shuffled per bonus; the picked code is removed and the remaining
		/// four are popped to label the grey cards.
		/// </summary>
		private PhantomArrayList<int> pList_PrizeIndicesToMakeGreySprites ;
		/// <summary>
		/// Button index 0 to 4 the player picked; -1 until a pick is made.
		/// </summary>
		private int nPickedButton ;
		/// <summary>
		/// Prize code 0 to 4 from the pick stage; decides the hotels shown, the double-award check
		/// and whether a second chance exists.
		/// </summary>
		private int nPickedPrize ;
		private float fPaylineCycleRate ;
		/// <summary>
		/// Row of nSpinResults in use: 0 for the first wheel spin, 1 after the player takes the
		/// second chance.
		/// </summary>
		private int nCurrentSpin ;
		/// <summary>
		/// Per-spin results from the math model: index 0 is the winning wedge and property ID,
		/// index 1 its value; a cheat wedge overwrites both.
		/// </summary>
		private int[][] nSpinResults ;
		/// <summary>
		/// Set on entering SECOND_PICK_START so the choice is offered at most once per bonus.
		/// </summary>
		private bool bHasUsedSecondChance ;
		/// <summary>
		/// True when the player chose to spin again; makes the wheel drop straight into a spin and
		/// skips the intro music on that spin.
		/// </summary>
		private bool bDidChooseSecondChance ;
		private PhantomSprite pSprite_WheelDropIn ;
		private PhantomSprite pSprite_Wheel ;

		private int nCheatWheelButtonIndex ;
		/// <summary>
		/// Toggled from the cheat window; makes the pick button choose the prize list entry and
		/// shows wedge buttons on the wheel.
		/// </summary>
		private bool bIsCheatingWheel ;
		/// <summary>
		/// Wedge chosen through a cheat wheel button, or -1 to use the math result; reset on each
		/// entry to WAIT_TO_SPIN.
		/// </summary>
		private int nCheatWheelWedgeId ;

		private int nOnlyWantsSecondChanceIndex ;
		/// <summary>
		/// Toggled from the cheat window; its text colour shows its state.
		/// </summary>
		private bool bOnlyWantsSecondChance ;

		private PhantomSprite pSprite_MrMonopoly ;
		private PhantomSprite pSprite_Dog ;
		private PhantomSprite pSprite_SecondChancePick ;
		private PhantomSprite pSprite_BestOptionLeft ;
		private PhantomSprite pSprite_BestOptionRight ;
		private PhantomSprite pSprite_SecondChanceText ;
		private PhantomSprite pSprite_SecondChanceGlow ;
		private PhantomSprite pSprite_SecondChanceDim ;

		/// <summary>
		/// Wheel motion settings passed to HydraWheel in CreateWheel; assigned in
		/// InitPostAssetVariables.
		/// </summary>
		private float fWheelRampUpLength ;
		private float fWheelMaxSpeedLength ;
		private float fWheelSlowDownLength ;
		private float fMaxSpeed ;

		private PhantomSprite pSprite_Cues ;

		/// <summary>
		/// Set only under insta spins, from the math model's keep advice, and used by
		/// EnterSecondPickWaitSubState to answer the choice automatically.
		/// </summary>
		private bool bShouldWeKeepIt ;

		/// <summary>
		/// Index of the cue most recently chosen from whichever cue list the last state used; later
		/// states stop that same cue by this index, so it must not be re-rolled between the play
		/// and the stop.
		/// </summary>
		private int nLastSoundCue ;

	    //-----------------------
	    public MonopolyWheelLuxuryDiamondsSlotGame ()
	    {
	    }

	    //--------
	    public override string GetSlotName()
	    {
	    	return "Monopoly Luxury Diamonds" ;
	    }

		//---------------------
		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_Mono.pSample_Intro ;
		}

		//---------------
		//  ASSET MAP
		//---------------

		//----------------
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps() ;

			this.pAssetMap_Mono = new MonopolyWheelLuxuryDiamondsAssetMap( this.atlas ) ;
			this.pAssetMap_Mech = new ThreeReelMechTORVOVANAssetMap( this.atlas ) ;

			assetMapManager.Add( this.pAssetMap_Mono ) ;
			assetMapManager.Add( this.pAssetMap_Mech ) ;
		}

		//---------------
		//  COORDS
		//---------------

		//-------------------
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables() ;

			// Nine paylines, and all nine are bet.
			m_iNumberOfPaylines = 9 ;
			this.m_iPaylinesBetCount = 9 ;

			this.bIsCheatingWheel = false ;
			this.bOnlyWantsSecondChance = false ;

			// Must match the number of help page compositions that InitPaycharts loops over.
			m_iNumberOfPaycharts = 4 ;

			this.bonusEnterFuncs = new Dictionary<int, Action<float>>() ;
			this.pList_JackpotParticles = new List<PhantomSprite>() ;

			// Every bonus state gets an enter, update and exit delegate; NO_BONUS is left out so
			// that SwitchToState ends the bonus through CheckPayoutStatus.
			this.bonusEnterFuncs.Add( BONUS_STATE_TRANS_IN, this.EnterTransInSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_INITIAL, this.EnterInitialSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_WAIT_FOR_PICK, this.EnterWaitForPickSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_REVEAL_PRIZE, this.EnterRevealPrizeSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_MOVE_PRIZE, this.EnterMovePrizeSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_REVEAL_HOTELS, this.EnterRevealHotelsSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_MOVE_WHEEL_IN, this.EnterMoveWheelInSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATB_WAIT_TO_SPIN, this.EnterWaitToSpinSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_SPIN, this.EnterSpinSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_STOP_SPINNING, this.EnterStopSpinningSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_MOVE_OUT_WHEEL, this.EnterMoveOutWheelSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_SHOW_WHEEL_WIN, this.EnterShowWheelWinSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_SECOND_PICK_START, this.EnterSecondPickStartSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_SECOND_PICK_WAIT, this.EnterSecondPickWaitSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_SECOND_PICK_END, this.EnterSecondPickEndSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_END, this.EnterEndSubState ) ;
			this.bonusEnterFuncs.Add( BONUS_STATE_TRANS_OUT, this.EnterTransOutSubState ) ;

			this.bonusUpdateFuncs = new Dictionary<int, Action>() ;

			this.bonusUpdateFuncs.Add( BONUS_STATE_TRANS_IN, this.UpdateTransInSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_INITIAL, this.UpdateInitialSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_WAIT_FOR_PICK, this.UpdateWaitForPickSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_REVEAL_PRIZE, this.UpdateRevealPrizeSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_MOVE_PRIZE, this.UpdateMovePrizeSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_REVEAL_HOTELS, this.UpdateRevealHotelsSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_MOVE_WHEEL_IN, this.UpdateMoveWheelInSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATB_WAIT_TO_SPIN, this.UpdateWaitToSpinSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_SPIN, this.UpdateSpinSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_STOP_SPINNING, this.UpdateStopSpinningSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_MOVE_OUT_WHEEL, this.UpdateMoveOutWheelSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_SHOW_WHEEL_WIN, this.UpdateShowWheelWinSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_SECOND_PICK_START, this.UpdateSecondPickStartSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_SECOND_PICK_WAIT, this.UpdateSecondPickWaitSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_SECOND_PICK_END, this.UpdateSecondPickEndSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_END, this.UpdateEndSubState ) ;
			this.bonusUpdateFuncs.Add( BONUS_STATE_TRANS_OUT, this.UpdateTransOutSubState ) ;

			this.bonusExitFuncs = new Dictionary<int, Action<float>>() ;

			this.bonusExitFuncs.Add( BONUS_STATE_TRANS_IN, this.ExitTransInSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_INITIAL, this.ExitInitialSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_WAIT_FOR_PICK, this.ExitWaitForPickSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_REVEAL_PRIZE, this.ExitRevealPrizeSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_MOVE_PRIZE, this.ExitMovePrizeSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_REVEAL_HOTELS, this.ExitRevealHotelsSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_MOVE_WHEEL_IN, this.ExitMoveWheelInSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATB_WAIT_TO_SPIN, this.ExitWaitToSpinSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_SPIN, this.ExitSpinSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_STOP_SPINNING, this.ExitStopSpinningSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_MOVE_OUT_WHEEL, this.ExitMoveOutWheelSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_SHOW_WHEEL_WIN, this.ExitShowWheelWinSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_SECOND_PICK_START, this.ExitSecondPickStartSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_SECOND_PICK_WAIT, this.ExitSecondPickWaitSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_SECOND_PICK_END, this.ExitSecondPickEndSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_END, this.ExitEndSubState ) ;
			this.bonusExitFuncs.Add( BONUS_STATE_TRANS_OUT, this.ExitTransOutSubState ) ;

			// These four sprites carry no graphics; they exist only so sounds, cues and timer
			// actions can be queued on them.
			this.pSprite_Sounds = new PhantomSprite() ;
			this.pSprite_Cues = new PhantomSprite() ;
			this.pSprite_BonusTimer = new PhantomSprite() ;
			this.pSprite_NorvaTixTimer = new PhantomSprite() ;

			// -1 matches NO_BONUS, so no exit delegate runs on the first switch.
			this.nBonusState = -1 ;

			this.pDict_LandedSymbolCounts = new Dictionary<int, int>() ;

			// Tracked symbols are 1, 0, 5, 10, 9, 8 and 7. Only 0 and 1 also have samples in
			// pDict_LandedSymbolSounds, so the others are counted silently.
			this.pDict_LandedSymbolCounts.Add( 1, 0 ) ;
			this.pDict_LandedSymbolCounts.Add( 0, 0 ) ;
			this.pDict_LandedSymbolCounts.Add( 5, 0 ) ;
			this.pDict_LandedSymbolCounts.Add( 10, 0 ) ;
			this.pDict_LandedSymbolCounts.Add( 9, 0 ) ;
			this.pDict_LandedSymbolCounts.Add( 8, 0 ) ;
			this.pDict_LandedSymbolCounts.Add( 7, 0 ) ;

			// Position in this list maps to the index in pList_PickWheelSprites
			// The values map to the indexed layer of the grey and revealed cards
			// in the property spin animating asset
			this.pList_OrderedGreyCardToRevealedCardLayers = new List<int>() ;

			// For example, pick button 2 uses layer 19 for its grey card, its cheat preview and
			// its cleared slot.
			this.pList_OrderedGreyCardToRevealedCardLayers.Add( 16 ) ;
			this.pList_OrderedGreyCardToRevealedCardLayers.Add( 17 ) ;
			this.pList_OrderedGreyCardToRevealedCardLayers.Add( 19 ) ;
			this.pList_OrderedGreyCardToRevealedCardLayers.Add( 20 ) ;
			this.pList_OrderedGreyCardToRevealedCardLayers.Add( 18 ) ;

			// The mapping of the properties of the board to their highlighter layers

			this.pDict_PropertiesToHighlighterLayerIndices = new Dictionary<int, int>() ;

			// Free Parking uses layer 27, which CreateMonopolyBoardSprite fills with its own
			// particle; the other properties use layers 28 to 38 and 42 to 52, which start as
			// empty sprites.
			this.pDict_PropertiesToHighlighterLayerIndices.Add( PROPERTY_FREE_PARKING, 27 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 3, 28 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 18, 29 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 10, 30 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 6, 31 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 19, 32 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 13, 33 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 22, 42 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 5, 43 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 14, 44 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 12, 45 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 0, 46 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 17, 47 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 15, 48 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 7, 49 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 2, 50 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 21, 51 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 9, 52 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 4, 34 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 11, 35 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 20, 36 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 16, 37 ) ;
			this.pDict_PropertiesToHighlighterLayerIndices.Add( 8, 38 ) ;

			// This maps a property to a hotel prize code
			this.pDict_PropertiesToWheelPickPrizeIndices = new Dictionary<int, int>() ;

			// Local sentinel stored for Free Parking only; it is negative, so it never equals a
			// prize code from 0 to 4 and Free Parking is never reported as doubled.
			int FREE_PARKING = -8675309 ;

			this.pDict_PropertiesToWheelPickPrizeIndices.Add( PROPERTY_FREE_PARKING, FREE_PARKING ) ;
			// Properties fall into four groups matching prize codes 3, 2, 1 and 0. For example,
			// picking prize 2 and then landing property 14 makes WasPropertyWorthDouble return
			// true.
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 3, 3 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 18, 3 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 10, 3 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 6, 3 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 19, 3 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 13, 3 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 22, 2 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 5, 2 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 14, 2 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 12, 2 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 0, 2 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 17, 2 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 15, 1 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 7, 1 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 2, 1 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 21, 1 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 9, 1 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 4, 0 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 11, 0 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 20, 0 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 16, 0 ) ;
			this.pDict_PropertiesToWheelPickPrizeIndices.Add( 8, 0 ) ;
		}

		//-----------------------
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords() ;

			// Slot 0 of the base coordinates is replaced with this game's rect 0, which also sets
			// the centre of the reel plate and reel frame.
			this.pList_HydraBaseCoords.ReplaceAt( 0, this.pAssetMap_Mono.pCoords.GetRect( 0 ) ) ;
		}

		//--------------
		protected override void InitCoords()
		{
			base.InitCoords() ;

			// Three reels; each rect is later given to the matching HydraSlotReelMechanical.
			this.pRects_Reel = new PhantomRect[ 3 ] ;

			this.pRects_Reel[ 0 ] = this.pAssetMap_Mono.pCoords.GetRect( 4 ) ;
			this.pRects_Reel[ 1 ] = this.pAssetMap_Mono.pCoords.GetRect( 5 ) ;
			this.pRects_Reel[ 2 ] = this.pAssetMap_Mono.pCoords.GetRect( 6 ) ;
		}

		//--------------
		//  MATH MODEL
		//--------------

		//---------------------
		public override void InitMathModel()
		{
			base.InitMathModel() ;

			// The math model has to exist before InitSymbolLists and InitReelSets, which both cast
			// it and read pays and reel probabilities from it.
			this.mathModel = new MonopolyLuxuryDiamondsMathModel() ;
			this.mathModel.SetMathLoader( pAssetMap_Mono.pMaths ) ;
			this.mathModel.InitMathVars() ;
		}

		//-----------------------
		//  SYMBOLS AND REEL SETS
		//-----------------------

		//------------------------
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists() ;

			HydraPhantomMathModel mathModel = this.mathModel as HydraPhantomMathModel ;

			// Twelve symbols, all sized from coordinate rect 3 and paid from the math model entry
			// with the same index.
			this.pSymbols = new HydraSymbol[ 12 ] ;

			PhantomRect symbolRect = this.pAssetMap_Mono.pCoords.GetRect( 3 ) ;
			int index;
			for( index = 0; index < this.pSymbols.Length; index++ )
			{
				this.pSymbols[ index ] = new HydraSymbol(
					index,
					this.pAssetMap_Mono.pAnims_Symbols[ index ],
					symbolRect.w,
					symbolRect.h ) ;
				this.pSymbols[ index ].SetSymbolPay( mathModel.GetHydraSymbolPays( index ) ) ;
                // Symbol 11 keeps the default render behaviour; every other symbol gets
                // SetRenderBehavior( true, true ).
                if( index != 11 )
                {
                    this.pSymbols[index].SetRenderBehavior(true, true);
                }
			}

			// Symbol 0 is a wild that multiplies a payline by 3; symbol 1 is a wild with a 2
			// multiplier. They differ in the second wild flag.
			this.pSymbols[ 0 ].SetWildBehavior( true, false ) ;
			this.pSymbols[ 0 ].SetPaylineMultiplierBehavior( 3, true ) ;

			this.pSymbols[ 1 ].SetWildBehavior( true, true ) ;
			this.pSymbols[ 1 ].SetPaylineMultiplierBehavior( 2, true ) ;

			// Shared any-pay table with one entry per match count; only the third entry is
			// non-zero, so only a full three-reel mix pays, worth 5.
			int[] anyPayout = new int[]{ 0, 0, 5 } ;

			// Tall symbols are split into two linked pieces: 2 with 7, 6 with 10, 4 with 9 and 3
			// with 8. Each lower piece is given its partner's pays, so either half scores the
			// same.
			this.pSymbols[ 2 ].AddTallSymbolPiece( 7 ) ;
			this.pSymbols[ 7 ].AddTallSymbolPiece( 2 ) ;
			this.pSymbols[ 7 ].SetSymbolPay( mathModel.GetHydraSymbolPays( 2 ) ) ;

			// Symbols 6 and 10 form an any-pay group with 3, 4, 8 and 9; the blocks below set up
			// matching groups for 4/9 and 3/8.
			this.pSymbols[ 6 ].AddAnyPaySymbol( 4 ) ;
			this.pSymbols[ 6 ].AddAnyPaySymbol( 3 ) ;
			this.pSymbols[ 6 ].AddAnyPaySymbol( 9 ) ;
			this.pSymbols[ 6 ].AddAnyPaySymbol( 8 ) ;
			this.pSymbols[ 6 ].AddTallSymbolPiece( 10 ) ;
			this.pSymbols[ 6 ].SetAnySymbolPay( anyPayout ) ;

			// Symbol 10 ends up with symbol 6's pay array, which matches the math model entry for
			// 6.
			this.pSymbols[ 10 ].SetSymbolPay( mathModel.GetHydraSymbolPays( 6 ) ) ;
			this.pSymbols[ 10 ].AddAnyPaySymbol( 6 ) ;
			this.pSymbols[ 10 ].AddAnyPaySymbol( 4 ) ;
			this.pSymbols[ 10 ].AddAnyPaySymbol( 3 ) ;
			this.pSymbols[ 10 ].AddAnyPaySymbol( 9 ) ;
			this.pSymbols[ 10 ].AddAnyPaySymbol( 8 ) ;
			this.pSymbols[ 10 ].AddTallSymbolPiece( 6 ) ;
			this.pSymbols[ 10 ].SetSymbolPay( this.pSymbols[ 6 ].GetSymbolPayArray() ) ;
			this.pSymbols[ 10 ].SetAnySymbolPay( anyPayout ) ;

			this.pSymbols[ 4 ].AddAnyPaySymbol( 3 ) ;
			this.pSymbols[ 4 ].AddAnyPaySymbol( 6 ) ;
			this.pSymbols[ 4 ].AddAnyPaySymbol( 10 ) ;
			this.pSymbols[ 4 ].AddAnyPaySymbol( 8 ) ;
			this.pSymbols[ 4 ].AddTallSymbolPiece( 9 ) ;
			this.pSymbols[ 4 ].SetAnySymbolPay( anyPayout ) ;

			this.pSymbols[ 9 ].SetSymbolPay( mathModel.GetHydraSymbolPays( 4 ) ) ;
			this.pSymbols[ 9 ].AddAnyPaySymbol( 3 ) ;
			this.pSymbols[ 9 ].AddAnyPaySymbol( 6 ) ;
			this.pSymbols[ 9 ].AddAnyPaySymbol( 10 ) ;
			this.pSymbols[ 9 ].AddAnyPaySymbol( 8 ) ;
			this.pSymbols[ 9 ].AddTallSymbolPiece( 4 ) ;
			this.pSymbols[ 9 ].SetAnySymbolPay( anyPayout ) ;

			this.pSymbols[ 3 ].AddAnyPaySymbol( 4 ) ;
			this.pSymbols[ 3 ].AddAnyPaySymbol( 6 ) ;
			this.pSymbols[ 3 ].AddAnyPaySymbol( 10 ) ;
			this.pSymbols[ 3 ].AddAnyPaySymbol( 9 ) ;
			this.pSymbols[ 3 ].AddTallSymbolPiece( 8 ) ;
			this.pSymbols[ 3 ].AddAnyPaySymbol( 8 ) ;
			this.pSymbols[ 3 ].SetAnySymbolPay( anyPayout ) ;

			this.pSymbols[ 8 ].SetSymbolPay( mathModel.GetHydraSymbolPays( 3 ) ) ;
			this.pSymbols[ 8 ].AddAnyPaySymbol( 4 ) ;
			this.pSymbols[ 8 ].AddAnyPaySymbol( 6 ) ;
			this.pSymbols[ 8 ].AddAnyPaySymbol( 10 ) ;
			this.pSymbols[ 8 ].AddAnyPaySymbol( 9 ) ;
			this.pSymbols[ 8 ].AddTallSymbolPiece( 3 ) ;
			this.pSymbols[ 8 ].SetAnySymbolPay( anyPayout ) ;
		}

		//-------------------
		private void CreateWheelPickButtons()
		{
			HydraPhantomButton button ;

			int buttonIndex ;
			PhantomRect buttonRect ;

			buttonRect = new PhantomRect() ;
			// One button per pick-wheel sprite, centred on that sprite's mid position and sized to
			// the pick texture; it starts hidden and disabled until WAIT_FOR_PICK.
			for( buttonIndex = 0; buttonIndex < this.pList_PickWheelSprites.Count; buttonIndex++ )
			{
				buttonRect = buttonRect.CreateRectFromCenterCoord(
					this.pList_PickWheelSprites[ buttonIndex ].GetMidPosition().x,
					this.pList_PickWheelSprites[ buttonIndex ].GetMidPosition().y,
					pAssetMap_Mono.pTexture_AE_PickWheel.GetWidth(),
					pAssetMap_Mono.pTexture_AE_PickWheel.GetHeight() ) ;
				button = new HydraPhantomButton( buttonRect, buttonRect.Center(), this.assetMap_HydraBase.pTexture_whiteBox, null, null, null ) ;
				// The event ID is the button index, which HandlePickemButtonPicked stores as
				// nPickedButton.
				button.SetEventID( buttonIndex ) ;
				button.buttonEventHandler = this.HandlePickemButtonPicked ;
				button.SetEnabled( false ) ;
				button.SetVisible( false ) ;

				this.pList_PickWheelButtons.Add( button ) ;
			}
		}

		//--------------------
		private void CreatePressToSpinButton()
		{
			// The rect spans 0 to 1 on both axes, the same normalised space the sprites use with
			// 0.5, 0.5 as the centre, so a press anywhere in that space counts as a spin.
			PhantomRect buttonRect = new PhantomRect( 0f, 0f, 1f, 1f ) ;
			HydraPhantomButton button = new HydraPhantomButton( buttonRect, buttonRect.Center(), this.assetMap_HydraBase.pTexture_whiteBox, null, null, null ) ;

			button.SetEnabled( false ) ;
			button.buttonEventHandler = this.HandleWheelSpinClicked ;
			button.SetVisible( false ) ;

			// The list survives across both wheel spins of a bonus; ResetBonus replaces it for the
			// next bonus.
			this.pList_PressToSpinButtons.Add( button ) ;
		}

		//-----------------
		protected override void InitReelSets()
		{
			base.InitReelSets() ;

			HydraPhantomMathModel mathModel = this.mathModel as HydraPhantomMathModel ;

			this.InitReelSet(
				0,
				this.m_iBetPerLine,
				this.pSymbols,
				this.pAssetMap_Mono.pPaylineConfigs.GetPaylineShapes(),
				this.pAssetMap_Mono.pPaylineConfigs.GetPaylineColors(),
				mathModel.GetReelProbsForSet( 0 ) ) ;
			// Only reel set 0 exists; it is made active and visible and broadcasts its line
			// information.
			HydraReelSet pSettings = this.pListReelSets.At( 0 ) ;
			pSettings.SetIsActive( true ) ;
			pSettings.SetIsVisible( true ) ;
			pSettings.SetDoBroadcastLineInfo( true ) ;
		}

		// Given paylines and color, create reel set
		//---------------
		protected override void InitReelSet(
				int reelSetID,
				long betPerLine,
				HydraSymbol[] symbols,
				int[][] paylines,
				PhantomColor[] paylineColors,
				int[][] reelProbs )
		{
			int reelIndex ;

			// Three reels of five rows each; rows 2 to 4 are the ones checked on landing.
			int NUMBER_OF_REELS = 3 ;
			int NUMBER_OF_ROWS = 5 ;

			MonopolyLuxuryDiamondsMathModel mathModel = this.mathModel as MonopolyLuxuryDiamondsMathModel ;

			HydraReelSet reelSet = new MonopolyWheelLuxuryDiamondsReelSet( mathModel ) ;
			reelSet.SetReelSetID( reelSetID ) ;
			// The landed delegate drives the stop cascade: each landing stops the next reel.
			reelSet.AttachHandleReelLandedEventDelegate( this.HandleReelLandedEvent ) ;
			reelSet.AttachGetMultiplierForPayoutDelegate( this.GetMultiplierForPayout ) ;
			reelSet.SetNumberOfReels( NUMBER_OF_REELS ) ;
			reelSet.AttachPaylineShapes( paylines ) ;
			reelSet.AttachPaylineColors( paylineColors ) ;
			reelSet.SetBetPerLine( betPerLine ) ;
			reelSet.SetPaylinesBetCount( m_iPaylinesBetCount ) ;

			// One dim sprite per reel, parked at -1, -1, handed to the payline renderer.
			PhantomSprite[] testSprites = new PhantomSprite[ NUMBER_OF_REELS ] ;
			for( reelIndex = 0; reelIndex < testSprites.Length; reelIndex++ )
			{
				testSprites[ reelIndex ] = new PhantomSprite() ;
				testSprites[ reelIndex ].CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_SymbolDim ) ;
				testSprites[ reelIndex ].SetMidPositionXY( -1f, -1f ) ;
			}

			HydraPaylineRendererMechanical paylineRenderer = new HydraPaylineRendererMechanical( testSprites, null, null, null, new PhantomRect() ) ;
			paylineRenderer.FadeDuration = 100f ;
			paylineRenderer.FadeLevelOfSprite = 0.5f ;
			paylineRenderer.TimesToHighlightLine = 4 ;
			// The cycle interval covers highlighting the line four times across all three reels:
			// 100 ms times 3 reels times 4 highlights gives 1200 ms per payline. It is also kept
			// in fPaylineCycleRate for GetPaylineCycleInterval.
			paylineRenderer.PaylineCycleInterval = this.fPaylineCycleRate = paylineRenderer.FadeDuration * NUMBER_OF_REELS * paylineRenderer.TimesToHighlightLine ;
			paylineRenderer.ScaleOfPaylineOverlay = 4f ;

			reelSet.AttachPaylineRenderer( paylineRenderer ) ;

			// Overlay and seam settings are built once, then applied per reel below together with
			// that reel's random Y offset.
			InitMechSlotGameAdvancedSettings settings = new InitMechSlotGameAdvancedSettings(
				symbols[ 0 ].GetSymbolHeight(),
				this.pAssetMap_Mono.pAEComps_ReelOverlays,
				this.pAssetMap_Mono.pList_SeamOptions,
				true,
				-1f ) ;
			for( reelIndex = 0; reelIndex < NUMBER_OF_REELS; reelIndex++ )
			{
				HydraSlotReelMechanical nextReel = new HydraSlotReelMechanical( reelIndex,
																				symbols,
																				reelProbs[ reelIndex ],
																				NUMBER_OF_ROWS,
																				this.pRects_Reel[ reelIndex ] ) ;

				// Each reel uses the shared mechanical stop sound, a fixed standard speed, and no
				// bounce on stopping.
				nextReel.SetUseDirectSymbolSizeOption( true ) ;
	            nextReel.SetReelStopSound( this.pAssetMap_Mech.pSample_REEL_STOP_01 ) ;
				nextReel.SetStandardNorvaTixSpeed( 0.0052f ) ;

				reelSet.Add( nextReel ) ;

				nextReel.bBounceDisabled = true ;
				nextReel.SetReelStripOverlays( settings.ReturnAlteredMechanicalOverlays()[ reelIndex ], 0 ) ;

				nextReel.RandYOffsetForReel = settings.GetReelOffsetAmount( reelIndex ) ;
			}

			// Init runs only after all three reels have been added.
			reelSet.Init() ;

			this.pListReelSets.Add( reelSet ) ;
		}

		//---------------------------
		//  CELEBRATION MANAGER INIT
		//---------------------------

		//-------------------------
		public override void InitCelebrations()
		{
			// Celebrations use the mechanical map's slow bang-up loop and stinger, with the
			// counter loop turned on.
			this.pSlotCelebrationManager = new MonopolyWheelLuxuryDiamondsCelebrations( this.m_bShowAsCash, this.pAssetMap_Mech.pSample_Bangup_Loop_Slow, this.pAssetMap_Mech.pSample_Stinger ) ;
			this.pSlotCelebrationManager.SetUsesCounterloop( true ) ;
		}

		//------------------------
		//  PAYCHART OBJECT INIT
		//------------------------

		//-----------------------
		public override void InitPaycharts()
		{
			this.m_pPaychartObject = new HydraPaychart() ;
			this.m_pPaychartObject.SetPayglassDrawRect( this.pAssetMap_Mono.pCoords.GetRect( 0 ) ) ;

			PhantomSprite nextPaychartPageSprite ;

			// One sprite per help page composition, all centred on coordinate point 0.
			for( int index_PaychartPageSprite = 0; index_PaychartPageSprite < this.m_iNumberOfPaycharts; index_PaychartPageSprite++ )
			{
				nextPaychartPageSprite = new PhantomSprite() ;
				nextPaychartPageSprite.CreateFromAnimatingTileMap( this.pAssetMap_Mono.pAEComps_HelpPages[ index_PaychartPageSprite ] ) ;
				nextPaychartPageSprite.SetMidPosition( this.pAssetMap_Mono.pCoords.GetMidPoint( 0 ) ) ;

				this.m_pPaychartObject.AddPaychartPageSprite( nextPaychartPageSprite ) ;
			}
		}

		//-----------------------
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures() ;

			// The base reel plate drawable comes from this game's texture.
			this.reelPlateDrawable = this.pAssetMap_Mono.pTexture_BSReelPlate ;
		}

		//-----------------------
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites() ;
			//--------------
			//  BACKGROUND
			//--------------

			this.pSprite_Bonus_PickWheel = new PhantomSprite() ;

			this.pSprite_Bonus_MWBoard = new PhantomSprite() ;

			this.pSprite_WheelDropIn = new PhantomSprite() ;

			this.spriteReelPlate = new PhantomSprite() ;
			// The reel plate and reel frame are both centred on base rect 0, which
			// InitBaseGameCoords replaced.
			this.spriteReelPlate.CreateFromAnimatingTileMap( this.pAssetMap_Mono.pAEComp_Bkg_BaseReelPLate_AECompData ) ;
			this.spriteReelPlate.SetMidPosition( this.pList_HydraBaseCoords[ 0 ].Center() ) ;

			this.pSprite_Reelframe = new PhantomSprite() ;
			this.pSprite_Reelframe.SetMidPosition( this.pList_HydraBaseCoords[ 0 ].Center() ) ;
			this.pSprite_Reelframe.CreateFromAnimatingTileMap( this.pAssetMap_Mono.pAEComp_ReelFrame_AECompData ) ;

			// Overlays start fully transparent at scale 4; PlayLandingOverlay places and pulses
			// them.
			this.pSprites_LandingOverlays = new PhantomSprite[ 3 ] ;
			for( int i = 0; i < this.pSprites_LandingOverlays.Length; i++ )
			{
				this.pSprites_LandingOverlays[ i ] = new PhantomSprite() ;
				this.pSprites_LandingOverlays[ i ].CreateFromPhantomTexture( pAssetMap_Mono.pTexture_SymbolDim ) ;
				this.pSprites_LandingOverlays[ i ].SetFadeLevel( 0f ) ;
				this.pSprites_LandingOverlays[ i ].SetScale( 4f ) ;
			}

			PhantomSprite nextSprite ;
			CoordLoader pCoords = this.pAssetMap_Mono.pCoords ;
			// The transition composition is cloned before its layers are swapped: layers 0 and 1
			// get the reel plate texture, 4 to 11 small wheels, 12 to 19 small wheel glows and 20
			// to 22 the rotating circle.
			AnimatingAEComposition aeComp = this.pAssetMap_Mono.pAEComp_BonusTransition_Transition_AECompData.Clone() as AnimatingAEComposition ;
			this.pSprite_BonusTransitionIntro = new PhantomSprite() ;
			this.pSprite_BonusTransitionIntro.CreateFromAnimatingTileMap( aeComp ) ;
			this.pSprite_BonusTransitionIntro.SetMidPositionXY( 0.5f, 0.5f ) ;
			this.pSprite_BonusTransitionIntro.SetFadeLevel( 0f ) ;

			for( int i = 0; i <= 1; i++ )
			{
				nextSprite = new PhantomSprite() ;
				nextSprite.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_AE_TransReelPlate ) ;
				aeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}

			for( int i = 4; i <= 11; i++ )
			{
				nextSprite = new PhantomSprite() ;
				nextSprite.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_SmallWheel ) ;
				aeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}

			for( int i = 12; i <= 19; i++ )
			{
				nextSprite = new PhantomSprite() ;
				nextSprite.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_SmallWheelGlow ) ;
				aeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}

			for( int i = 20; i <= 22; i++ )
			{
				nextSprite = new PhantomSprite() ;
				nextSprite.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_AE_CurvedRotatingCircle ) ;
				aeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}

			this.pSprite_JackpotSpark = new PhantomSprite() ;

			this.pSprite_BonusBackground = new PhantomSprite() ;
			// The bonus background also uses a cloned composition, with its first two layers
			// showing the bonus reel plate.
			aeComp = this.pAssetMap_Mono.pAEComp_Bkg_BonusReelPlate_AECompData.Clone() as AnimatingAEComposition ;

			for( int i = 0; i < 2; i++ )
			{
				nextSprite = new PhantomSprite() ;
				nextSprite.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_BonusReelPlate ) ;
				float yScale = i == 0 ? 1f : 1f ;
				nextSprite.SetYScale( yScale ) ;
				aeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}

			this.pSprite_BonusBackground.CreateFromAnimatingTileMap( aeComp ) ;
			this.pSprite_BonusBackground.SetMidPosition( pCoords.GetMidPoint( 0 ) ) ;
			this.pSprite_BonusBackground.SetFadeLevel( 0f ) ;

			this.pSprite_MrMonopoly = new PhantomSprite() ;
			this.pSprite_MrMonopoly.CreateFromAnimatingTileMap( this.pAssetMap_Mono.pAnim_MrMon ) ;
			this.pSprite_MrMonopoly.SetMidPosition( pCoords.GetMidPoint( 1 ) ) ;
			this.pSprite_MrMonopoly.SetFadeLevel( 0f ) ;

			this.pSprite_Dog = new PhantomSprite() ;
			this.pSprite_Dog.CreateFromAnimatingTileMap( this.pAssetMap_Mono.pAEComp_Bonus_ScottyTheDog_AECompData.Clone() ) ;
			this.pSprite_Dog.SetMidPositionXY( 0.5f, 0.5f ) ;
			this.pSprite_Dog.SetFadeLevel( 0f ) ;

			this.pSprite_PressToSpinWheel = new PhantomSprite() ;
			this.pSprite_PressToSpinWheel.CreateFromAnimatingTileMap( this.pAssetMap_Mono.pAEComp_Bonus_PressToSpinWheelAECompData_AECompData.Clone() ) ;
			this.pSprite_PressToSpinWheel.SetMidPositionXY( 0.5f, 0.5f ) ;
			this.pSprite_PressToSpinWheel.SetFadeLevel( 0f ) ;

			// Particle sprite for falling money, started only when a spin lands on Free Parking.
			this.pSprite_BigWinMoneyFall = new PhantomSprite() ;
			this.pSprite_BigWinMoneyFall.CreateFromParticleSystem( pAssetMap_Mono.pParticle_BigWinMoneyFall ) ;
			this.pSprite_BigWinMoneyFall.SetMidPositionXY( 0.5f, 0.5f ) ;
			this.pSprite_BigWinMoneyFall.SetFadeLevel( 0f ) ;
		}

		//-------------------------
		private void CreateWheelSprite()
		{
			// Layer 0 gets the black underlay, layer 1 the wheel texture held in pSprite_Wheel,
			// and layer 2 the pointer. This must run before CreateWheel, which attaches
			// pSprite_Wheel to the HydraWheel as the sprite it rotates.
			AnimatingAEComposition aeComp = this.pAssetMap_Mono.pAEComp_Bonus_WheelBonusDropIn_AECompData.Clone() as AnimatingAEComposition ;

			PhantomSprite blackUnderlay = new PhantomSprite() ;
			blackUnderlay.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_BlackUnderlay ) ;
			aeComp.ReplaceLayerWithPhantomSprite( 0, blackUnderlay, false ) ;

			this.pSprite_Wheel = new PhantomSprite() ;
			this.pSprite_Wheel.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_Wheel ) ;
			aeComp.ReplaceLayerWithPhantomSprite( 1, this.pSprite_Wheel, false ) ;

			PhantomSprite wheelPie = new PhantomSprite() ;
			wheelPie.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_WheelPointer ) ;
			aeComp.ReplaceLayerWithPhantomSprite( 2, wheelPie, false ) ;

			this.pSprite_WheelDropIn = new PhantomSprite() ;
			this.pSprite_WheelDropIn.CreateFromAnimatingTileMap( aeComp ) ;
			this.pSprite_WheelDropIn.SetMidPositionXY( 0.5f, 0.5f ) ;
		}

		//---------------------
		private void CreateMonopolyBoardSprite()
		{
			PhantomSprite nextSprite ;
			NewPhantomParticleSystem nextParticleSystem ;

			// Builds the board from a fresh clone for each bonus. Most layers start as empty
			// placeholders that later steps replace: 2 to 23 for hotel multipliers, 39 to 41 for
			// the property card, and 28 to 38 and 42 to 52 for property highlights.
			AnimatingAEComposition monoBoardAeComp = this.pAssetMap_Mono.pAEComp_Bonus_MWBoard_AECompData.Clone() as AnimatingAEComposition ;

			// boardBase
			nextSprite = new PhantomSprite() ;
			nextSprite.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_MWBoard ) ;
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 0, nextSprite, false ) ;

			// endLocationForRevealedCard
			this.pSprite_EndLocationForRevealedCard = new PhantomSprite() ;
			// Layer 1 holds an empty sprite whose position and scale EnterMovePrizeSubState uses
			// as the target for the flying prize card.
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 1, this.pSprite_EndLocationForRevealedCard, false ) ;

			for( int i = 2; i <= 6; i++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}
			for( int i = 7; i <= 11; i++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}
			for( int i = 12; i <= 17; i++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}
			for( int i = 18; i <= 23; i++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
			}

			// bonusBoardOverlayFadeOutFade
			AnimatingAEComposition greenOverlayAeComp = this.pAssetMap_Mono.pAEComp_Bonus_GreenOverlayFadeIn_AECompData.Clone() as AnimatingAEComposition ;
			// Layer 24 holds the green overlay, which plays forward when the second-chance choice
			// appears and backwards when it ends.
			this.pSprite_GreenOverlayFadeIn = new PhantomSprite() ;
			this.pSprite_GreenOverlayFadeIn.CreateFromAnimatingTileMap( greenOverlayAeComp ) ;
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 24, this.pSprite_GreenOverlayFadeIn, false ) ;

			// jackpotPick_glow
			AnimatingAEComposition bestOptionAeComp = this.pAssetMap_Mono.pAEComp_Bonus_SecondChancePickGlow_AECompData.Clone() as AnimatingAEComposition ;

			this.pSprite_BestOptionLeft = new PhantomSprite() ;
			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 5, this.pSprite_BestOptionLeft, false ) ;

			this.pSprite_BestOptionRight = new PhantomSprite() ;
			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 6, this.pSprite_BestOptionRight, false ) ;

			this.pSprite_SecondChanceText = new PhantomSprite() ;
			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 7, this.pSprite_SecondChanceText, false ) ;

			this.pSprite_SecondChanceGlow = new PhantomSprite() ;
			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 0, this.pSprite_SecondChanceGlow, false ) ;

			this.pSprite_SecondChancePick = new PhantomSprite() ;
			// Layer 26 is the slot for the second-chance pick; CreateSecondChanceGraphics replaces
			// it with the real composition.
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 26, this.pSprite_SecondChancePick, false ) ;

			// propertyHighlights
			nextSprite = new PhantomSprite() ;
			// Free Parking's highlight, on layer 27, is present from the start; every other
			// property gets its particle only when the wheel lands on it.
			nextParticleSystem = pAssetMap_Mono.pParticle_PropertyHighlightFreeParking.Clone() as NewPhantomParticleSystem ;
			nextSprite.CreateFromParticleSystem( nextParticleSystem ) ;
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 27, nextSprite, false ) ;

			for( int layerIndex = 28; layerIndex <= 33; layerIndex++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( layerIndex, nextSprite, false ) ;
			}
			for( int layerIndex = 34; layerIndex <= 38; layerIndex++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( layerIndex, nextSprite, false ) ;
			}

			// cardFaceBase
			this.pSprite_PropertyBase = new PhantomSprite() ;
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 39, this.pSprite_PropertyBase, false ) ;

			// propertyText
			this.pSprite_PropertyText = new PhantomSprite() ;
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 41, this.pSprite_PropertyText, false ) ;

			// propertyTitle
			this.pSprite_PropertyTitle = new PhantomSprite() ;
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 40, this.pSprite_PropertyTitle, false ) ;

			for( int layerIndex = 42; layerIndex <= 47; layerIndex++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( layerIndex, nextSprite, false ) ;
			}
			for( int layerIndex = 48; layerIndex <= 52; layerIndex++ )
			{
				nextSprite = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( layerIndex, nextSprite, false ) ;
			}

			MonopolyLuxuryDiamondsMathModel mathModel = this.mathModel as MonopolyLuxuryDiamondsMathModel ;
			// The Free Parking amount is the progressive pay scaled by bet per line. For example,
			// 5000 times a bet per line of 2 gives 10000 pennies, formatted as money.
			long progressivePay = mathModel.GetProgressivePay() * GetBetModifierForWheelWin() ;
			this.pSprite_FreeParkingText = new PhantomSprite() ;
			this.pSprite_FreeParkingText.CreateFromText( HydraUtil.GetMoneyStringFromPennies( progressivePay, true, ( m_iBetPerLine >= 100L ), false, 1 ), pAssetMap_Mono.pFont_JackpotMeter ) ;
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 53, this.pSprite_FreeParkingText, false ) ;

			// Finish the board off
			this.pSprite_Bonus_MWBoard = new PhantomSprite() ;
			// The board is hidden at first; EnterMovePrizeSubState fades it in once the prize card
			// has arrived.
			this.pSprite_Bonus_MWBoard.CreateFromAnimatingTileMap( monoBoardAeComp ) ;
			this.pSprite_Bonus_MWBoard.SetMidPositionXY( 0.5f, 0.5f ) ;
			this.pSprite_Bonus_MWBoard.SetFadeLevel( 0f ) ;

			// Layer 25 is emptied after the board sprite has been created.
			monoBoardAeComp.ReplaceLayerWithPhantomSprite( 25, new PhantomSprite(), false ) ;

			// bigWinJackpotMeterParticle
			AnimatingAEComposition jackpotMeterAeComp = pAssetMap_Mono.pAEComp_BigWin_MWJackpotMeter_AECompData.Clone() as AnimatingAEComposition;
			// The jackpot meter composition carries two spark particles, also kept in
			// pList_JackpotParticles so EnterEndSubState can start them on a jackpot.
			nextSprite = new PhantomSprite() ;
			nextParticleSystem = pAssetMap_Mono.pParticle_JackpotSpark.Clone() as NewPhantomParticleSystem ;
			nextSprite.CreateFromParticleSystem( nextParticleSystem ) ;
			jackpotMeterAeComp.ReplaceLayerWithPhantomSprite( 0, nextSprite, false ) ;
			this.pList_JackpotParticles.Add( nextSprite ) ;

			nextSprite = new PhantomSprite() ;
			nextParticleSystem = pAssetMap_Mono.pParticle_JackpotSparkTwo.Clone() as NewPhantomParticleSystem ;
			nextSprite.CreateFromParticleSystem( nextParticleSystem ) ;
			jackpotMeterAeComp.ReplaceLayerWithPhantomSprite( 1, nextSprite, false ) ;
			this.pList_JackpotParticles.Add( nextSprite ) ;

			this.pSprite_JackpotSpark = new PhantomSprite() ;
			this.pSprite_JackpotSpark.CreateFromAnimatingTileMap( jackpotMeterAeComp ) ;
			this.pSprite_JackpotSpark.SetMidPositionXY( 0.5f, 0.5f ) ;
		}

		//-------------------------
		private void CreateSecondChanceGraphics( AnimatingAEComposition aeComp, bool shouldKeepPrize )
		{
			// jackpotPick_glow
			AnimatingAEComposition bestOptionAeComp = this.pAssetMap_Mono.pAEComp_Bonus_SecondChancePickGlow_AECompData.Clone() as AnimatingAEComposition ;

			// Only one side gets a texture: the left option if the math says to keep the prize,
			// the right option otherwise, so only the better choice is marked.
			this.pSprite_BestOptionLeft = new PhantomSprite() ;
			this.pSprite_BestOptionRight = new PhantomSprite() ;

			if( shouldKeepPrize ) { this.pSprite_BestOptionLeft.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_BestOptionLeft ) ; }
			else { this.pSprite_BestOptionRight.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_BestOptionRight ) ; }

			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 5, this.pSprite_BestOptionLeft, false ) ;
			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 6, this.pSprite_BestOptionRight, false ) ;

			// The text starts empty; EnterSecondPickStartSubState fills in the current winnings,
			// drawn within the width of coordinate rect 8.
			this.pSprite_SecondChanceText = new PhantomSprite() ;
			this.pSprite_SecondChanceText.CreateFromText( string.Empty, pAssetMap_Mono.pFont_JackpotMeter ) ;
			PhantomRect textRect = this.pAssetMap_Mono.pCoords.GetRect( 8 ) ;
			this.pSprite_SecondChanceText.SetDrawWithinWidth( textRect.w ) ;
			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 7, this.pSprite_SecondChanceText, false ) ;

			this.pSprite_SecondChanceGlow = new PhantomSprite() ;
			bestOptionAeComp.ReplaceLayerWithPhantomSprite( 0, this.pSprite_SecondChanceGlow, false ) ;

			this.pSprite_SecondChancePick = new PhantomSprite() ;
			// Each call replaces the fields and board layer 26, so whatever was queued on the
			// previous second-chance sprites no longer shows.
			this.pSprite_SecondChancePick.CreateFromAnimatingTileMap( bestOptionAeComp ) ;
			aeComp.ReplaceLayerWithPhantomSprite( 26, this.pSprite_SecondChancePick, false ) ;
			this.pSprite_SecondChancePick.SetFadeLevel( 0f ) ;
		}

		//-------------------------
		private float CreateHotelMultiplierSprites( float fTime, int nPrizeCode, AnimatingAEComposition aeComp )
		{
			// Fades in one hotel per board layer in the prize code's range, TWEEN_TIME apart, each
			// with the next award sound, and returns the time just after the last step. For
			// example, prize 0 covers layers 7 to 11, so five hotels start at t, t+150 and so on
			// up to t+600, and the method returns t+750.
			float fNextTime = fTime ;
			float TWEEN_TIME = 150f ;

			this.pDict_PropertyMultipliers.Add( nPrizeCode, new List<PhantomSprite>() ) ;
			PhantomSprite nextSprite ;
			// Called only for prize codes 0 to 3; EnterRevealHotelsSubState skips code 4, which
			// has no layer range.
			int firstMultToShowIndex = this.GetMultiplierStartFromPrizeCode( nPrizeCode ) ;
			int lastMultToShowIndex = this.GetMultiplierEndFromPrizeCode( nPrizeCode ) ;

			for( int i = firstMultToShowIndex; i <= lastMultToShowIndex; i++ )
			{
				nextSprite = new PhantomSprite() ;
				nextSprite.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_AE_MultiplierHotel ) ;
				aeComp.ReplaceLayerWithPhantomSprite( i, nextSprite, false ) ;
				nextSprite.SetFadeLevel( 0f ) ;
				nextSprite.QueueFade( fNextTime, 0f, 1f, 0f ) ;


				// The sound index is the hotel's position within the range, so
				// pSamples_Board_Awards needs at least six entries for the six-hotel codes.
				this.pSprite_Sounds.QueuePlaySound( fNextTime, this.pAssetMap_Mono.pSamples_Board_Awards[ i - firstMultToShowIndex ] ) ;

				this.pDict_PropertyMultipliers[ nPrizeCode ].Add( nextSprite ) ;
				fNextTime += TWEEN_TIME ;
			}

			return fNextTime ;
		}

		//---------------------------------
		//  Hotel multipliers are held at
		//  indices 2 - 23
		//---------------------------------

		//-----------------------------
		private int GetMultiplierStartFromPrizeCode( int nPrizeCode )
		{
			// Layer ranges: code 1 uses 2 to 6, code 0 uses 7 to 11, code 3 uses 12 to 17 and code
			// 2 uses 18 to 23; any other code gives -1.
			switch( nPrizeCode )
			{
			case 0 : return 7 ;
			case 3 : return 12 ;
			case 2 : return 18 ;
			case 1 : return 2 ;
			default: return -1 ;
			}
		}

		//------------------
		private int GetMultiplierEndFromPrizeCode( int nPrizeCode )
		{
			// Ends of the ranges listed in GetMultiplierStartFromPrizeCode; codes 2 and 3 have six
			// hotels, codes 0 and 1 have five.
			switch( nPrizeCode )
			{
			case 0 : return 11 ;
			case 2 : return 23 ;
			case 3 : return 17 ;
			case 1 : return 6 ;
			default: return -1 ;
			}
		}

		//------------------
		private void CreatePropertyCardSprite( AnimatingAEComposition aeComp, int nProperty, int nValue )
		{
			// Replaces board layers 39 to 41 with the won property's card. Free Parking gets an
			// empty base, an empty title and empty text, since its amount already shows on layer
			// 53.
			this.pSprite_PropertyBase = new PhantomSprite() ;
			if( nProperty != PROPERTY_FREE_PARKING )
			{
				this.pSprite_PropertyBase.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_PropertyBase ) ;
			}
			aeComp.ReplaceLayerWithPhantomSprite( 39, this.pSprite_PropertyBase, false ) ;

			this.pSprite_PropertyTitle = new PhantomSprite() ;
			if( nProperty != PROPERTY_FREE_PARKING )
			{
				// pDict_PropertyTitleTextures must hold every property ID except Free Parking.
				this.pSprite_PropertyTitle.CreateFromPhantomTexture( this.pAssetMap_Mono.pDict_PropertyTitleTextures[ nProperty ] ) ;
			}
			aeComp.ReplaceLayerWithPhantomSprite( 40, this.pSprite_PropertyTitle, false ) ;

			this.pSprite_PropertyText = new PhantomSprite() ;
			// The int value is widened to long by the multiply. For example, a value of 40 at a
			// bet per line of 25 gives 1000 pennies.
			long payoutInMoney = nValue * this.GetBetModifierForWheelWin() ;
			string propertyValueText = nProperty == PROPERTY_FREE_PARKING ? string.Empty : HydraUtil.GetMoneyStringFromPennies( payoutInMoney, true, ( m_iBetPerLine >= 100L ), false, 1 ) ;
			this.pSprite_PropertyText.CreateFromText( propertyValueText, pAssetMap_Mono.pFont_PropertyCard ) ;
			PhantomRect textRect = this.pAssetMap_Mono.pCoords.GetRect( 7 ) ;
			this.pSprite_PropertyText.SetDrawWithinWidth( textRect.w ) ;
			aeComp.ReplaceLayerWithPhantomSprite( 41, this.pSprite_PropertyText, false ) ;
		}

		//------------------
		private long GetBetModifierForWheelWin()
		{
			// Every wheel value, the progressive amount and m_i64BonusWinAmount are scaled by bet
			// per line through this method.
			return this.m_iBetPerLine ;
		}

		//----------------------
		private void CreatePickWheelSprite()
		{
			// pickWheel
			AnimatingAEComposition aeComp = this.pAssetMap_Mono.pAEComp_Bonus_PickWheel_AECompData.Clone() as AnimatingAEComposition ;

			// Each bonus gets a fresh clone, hidden at first and faded in by EnterInitialSubState.
			this.pSprite_Bonus_PickWheel = new PhantomSprite() ;
			this.pSprite_Bonus_PickWheel.CreateFromAnimatingTileMap( aeComp ) ;
			this.pSprite_Bonus_PickWheel.SetMidPositionXY( 0.5f, 0.5f ) ;
			this.pSprite_Bonus_PickWheel.SetFadeLevel( 0f ) ;

			PhantomSprite pickButton ;
			// Layers 5 to 9 hold the five pick textures, so button index i sits on layer i + 5,
			// which EnterRevealPrizeSubState relies on.
			for( int layerIndex = 5; layerIndex <= 9; layerIndex++ )
			{
				pickButton = new PhantomSprite() ;
				pickButton.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_AE_PickWheel ) ;
				aeComp.ReplaceLayerWithPhantomSprite( layerIndex, pickButton, false ) ;
				this.pList_PickWheelSprites.Add( pickButton ) ;
			}
			// Layers 10 to 14 are emptied.
			for( int layerIndex = 10; layerIndex <= 14; layerIndex++ )
			{
				pickButton = new PhantomSprite() ;
				aeComp.ReplaceLayerWithPhantomSprite( layerIndex, pickButton, false ) ;
			}
			// Layers 0 to 4 each get their own glow composition, so the glows can be started and
			// stopped separately from the wheel.
			for( int layerIndex = 0; layerIndex <= 4; layerIndex++ )
			{
				AnimatingAEComposition nextAeComp = this.pAssetMap_Mono.pAEComp_Bonus_WheelGlow_AECompData.Clone() as AnimatingAEComposition ;
				pickButton = new PhantomSprite() ;
				pickButton.CreateFromPhantomTexture( this.pAssetMap_Mono.pTexture_AE_PickWheelGlow ) ;
				nextAeComp.ReplaceLayerWithPhantomSprite( 0, pickButton, false ) ;
				pList_PickWheelGlowSprites.Add( new PhantomSprite() ) ;
				pList_PickWheelGlowSprites[ pList_PickWheelGlowSprites.Count - 1 ].CreateFromAnimatingTileMap( nextAeComp ) ;
				aeComp.ReplaceLayerWithPhantomSprite( layerIndex, pList_PickWheelGlowSprites[ pList_PickWheelGlowSprites.Count - 1 ], false ) ;
			}
			// Layers 16 to 20 start empty; they are the slots in
			// pList_OrderedGreyCardToRevealedCardLayers that cheat previews and grey cards fill
			// later.
			for( int layerIndex = 16; layerIndex <= 20; layerIndex++ )
			{
				pickButton = new PhantomSprite() ;
				aeComp.ReplaceLayerWithPhantomSprite( layerIndex, pickButton, false ) ;
			}
		}

		//---------------------
		private void CreateCardMoveSprite( int nPrizeCode, int nChosenWheelLayer )
		{
			// Under insta spins nothing is built, so pList_RevealSprites stays empty and no card
			// flies to the board.
			if( !this.bInstaSpinsEnabled )
			{
				// The wheel choice card comes with selected wedge
				AnimatingAEComposition aeComp = this.pAssetMap_Mono.pAEComp_Bonus_WheelToCardTrans_AECompData.Clone() as AnimatingAEComposition ;
				PhantomSprite pickSprite = new PhantomSprite() ;
				pickSprite.CreateFromPhantomTexture( this.GetTextureForChosenPrize( nPrizeCode ) ) ;
				aeComp.ReplaceLayerWithPhantomSprite( 1, pickSprite, false ) ;

				PhantomSprite pRevealParticleSprite = new PhantomSprite() ;
				pRevealParticleSprite.CreateFromParticleSystem( this.pAssetMap_Mono.pParticle_MWRevealBurst ) ;

				PhantomSprite moveCard = new PhantomSprite() ;
				moveCard.CreateFromAnimatingTileMap( aeComp ) ;

				AnimatingAEComposition parentAE = this.pSprite_Bonus_PickWheel.GetAnimatingTileMap() as AnimatingAEComposition ;
				// Read before the layer is replaced below, while it still holds the pick texture,
				// so the burst starts at the centre of the chosen button.
				PhantomPoint midPosition = parentAE.GetCenterPointOfGraphicOnLayer( nChosenWheelLayer, 0f, 0f, 0, new RenderTransform() ) ;
				pRevealParticleSprite.SetMidPosition( midPosition ) ;
				pRevealParticleSprite.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() ) ;

				// The pick texture is replaced by the card composition, which
				// EnterRevealPrizeSubState then starts animating.
				parentAE.ReplaceLayerWithPhantomSprite( nChosenWheelLayer, moveCard, false ) ;
				pList_RevealSprites.Add( moveCard ) ;
				pList_RevealSprites.Add( pRevealParticleSprite ) ;
			}
		}

		//-------------
		private void CreateGreyCardSprite( int nPrizeCode, int nChosenWheelLayer, float fTimeToReveal )
		{
			PhantomSprite nextSprite ;

			// Fills a pick-wheel slot with the grey card for a prize the player did not get,
			// hidden until the queued fade-in at fTimeToReveal.
			nextSprite = new PhantomSprite() ;

			// Each prize not selected has a different grey color
			nextSprite.CreateFromPhantomTexture( this.GetTextureForGreyPrize( nPrizeCode ) ) ;

			nextSprite.SetFadeLevel( 0f ) ;
			nextSprite.QueueFade( fTimeToReveal, 0f, 1f, 0f ) ;

			AnimatingAEComposition parentAE = this.pSprite_Bonus_PickWheel.GetAnimatingTileMap() as AnimatingAEComposition ;
			parentAE.ReplaceLayerWithPhantomSprite( nChosenWheelLayer, nextSprite, false ) ;

			pList_GreyCardSprites.Add( nextSprite ) ;
		}

		//------------
		private void CreateCheatSprite( int nPrizeCode, int nChosenWheelLayer )
		{
			// Same grey texture as a real grey card but with no fade; UpdateWaitForPickSubState
			// sets its fade level every frame, and ClearCheatSprites empties its layer once a pick
			// is made.
			PhantomSprite nextSprite = new PhantomSprite() ;
			nextSprite.CreateFromPhantomTexture( this.GetTextureForGreyPrize( nPrizeCode ) ) ;
			AnimatingAEComposition parentAE = this.pSprite_Bonus_PickWheel.GetAnimatingTileMap() as AnimatingAEComposition ;
			parentAE.ReplaceLayerWithPhantomSprite( nChosenWheelLayer, nextSprite, false ) ;

			pList_CheatSprites.Add( nextSprite ) ;
		}

		//-----------------
		private PhantomTexture GetTextureForGreyPrize( int nPrizeCode )
		{
			// Returns null for any code outside 0 to 4.
			PhantomTexture texture = null ;
			switch( nPrizeCode )
			{
			case 0 : texture = this.pAssetMap_Mono.pTexture_PickCard_DarkBlueGreenGrey ; break ;
			case 3 : texture = this.pAssetMap_Mono.pTexture_PickCard_YellowredGrey ; break ;
			case 2 : texture = this.pAssetMap_Mono.pTexture_PickCard_OrangePurpleGrey ; break ;
			case 1 : texture = this.pAssetMap_Mono.pTexture_PickCard_LightBlueBrownGrey ; break ;
			case 4 : texture = this.pAssetMap_Mono.pTexture_PickCard_ChanceGrey ; break ;
			}
			return texture ;
		}

		//--------------------
		//  Reveal Object/Symbol Mapping
		//--------------------

		// Dark blue/green is prize 0
		// yellow/red is prize 3
		// orange/purple is prize 2
		// light blue/brown is prize 1
		// Chance is prize 4

		//------------------
		private PhantomTexture GetTextureForChosenPrize( int nPrizeCode )
		{
			// Returns null for any code outside 0 to 4; the mapping matches
			// GetTextureForGreyPrize.
			PhantomTexture texture = null ;
			switch( nPrizeCode )
			{
			case 0 : texture = this.pAssetMap_Mono.pTexture_PickCard_DarkBlueGreen ; break ;
			case 3 : texture = this.pAssetMap_Mono.pTexture_PickCard_Yellowred ; break ;
			case 2 : texture = this.pAssetMap_Mono.pTexture_PickCard_OrangePurple ; break ;
			case 1 : texture = this.pAssetMap_Mono.pTexture_PickCard_LightBlueBrown ; break ;
			case 4 : texture = this.pAssetMap_Mono.pTexture_PickCard_Chance ; break ;
			}
			return texture ;
		}

		//----------------------
		//  SAMPLES/STATIC SOUNDS
		//----------------------

		//------------------
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables() ;

			// The storyboard picker covers every index of pSamples_NorvaTix.
			this.pRWR_Storyboard = new RandomWithoutRepeat( 0, pAssetMap_Mech.pSamples_NorvaTix.Length ) ;

			this.pDict_LandedSymbolSounds = new Dictionary<int, Dictionary<int, PhantomSample>>() ;

			// Symbol 1 plays the same sample for its first three landings; symbol 0 steps through
			// three samples.
			this.pDict_LandedSymbolSounds.Add( 1, new Dictionary<int, PhantomSample>() ) ;
			this.pDict_LandedSymbolSounds[ 1 ].Add( 1, pAssetMap_Mono.pSample_2X_MULT ) ;
			this.pDict_LandedSymbolSounds[ 1 ].Add( 2, pAssetMap_Mono.pSample_2X_MULT ) ;
			this.pDict_LandedSymbolSounds[ 1 ].Add( 3, pAssetMap_Mono.pSample_2X_MULT ) ;

			this.pDict_LandedSymbolSounds.Add( 0, new Dictionary<int, PhantomSample>() ) ;
			this.pDict_LandedSymbolSounds[ 0 ].Add( 1, pAssetMap_Mono.pSample_3X_MULT_1 ) ;
			this.pDict_LandedSymbolSounds[ 0 ].Add( 2, pAssetMap_Mono.pSample_3X_MULT_2 ) ;
			this.pDict_LandedSymbolSounds[ 0 ].Add( 3, pAssetMap_Mono.pSample_3X_MULT_3 ) ;

			// Key 13 is the bonus-line sound, stepping from sample 1 to 3 as the first, second and
			// third reels land on a qualifying payline.
			this.pDict_LandedSymbolSounds.Add( 13, new Dictionary<int, PhantomSample>() ) ;
			this.pDict_LandedSymbolSounds[ 13 ].Add( 1, pAssetMap_Mono.pSample_BONUS_TRIGGER1 ) ;
			this.pDict_LandedSymbolSounds[ 13 ].Add( 2, pAssetMap_Mono.pSample_BONUS_TRIGGER2 ) ;
			this.pDict_LandedSymbolSounds[ 13 ].Add( 3, pAssetMap_Mono.pSample_BONUS_TRIGGER3 ) ;

			this.pDict_PropertiesToHighlighterParticles = new Dictionary<int, NewPhantomParticleSystem>() ;

			// Each property gets a horizontal or vertical highlight particle, and Free Parking
			// gets its own; CreatePropertyHighlight clones the chosen one.
			this.pDict_PropertiesToHighlighterParticles.Add( PROPERTY_FREE_PARKING, pAssetMap_Mono.pParticle_PropertyHighlightFreeParking ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 3, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 18, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 10, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 6, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 19, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 13, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 22, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 5, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 14, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 12, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 0, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 17, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 15, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 7, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 2, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 21, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 9, pAssetMap_Mono.pParticle_PropertyHighlightVert ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 4, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 11, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 20, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 16, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;
			this.pDict_PropertiesToHighlighterParticles.Add( 8, pAssetMap_Mono.pParticle_PropertyHighlightHor ) ;

			// Wheel motion: 2000 ms ramping up, 9000 ms at top speed and 8000 ms slowing down.
			this.fWheelRampUpLength = 2000f ;
			this.fWheelMaxSpeedLength = 9000f ;
			this.fWheelSlowDownLength = 8000f ;
			// Top speed is three quarters of 360, which is 270.
			this.fMaxSpeed = 360f * 0.75f ;
		}

		//--------------------
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow() ;

		    //									  reelSet  ID  NL
		    int[][][] FREE_SPIN_CHEATS = new int[1][][] ;
		    // Free spin cheat array indexed as reel set, then reel, then stops; here reel set 0
		    // has one entry on each of its three reels.
		    FREE_SPIN_CHEATS[ 0 ] = new int[ 3 ][] ;
		    FREE_SPIN_CHEATS[ 0 ][ 0 ] = new int[ 1 ] ;
		    FREE_SPIN_CHEATS[ 0 ][ 1 ] = new int[ 1 ] ;
		    FREE_SPIN_CHEATS[ 0 ][ 2 ] = new int[ 1 ] ;
		    FREE_SPIN_CHEATS[ 0 ][ 0 ][ 0 ] = 2 ;
		    FREE_SPIN_CHEATS[ 0 ][ 1 ][ 0 ] = 4 ;
		    FREE_SPIN_CHEATS[ 0 ][ 2 ][ 0 ] = 0 ;

			this.pCheatWindow.ActivateFreeSpinCheat( FREE_SPIN_CHEATS ) ;

			// Each custom toggle's button index is saved so its text colour can be updated when it
			// is pressed.
			this.pCheatWindow.AddCustomCheat( "Cheat Wheel", this.CheatWheel, true ) ;
			this.nCheatWheelButtonIndex = this.pCheatWindow.GetLastCustomButtonIndex() ;
			this.pCheatWindow.SetCheatTextColor( this.nCheatWheelButtonIndex, this.bIsCheatingWheel ) ;

			this.pCheatWindow.AddCustomCheat( "Crash Not SecondChance", this.CheatOnlySecondChance, true ) ;
			this.nOnlyWantsSecondChanceIndex = this.pCheatWindow.GetLastCustomButtonIndex() ;
			this.pCheatWindow.SetCheatTextColor( this.nOnlyWantsSecondChanceIndex, this.bOnlyWantsSecondChance ) ;
		}

		private void CheatOnlySecondChance( ButtonEvent e )
		{
			// Flips the flag and recolours its button.
			this.bOnlyWantsSecondChance = !this.bOnlyWantsSecondChance ;
			this.pCheatWindow.SetCheatTextColor( this.nOnlyWantsSecondChanceIndex, this.bOnlyWantsSecondChance ) ;
		}

		//-------------------
		private void CheatWheel( ButtonEvent e )
		{
			// Flips the wheel cheat and recolours its button; it takes effect on the next pick or
			// wheel wait.
			this.bIsCheatingWheel = !this.bIsCheatingWheel ;

			this.pCheatWindow.SetCheatTextColor( this.nCheatWheelButtonIndex, this.bIsCheatingWheel ) ;
		}

		//------------------------
		//  STATE-BASED FUNCTIONS
		//------------------------

		//------------------------------
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables() ;

			// Landing counts restart each spin, so the escalating landing samples begin again at
			// 1.
			this.ResetSymbolLandCounts() ;
		}

		//-------------------------
		private void ResetSymbolLandCounts()
		{
			// The keys are copied first, so values are written without enumerating the
			// dictionary's own key collection, which Dictionary may refuse.
			List<int> keysList = new List<int>( this.pDict_LandedSymbolCounts.Keys ) ;
			foreach( int key in keysList )
			{
				this.pDict_LandedSymbolCounts[ key ] = 0 ;
			}
		}

		//----------------------
		public override void SetAllReelsToSpin()
		{
			// The storyboard sample is chosen before the base spin starts, so
			// m_pSampleStoryBoardMusic is already set for this spin.
			this.SetNextStoryboardSample() ;

			base.SetAllReelsToSpin() ;
		}

		//--------------------------
		private void SetNextStoryboardSample()
		{
			// Indexes the sample array with the picker's next index.
			this.m_pSampleStoryBoardMusic = this.pAssetMap_Mech.pSamples_NorvaTix[ this.pRWR_Storyboard.GetNextIndex() ] ;
		}

		//--------------------------------
		public override void StartStoryboardMusic( float fFadeInTime )
		{
			// Storyboard music is skipped during free spins; the intro music fades out either way.
			if( !m_bDoingFreeSpins && m_pSampleStoryBoardMusic != null ) { m_pSampleStoryBoardMusic.SetFadeIn( fFadeInTime, 100, 1 ) ; }

			FadeOutIntro( fFadeInTime ) ;
		}

		//---------------------------------
		public override void StopStoryboardMusic( float fFadeOutTime )
		{
			// Only a sample that is currently playing is faded out.
			if( m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying( 0 ) )
			{
				m_pSampleStoryBoardMusic.SetFadeOut( fFadeOutTime, -1, 8 ) ;
			}
		}

		//----------------------
		//  REEL LANDED SUPPORT
		//----------------------

		//----------------------------
		public override void HandleReelLandedEvent( int reelSetID, int reelID )
		{
			// Each landing stops the next reel after 400 ms. After the last reel lands, outside
			// insta spins, a dummy action 400 ms later on pSprite_NorvaTixTimer holds
			// UpdateSpinningReelsState. For example, reel 2 landing at t lets the base state go on
			// at t+400.
			HydraReelSet pSet = this.pListReelSets.At( reelSetID ) ;
			// With three reels, reel 2 is the final one.
			bool bIsFinalReel = reelID >= pSet.GetNumberOfReels() - 1 ;
			int nNextReelID = reelID + 1 ;

			float nDelay = this.fBaseReelStopDelay ;
			float fLandingTime = PhantomUtil.PhantomGetTimeMS() ;

			// Sounds and overlays are handled before the next reel is told to stop.
			this.HandleLandedSymbolSoundsAndGfx( pSet, reelID, fLandingTime ) ;

            if( !bIsFinalReel )
			{
				pSet.StopReel( nNextReelID, nDelay ) ;
			}
			else if( !this.bInstaSpinsEnabled )
			{
				this.pSprite_NorvaTixTimer.QueueDummyAction( fLandingTime + this.fBaseReelStopDelay, 1f ) ;
			}
		}

		//--------------------------
		private void HandleLandedSymbolSoundsAndGfx( HydraReelSet pSet, int nReelId, float fTime )
		{
			int nRow ;
			HydraSymbol pNextSymbol ;

			// Landing sounds play 100 ms after the landing time.
			float DELAY_MS = 100f ;

			// Only rows 2 to 4 of the landed reel are inspected.
			for( nRow = this.nFirstRow; nRow <= nLastRow; nRow++ )
			{
				pNextSymbol = pSet.GetHydraSymbolImage( nReelId, nRow ) ;
	
				// Counting comes first so the count passed below includes this landing: the first
				// landed 0 plays its sample 1, the second its sample 2.
				if( this.IsSymbolLandingTracked( pNextSymbol.GetIndex() ) )
				{
					this.AddSymbolLandingCount( pNextSymbol.GetIndex() ) ;

					// Under insta spins symbols are still counted but make no sound or overlay.
					if( !this.bInstaSpinsEnabled && this.DoesSymbolMakeASoundWhenLanding( pNextSymbol.GetIndex() ) )
					{
						this.PlaySymbolLandingSound( pNextSymbol.GetIndex(), this.pDict_LandedSymbolCounts[ pNextSymbol.GetIndex() ], fTime, DELAY_MS ) ;
						this.PlayLandingOverlay( pSet, nReelId, nRow, fTime ) ;
					}
				}
			}

			// Checks only the reels landed so far (nReelId + 1). For example, when reel 1 lands, a
			// payline with bonus symbols on reels 0 and 1 plays bonus sample 2 and pulses the
			// overlay on that payline's row of reel 1.
			int nBonusLayerIndex = this.GetPaylineIndexWithBonusSymbols( nReelId + 1 ) ;
			if( nBonusLayerIndex != -1 )
			{
				// Row of the qualifying payline on this reel, where the overlay is placed.
				nRow = pSet.GetPaylineShape( nBonusLayerIndex )[ nReelId ] ;
				this.PlaySymbolLandingSound( 13, nReelId + 1, fTime, DELAY_MS ) ;
				this.PlayLandingOverlay( pSet, nReelId, nRow, fTime ) ;
			}
		}

		//-----------------------------
		private void PlayLandingOverlay( HydraReelSet pSet, int nReel, int nRow, float fTime )
		{
			if( !this.bInstaSpinsEnabled )
			{
				// The overlay fades in at once at the landing time and back out 700 ms later
				// (twice SCATTER_PULSE_DURATION). With one overlay per reel, a later landing on
				// the same reel moves it.
				float SCATTER_PULSE_DURATION = 350f ;
				this.pSprites_LandingOverlays[ nReel ].SetMidPosition( pSet.GetSymbolMidPosition( nReel, nRow ) ) ;
				this.pSprites_LandingOverlays[ nReel ].QueueFade( fTime, 0f, 1f, 0f ) ;
				fTime += SCATTER_PULSE_DURATION * 2f ;
				this.pSprites_LandingOverlays[ nReel ].QueueFade( fTime, 1f, 0f, 0f ) ;
			}
		}

		//---------------------------------------
		private bool DoesSymbolMakeASoundWhenLanding( int nSymbolIndex )
		{
			return this.pDict_LandedSymbolSounds.ContainsKey( nSymbolIndex ) ;
		}

		//------------------------------
		private bool IsSymbolLandingTracked( int nSymbolIndex )
		{
			return this.pDict_LandedSymbolCounts.ContainsKey( nSymbolIndex ) ;
		}

		//-------------------------------
		private void AddSymbolLandingCount( int nSymbolIndex )
		{
			// Only called for tracked symbols, so the key is already present.
			this.pDict_LandedSymbolCounts[ nSymbolIndex ] = this.pDict_LandedSymbolCounts[ nSymbolIndex ] + 1 ;
		}

		//-------------------------------
		private void PlaySymbolLandingSound( int nSymbolIndex, int nLandedCount, float fTime, float fDelay )
		{
			if( !this.bInstaSpinsEnabled )
			{
				// The landing count must be a key in that symbol's sample map, which holds counts
				// 1 to 3.
				this.pSprite_Sounds.QueuePlaySound( fTime + fDelay, this.pDict_LandedSymbolSounds[ nSymbolIndex ][ nLandedCount ] ) ;
			}
		}

		//----------------
		//  SPIN SUPPORT
		//----------------

		//-------------------------------
		public override float GetPaylineCycleInterval()
		{
			// Insta spins cycle paylines every 5 ms; otherwise the interval computed in
			// InitReelSet is used.
			return this.bInstaSpinsEnabled ? 5f : this.fPaylineCycleRate ;
		}

		//--------------------------------
		public override void UpdateSpinningReelsState()
		{
			// The base spinning state waits until the post-landing delay on pSprite_NorvaTixTimer
			// has completed; under insta spins no action is queued there.
			if( this.pSprite_NorvaTixTimer.ActionsComplete() ) { base.UpdateSpinningReelsState() ; }
		}

		//------------------------
		//  BONUS ROUND SUPPORT
		//------------------------

		//--------------------------------------
		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			base.AddPrePayBonusRoundsToQueue( theQueue ) ;

			// The wheel bonus is queued after the base bonuses, only when all three reels qualify
			// and base-only testing is off.
			if( this.DidEnoughBonusSymbolsLand() && !this.bTestBaseGameOnly ) { this.AddWheelSpinBonusToQueue( theQueue ) ; }
		}

		//------------------------------
		private void AddWheelSpinBonusToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			// Builds bonus 101's info and marks the qualifying payline as a winning line so it is
			// shown with the bonus trigger.
			BonusInformation bonusInfo = new BonusInformation() ;

			bonusInfo.bHideHUDItems = false ;
			bonusInfo.bNeedsToShowPaylineInfo = true ;
			bonusInfo.bNeedToShowTriggeredText = true ;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS ;
			bonusInfo.fTimeToShowTriggered = 0.0f ;
			bonusInfo.fTimeToTransitionOutOf = 0.0f ;
			bonusInfo.iUniqueID = MONO_WHEEL_BONUS_ID ;

			HydraReelSet pSet = this.pListReelSets.At( 0 ) ;
			// Only called after DidEnoughBonusSymbolsLand found a payline, so the index is not -1
			// here.
			int paylineIndex = this.GetPaylineIndexWithBonusSymbols( pSet.GetNumberOfReels() ) ;
			int[] shape = this.pAssetMap_Mono.pPaylineConfigs.GetPaylineShapes()[ paylineIndex ] ;
			PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>() ;

			for( int reelIndex = 0; reelIndex < pSet.GetNumberOfReels(); reelIndex++ )
			{
				int rowIndex = shape[ reelIndex ] ;
				HydraSymbol nextSymbol = pSet.GetHydraSymbolImage( reelIndex, rowIndex ) ;
				symbols.Add( nextSymbol ) ;
			}

			bonusInfo.line.SetSymbolsInPayline( symbols ) ;
			// All three reels count as matching symbols on the line.
			bonusInfo.line.winningSymbolCount = 3 ;

			// The line is added to the reel set's winning lines before the bonus is queued.
			pSet.AddWinningLine( bonusInfo.line ) ;

			this.AddBonusToQueue( bonusInfo, theQueue ) ;
		}

		//---------------------------------------
		private bool DidEnoughBonusSymbolsLand()
		{
			HydraReelSet pSet = this.pListReelSets.At( 0 ) ;

			// True when some active payline has bonus symbols on all three reels.
			return this.GetPaylineIndexWithBonusSymbols( pSet.GetNumberOfReels() ) != -1 ? true : false ;
		}

		//--------------------------------------------------
		private int GetPaylineIndexWithBonusSymbols( int nReelsToConsider )
		{
			HydraReelSet pSet = this.pListReelSets.At( 0 ) ;
			// Walks active paylines in order and returns the first whose first nReelsToConsider
			// reels all show a bonus symbol, or -1. For example, with 2 reels and payline 0
			// showing 9 then 7 on its rows, the result is 0.
			int nCurrentPaylineIndex = 0 ;
			int nReel ;
			int nRow ;
			HydraSymbol symbolAtPaylineIndex ;
			bool bIsThisCurrentSymbolBonusIndex ;
			int nMatchesCount ;

			// The bonus symbols are the four lower pieces that InitSymbolLists pairs with symbols
			// 2, 3, 4 and 6.
			int[] anyPayValidSymbolIndices = new int[]{ 10, 9, 8, 7 } ;
			for( nCurrentPaylineIndex = 0; nCurrentPaylineIndex < pSet.GetNumberOfActivePaylines(); nCurrentPaylineIndex++ )
			{
				int[] shape = pSet.GetPaylineShape( nCurrentPaylineIndex ) ;
				nMatchesCount = 0 ;
				for( nReel = 0; nReel < nReelsToConsider; nReel++ )
				{
					nRow = shape[ nReel ] ;
					symbolAtPaylineIndex = pSet.GetHydraSymbolImage( nReel, nRow ) ;

					bIsThisCurrentSymbolBonusIndex = false ;
					foreach( int symbolIndex in anyPayValidSymbolIndices )
					{
						if( symbolIndex == symbolAtPaylineIndex.GetIndex() )
						{
							bIsThisCurrentSymbolBonusIndex = true ;
						}
					}

					if( bIsThisCurrentSymbolBonusIndex ) { nMatchesCount++ ; }
				}

				// A payline qualifies only when every considered reel matched, not when the count
				// just reaches a threshold.
				if( nMatchesCount == nReelsToConsider ) { return nCurrentPaylineIndex ; }
			}

			// No active payline qualified.
			return -1 ;
		}

		//------------------------
		//  PHANTOM SLOT SUPPORT
		//------------------------

		//----------------------
		public override void UpdateGameObjects ()
		{
			// The sound queue and both timers are updated here every frame so their queued actions
			// fire in base and bonus play alike; bonus-only sprites are updated in
			// UpdateBonusSprites.
			base.UpdateGameObjects() ;
			this.pSprite_Sounds.Update() ;

			//Bonus sprites updates
			this.pSprite_BonusTimer.Update() ;
			this.pSprite_NorvaTixTimer.Update() ;

			this.pSprite_Bonus_MWBoard.Update() ;
			this.pSprite_Reelframe.Update() ;
			this.pSprite_MrMonopoly.Update() ;
			this.pSprite_Dog.Update() ;
			this.pSprite_WheelDropIn.Update() ;

			// Landing overlays need updating so their queued fades run.
			foreach( PhantomSprite overlay in this.pSprites_LandingOverlays )
			{
				overlay.Update() ;
			}
		}

		//--------------------------
		private void UpdateBonusSprites()
		{
			// Called from UpdateBonus before the state update; relies on the lists and dictionary
			// that ResetBonus creates at bonus start.
			this.pSprite_BonusTransitionIntro.Update() ;
			this.pSprite_Bonus_PickWheel.Update() ;
			this.pSprite_BonusBackground.Update() ;
			this.pSprite_PropertyBase.Update() ;
			this.pSprite_PropertyTitle.Update() ;
			this.pSprite_PropertyText.Update() ;
			this.pSprite_PressToSpinWheel.Update() ;
			this.pSprite_Cues.Update() ;
			this.pSprite_BigWinMoneyFall.Update() ;
			this.pSprite_JackpotSpark.Update() ;

			foreach( PhantomSprite transitionSprite in this.pList_WheelToCardTransitionSprite )
			{
				transitionSprite.Update() ;
			}

			foreach( PhantomSprite revealSprite in this.pList_RevealSprites )
			{
				revealSprite.Update() ;
			}

			//Jackpot particles
			foreach( PhantomSprite jackpotParticle in this.pList_JackpotParticles )
			{
				jackpotParticle.Update() ;
			}

			// Hotel multipliers are updated per prize code; only one code has sprites in a bonus.
			foreach( int key in this.pDict_PropertyMultipliers.Keys )
			{
				foreach( PhantomSprite multSprite in this.pDict_PropertyMultipliers[ key ] )
				{
					multSprite.Update() ;
				}
			}

			foreach( PhantomSprite cheatSprite in this.pList_CheatSprites )
			{
				cheatSprite.Update() ;
			}
		}

		//-----------------------------
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer() ;
		}

		//-----------------------------
		public override void RenderPaylineLayer()
		{
			base.RenderPaylineLayer();

			// Landing overlays are drawn after the base payline layer, over the symbols.
			foreach( PhantomSprite overlay in this.pSprites_LandingOverlays )
			{
				overlay.Draw() ;
			}
		}

		//-------------------------------
		public override void RenderPaylineOverlayLayer()
		{
			base.RenderPaylineOverlayLayer();

			// The reel frame is drawn after the payline overlays, so it sits in front of them.
			this.pSprite_Reelframe.Draw() ;
		}

		//-----------------------
		public override void RenderBonusRound()
		{
			// Draw order runs back to front, so a sprite drawn later shows on top: game layers,
			// background, characters, board, jackpot spark, hotels, pick wheel, reveal and flying
			// cards, cheat previews, wheel, press-to-spin prompt, then cheat buttons.
			this.RenderGameLayers() ;

			this.pSprite_BonusBackground.Draw() ; 
			this.pSprite_MrMonopoly.Draw() ;
			this.pSprite_Dog.Draw() ;
			this.pSprite_Bonus_MWBoard.Draw() ;
			this.pSprite_JackpotSpark.Draw() ;

			foreach( int key in this.pDict_PropertyMultipliers.Keys )
			{
				foreach( PhantomSprite multSprite in this.pDict_PropertyMultipliers[ key ] )
				{
					multSprite.Draw() ;
				}
			}

			this.pSprite_Bonus_PickWheel.Draw() ;
			foreach( PhantomSprite revealSprite in this.pList_RevealSprites )
			{
				revealSprite.Draw() ;
			}

			foreach( PhantomSprite transitionSprite in this.pList_WheelToCardTransitionSprite )
			{
				transitionSprite.Draw() ;
			}

			foreach( PhantomSprite cheatSprite in this.pList_CheatSprites )
			{
				cheatSprite.Draw() ;
			}

			this.pSprite_WheelDropIn.Draw() ;

			this.pSprite_PressToSpinWheel.Draw() ;
			foreach( HydraPhantomButton cheatButton in this.pList_WheelCheatButtons )
			{
				cheatButton.Draw() ;
			}

			// Draw above all
			this.pSprite_BonusTransitionIntro.Draw() ;

			// The money fall is drawn last, over the transition as well.
			this.pSprite_BigWinMoneyFall.Draw() ;
		}

		//--------------
		public override void InitBonus()
		{
			// Only bonus 101 is handled here; any other ID goes to the base class.
			int nActiveBonus = this.GetCurrentBonusID() ;

			switch( nActiveBonus )
			{
			case MONO_WHEEL_BONUS_ID	: this.InitMonopolyWheelBonus() ; break ;
			default						: base.InitBonus() ; break ;
			}
		}

		//----------------
		public override void UpdateBonus()
		{
			// Bonus sprites are updated before the state update, so anything the update queues
			// takes effect on the next frame.
			this.UpdateBonusSprites() ;

			int nActiveBonus = this.GetCurrentBonusID() ;
			switch( nActiveBonus )
			{
			case MONO_WHEEL_BONUS_ID	: this.UpdateMonopolyWheelBonus() ; break ;
			default						: base.UpdateBonus() ; break ;
			}
		}

		//---------------
		//  MONOPOLY BONUS
		//---------------

		//---------------
		private void InitMonopolyWheelBonus()
		{

			// Order matters: ResetBonus creates the lists the create calls fill, the prizes are
			// fixed before any graphics, and CreateWheelSprite has to run before CreateWheel
			// attaches its wheel sprite.
			this.ResetBonus() ;
			this.SetupPrizesFromMath() ;

			this.CreateMonopolyBoardSprite() ;
			this.CreatePickWheelSprite() ;
			this.CreateWheelSprite() ;
			this.CreateWheel() ;

			// Enters the first sub-state; nBonusState is -1 or NO_BONUS here, so no exit delegate
			// runs.
			this.SwitchToState( BONUS_STATE_TRANS_IN ) ;
		}

		//-----------------------------
		private void CreatePropertyHighlight( int nProperty )
		{
			// Places a fresh clone of the property's highlight particle on its board layer and
			// keeps it in pSprite_PropertyHighlight, which EnterShowWheelWinSubState fades in.
			// Skipped under insta spins, where that state shows nothing either.
			if( !this.bInstaSpinsEnabled )
			{
				AnimatingAEComposition monoBoardAeComp = this.pSprite_Bonus_MWBoard.GetAnimatingTileMap() as AnimatingAEComposition ;
				int highlighterIndex = this.pDict_PropertiesToHighlighterLayerIndices[ nProperty ] ;

				this.pSprite_PropertyHighlight = new PhantomSprite() ;
				NewPhantomParticleSystem nextParticleSystem = this.pDict_PropertiesToHighlighterParticles[ nProperty ].Clone() as NewPhantomParticleSystem ;
				this.pSprite_PropertyHighlight.CreateFromParticleSystem( nextParticleSystem ) ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( highlighterIndex, this.pSprite_PropertyHighlight, false ) ;
			}
		}


		//-----------------------------
		private void ClearPropertyHighlight( int nProperty )
		{
			// Puts an empty sprite back on the property's highlight layer; used when the second
			// chance discards the first spin's result.
			if( !this.bInstaSpinsEnabled )
			{
				AnimatingAEComposition monoBoardAeComp = this.pSprite_Bonus_MWBoard.GetAnimatingTileMap() as AnimatingAEComposition ;
				int highlighterIndex = this.pDict_PropertiesToHighlighterLayerIndices[ nProperty ] ;

				this.pSprite_PropertyHighlight = new PhantomSprite() ;
				monoBoardAeComp.ReplaceLayerWithPhantomSprite( highlighterIndex, this.pSprite_PropertyHighlight, false ) ;
			}
		}

		//----------------
		private void CreateWheel()
		{
			// The wheel spins pSprite_Wheel with the timing from InitPostAssetVariables and skips
			// motion under insta spins.
			this.pWheel_MonopolyLux = new HydraWheel() ;
			this.pWheel_MonopolyLux.AttachControlSprite( this.pSprite_Wheel ) ;
			this.pWheel_MonopolyLux.SetInstaSpinsEnabled( this.bInstaSpinsEnabled ) ;
			this.pWheel_MonopolyLux.SetControlVariables( this.fWheelRampUpLength, this.fWheelMaxSpeedLength, this.fWheelSlowDownLength, this.fMaxSpeed ) ;

			int wedgeIndex ;
			// 23 wedges, mostly about 15.6 degrees wide; wedge 0 spans -7.7 to 7.7 so it is
			// centred on 0 degrees, and wedge 1, Free Parking, spans 7.7 to 23.6.
			float[] WEDGE_START_DEGREES = new float[ 23 ] ;
			WEDGE_START_DEGREES[ 0 ] = -7.7f ;
			WEDGE_START_DEGREES[ 1 ] = 7.7f ;
			WEDGE_START_DEGREES[ 2 ] = 23.6f ;
			WEDGE_START_DEGREES[ 3 ] = 38.9f ;
			WEDGE_START_DEGREES[ 4 ] = 54.8f ;
			WEDGE_START_DEGREES[ 5 ] = 70.4f ;
			WEDGE_START_DEGREES[ 6 ] = 86f ;
			WEDGE_START_DEGREES[ 7 ] = 101.6f ;
			WEDGE_START_DEGREES[ 8 ] = 117f ;
			WEDGE_START_DEGREES[ 9 ] = 133.1f ;
			WEDGE_START_DEGREES[ 10 ] = 148.9f ;
			WEDGE_START_DEGREES[ 11 ] = 164.5f ;
			WEDGE_START_DEGREES[ 12 ] = 179.7f ;
			WEDGE_START_DEGREES[ 13 ] = 195.6f ;
			WEDGE_START_DEGREES[ 14 ] = 211.2f ;
			WEDGE_START_DEGREES[ 15 ] = 227f ;
			WEDGE_START_DEGREES[ 16 ] = 242.2f ;
			WEDGE_START_DEGREES[ 17 ] = 258.3f ;
			WEDGE_START_DEGREES[ 18 ] = 274.1f ;
			WEDGE_START_DEGREES[ 19 ] = 289.7f ;
			WEDGE_START_DEGREES[ 20 ] = 305.1f ;
			WEDGE_START_DEGREES[ 21 ] = 320.8f ;
			WEDGE_START_DEGREES[ 22 ] = 336.6f ;

			float[] WEDGE_END_DEGREES = new float[ 23 ] ;
			WEDGE_END_DEGREES[ 0 ] = 7.7f ;
			WEDGE_END_DEGREES[ 1 ] = 23.6f ;
			WEDGE_END_DEGREES[ 2 ] = 38.9f ;
			WEDGE_END_DEGREES[ 3 ] = 54.8f ;
			WEDGE_END_DEGREES[ 4 ] = 70.4f ;
			WEDGE_END_DEGREES[ 5 ] = 86f ;
			WEDGE_END_DEGREES[ 6 ] = 101.6f ;
			WEDGE_END_DEGREES[ 7 ] = 117f ;
			WEDGE_END_DEGREES[ 8 ] = 133.1f ;
			WEDGE_END_DEGREES[ 9 ] = 148.9f ;
			WEDGE_END_DEGREES[ 10 ] = 164.5f ;
			WEDGE_END_DEGREES[ 11 ] = 179.7f ;
			WEDGE_END_DEGREES[ 12 ] = 195.6f ;
			WEDGE_END_DEGREES[ 13 ] = 211.2f ;
			WEDGE_END_DEGREES[ 14 ] = 227f ;
			WEDGE_END_DEGREES[ 15 ] = 242.2f ;
			WEDGE_END_DEGREES[ 16 ] = 258.3f ;
			WEDGE_END_DEGREES[ 17 ] = 274.1f ;
			WEDGE_END_DEGREES[ 18 ] = 289.7f ;
			WEDGE_END_DEGREES[ 19 ] = 305.1f ;
			WEDGE_END_DEGREES[ 20 ] = 320.8f ;
			WEDGE_END_DEGREES[ 21 ] = 336.6f ;
			WEDGE_END_DEGREES[ 22 ] = 352.2f ;

			for( wedgeIndex = 0; wedgeIndex < 23; wedgeIndex++ )
			{
				// The wedge ID equals its index and is the property ID stored in nSpinResults; the
				// bounds are also set through the inclusive and exclusive properties.
				HydraWheelWedge wedge = new HydraWheelWedge( WEDGE_START_DEGREES[ wedgeIndex ], WEDGE_END_DEGREES[ wedgeIndex ], wedgeIndex, -1 ) ;
				wedge.StartDegreeInclusive = WEDGE_START_DEGREES[ wedgeIndex ] ;
				wedge.EndDegreeExclusive = WEDGE_END_DEGREES[ wedgeIndex ] ;
				this.pWheel_MonopolyLux.AddWedge( wedge ) ;
			}
		}

		//---------------
		private void ResetBonus()
		{
			// Clears all per-bonus state and replaces every per-bonus list, so nothing from a
			// previous bonus is updated or drawn.
			this.nPickedButton = -1 ;
			this.nPickedPrize = -1 ;
			this.nCurrentSpin = 0 ;
			this.bHasUsedSecondChance = false ;
			this.bDidChooseSecondChance = false ;

			this.pList_PrizeIndicesToMakeGreySprites = new PhantomArrayList<int>() ;
			this.pList_JackpotParticles.Clear() ;

			// The five prize codes, one per pick card.
			this.pList_PrizeIndicesToMakeGreySprites.Add( 0 ) ;
			this.pList_PrizeIndicesToMakeGreySprites.Add( 3 ) ;
			this.pList_PrizeIndicesToMakeGreySprites.Add( 2 ) ;
			this.pList_PrizeIndicesToMakeGreySprites.Add( 1 ) ;
			this.pList_PrizeIndicesToMakeGreySprites.Add( 4 ) ;
			// Shuffled 20 times so the grey cards' order differs from bonus to bonus.
			for( int i = 0; i < 20; i++ )
			{
				this.pList_PrizeIndicesToMakeGreySprites.Shuffle() ;
			}

			this.pList_PickWheelSprites = new List<PhantomSprite>() ;
			this.pList_PickWheelGlowSprites = new List<PhantomSprite>() ;
			this.pList_WheelToCardTransitionSprite = new List<PhantomSprite>() ;
			this.pList_RevealSprites = new List<PhantomSprite>() ;
			this.pList_GreyCardSprites = new List<PhantomSprite>() ;
			this.pDict_PropertyMultipliers = new Dictionary<int, List<PhantomSprite>>() ;
			this.pList_CheatSprites = new List<PhantomSprite>() ;
			this.pList_WheelCheatButtons = new List<HydraPhantomButton>() ;
			this.pList_PickWheelButtons = new List<HydraPhantomButton>() ;
			this.pList_PressToSpinButtons = new List<HydraPhantomButton>() ;
			this.pList_SecondChanceButtons = new List<HydraPhantomButton>() ;
		}

		//---------------
		//  SETUP PRIZES
		//---------------

		//------------------------
		private void SetupPrizesFromMath()
		{
			// The pick prize and both wheel results are fixed here before the player acts; picks
			// and spins only reveal them unless a cheat overrides them.
			MonopolyLuxuryDiamondsMathModel mathModel = this.mathModel as MonopolyLuxuryDiamondsMathModel ;

			this.pPrizeList_WheelPick = mathModel.SetupWheelSpin() ;
			this.nSpinResults = mathModel.GetSpinResults() ;
		}

		//---------------------
		private void UpdateMonopolyWheelBonus()
		{
			// nBonusState has to be a key of bonusUpdateFuncs; the bonus stops being dispatched
			// here once SwitchToState( NO_BONUS ) hands control back through CheckPayoutStatus.
			this.bonusUpdateFuncs[ this.nBonusState ].Invoke() ;
		}

		//--------------------
		private void SwitchToState( int nSubState )
		{
			// Exit and enter share one timestamp so the effects they queue line up. Enter
			// delegates may call SwitchToState again, as insta picks and insta spins do, which
			// nests a further switch.
			float startTime = PhantomUtil.PhantomGetTimeMS() ;

			if( this.bonusExitFuncs.ContainsKey( nBonusState ) )
			{
				this.bonusExitFuncs[ this.nBonusState ].Invoke( startTime ) ;
			}

			this.nBonusState = nSubState ;

			// A state with no enter delegate means the bonus is over.
			if( this.bonusEnterFuncs.ContainsKey( nBonusState ) )
			{
				this.bonusEnterFuncs[ this.nBonusState ].Invoke( startTime ) ;
			}
			else
			{
				this.CheckPayoutStatus() ;
			}
		}

		//--------------------------------
		private void EnterTransInSubState( float fStartTime )
		{
			// Plays the transition with a random intro cue and starts the picking music loop, then
			// sets the timer to 80% of the transition's length so the pick wheel can fade in while
			// it finishes. For example, a 2500 ms transition moves on after 2000 ms.
			float fTime = PhantomUtil.PhantomGetTimeMS() ;

			if( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTransitionIntro.QueueFade( fTime, 0f, 1f, 0f ) ;
				this.pSprite_BonusTransitionIntro.QueueStartAnimation( fTime ) ;
				// The int overload of Random.Range excludes the upper bound, so this is a valid
				// index into the cue list.
				this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pList_IntroCues.Count ) ;
				this.pSprite_Cues.QueuePlaySound( fTime, this.pAssetMap_Mono.pList_IntroCues[ this.nLastSoundCue ] ) ;
				this.pSprite_Cues.QueuePlaySound( fTime, pAssetMap_Mono.pSample_BONUS_INTRO_LOOP_FOR_PICKING, true ) ;

				fTime += this.pSprite_BonusTransitionIntro.GetAnimatingTileMap().GetAnimationDuration() * 0.8f ;

				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//-----------------------------
		private void UpdateTransInSubState()
		{
			// Under insta spins no timer action was queued, so this moves on at once.
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_INITIAL ) ; }
		}

		//------------------------------
		private void ExitTransInSubState( float fStartTime )
		{

		}

		//-----------------------------
		private void EnterInitialSubState( float fStartTime )
		{
			//Fade level needs to be 1 for update and draw and then back to 0 for next sequence
			//So that function queueing works properly
			this.pSprite_Bonus_PickWheel.SetFadeLevel( 1f ) ;
			// The forced update and draw also set the pick sprites' positions that
			// CreateWheelPickButtons reads just below.
			this.pSprite_Bonus_PickWheel.Update() ;
			this.pSprite_Bonus_PickWheel.Draw() ;
			this.pSprite_Bonus_PickWheel.SetFadeLevel( 0f ) ;
			this.CreateWheelPickButtons() ;

			float fTime = PhantomUtil.PhantomGetTimeMS() ;

			if( !this.bInstaSpinsEnabled )
			{
				this.pSprite_Bonus_PickWheel.QueueFade( fTime, 0f, 1f, 0f ) ;
				this.pSprite_Bonus_PickWheel.QueueStartAnimation( fTime ) ;
				this.pSprite_BonusBackground.QueueFade( fTime, 0f, 1f, 0f ) ;
				this.pSprite_BonusBackground.QueueStartAnimation( fTime ) ;

				this.pSprite_MrMonopoly.QueueFade( fTime, 0f, 1f, 0f ) ;

				this.pSprite_Dog.QueueFade( fTime, 0f, 1f, 0f ) ;
				this.pSprite_Dog.QueueStartAnimation( fTime ) ;
			}
		}

		//-----------------------------
		private void UpdateInitialSubState()
		{
			// This state queues nothing on the bonus timer, so it moves on as soon as earlier
			// actions are done while its fades keep running into WAIT_FOR_PICK.
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_WAIT_FOR_PICK ) ; }
		}

		//------------------------------
		private void ExitInitialSubState( float fStartTime )
		{

		}

		//--------------------------------
		private void EnterWaitForPickSubState( float fStartTime )
		{
			// Opens the pick: enables the five buttons, starts the glows and a random pick cue,
			// and under insta spins picks a random button at once.
			float fTime = fStartTime ;

			foreach( HydraPhantomButton pickButton in pList_PickWheelButtons )
			{
				pickButton.SetEnabled( true ) ;
				pickButton.SetVisible( true ) ;
			}

			foreach( PhantomSprite glowSprite in this.pList_PickWheelGlowSprites )
			{
				if( !this.bInstaSpinsEnabled )
				{
					glowSprite.QueueStartAnimation( fTime ) ;
					glowSprite.SetFadeLevel( 1f ) ;
				}
			}

			// With cheats enabled in the config, prize list entry i is previewed on button i's
			// card slot, which is the prize that button gives when the wheel cheat is on.
			if( PhantomGame.CONFIG_IsCheatingEnabled )
			{
				for( int index = 0; index < this.pPrizeList_WheelPick.prizes.Count; index++ )
				{
					this.CreateCheatSprite( this.pPrizeList_WheelPick.prizes[ index ].iPrizeType, this.pList_OrderedGreyCardToRevealedCardLayers[ index ] ) ;
				}
			}

			if( !this.bInstaSpinsEnabled )
			{
				this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pList_PickAWheelCues.Count ) ;
				this.pSprite_Cues.QueuePlaySound( fTime, this.pAssetMap_Mono.pList_PickAWheelCues[ this.nLastSoundCue ] ) ;
			}

			if( bInstaSpinsEnabled )
			{
				ButtonEvent pEvent = new ButtonEvent() ;
				// Range excludes the upper bound, so a button index 0 to 4 is chosen.
				pEvent.eventID = UnityEngine.Random.Range( 0, pList_PickWheelButtons.Count ) ;
				HandlePickemButtonPicked( pEvent ) ;
			}
		}

		//------------------------------
		private void HandlePickemButtonPicked( ButtonEvent e )
		{
			this.nPickedButton = e.eventID ;
			// Without the wheel cheat every button awards prize list entry 0; with it, button i
			// awards entry i. For example, pressing button 3 with the cheat on awards prizes[3].
			int calledPrize = this.bIsCheatingWheel ? this.nPickedButton : 0 ;
			this.nPickedPrize = this.pPrizeList_WheelPick.prizes[ calledPrize ].iPrizeType ;

			//Remove the chosen prize so i don't get this prize multiple times on the cards
			for( int grabIndex = pList_PrizeIndicesToMakeGreySprites.Size() - 1; grabIndex > -1; grabIndex-- )
			{
				// Only one instance of the picked code is removed, leaving four codes for the four
				// grey cards.
				if( pList_PrizeIndicesToMakeGreySprites.At( grabIndex ) == this.nPickedPrize )
				{
					pList_PrizeIndicesToMakeGreySprites.RemoveAt( grabIndex ) ;
					break ;
				}
			}

			// The cheat also tells the math model which prize was forced.
			if( PhantomGame.CONFIG_IsCheatingEnabled && this.bIsCheatingWheel )
			{
				( this.mathModel as MonopolyLuxuryDiamondsMathModel ).PrizePicked = this.nPickedPrize ;
			}

			this.pSprite_Sounds.QueuePlaySound( PhantomUtil.PhantomGetTimeMS(), this.pAssetMap_Mono.pSample_PICK_AWARD ) ;

			// Leaving WAIT_FOR_PICK runs its exit delegate, which disables the buttons so a second
			// press cannot register.
			this.SwitchToState( BONUS_STATE_REVEAL_PRIZE ) ;
		}

		//--------------------------------
		private void UpdateWaitForPickSubState()
		{
			// Buttons are only updated here, so presses register only while waiting for a pick.
			foreach( HydraPhantomButton pickButton in pList_PickWheelButtons )
			{
				pickButton.Update() ;
			}

			// The wheel cheat shows the previews at half opacity; otherwise they stay invisible.
			float fFadeLevel = this.bIsCheatingWheel ? 0.5f : 0f ;
			foreach( PhantomSprite cheatSprite in this.pList_CheatSprites )
			{
				cheatSprite.SetFadeLevel( fFadeLevel ) ;
			}
		}

		//-------------------------------
		private void ExitWaitForPickSubState( float fStartTime )
		{
			// Hides the pick buttons and stops the glows as soon as the pick is made.
			float fTime = fStartTime ;

			foreach( HydraPhantomButton pickButton in pList_PickWheelButtons )
			{
				pickButton.SetEnabled( false ) ;
				pickButton.SetVisible( false ) ;
			}

			foreach( PhantomSprite glowSprite in this.pList_PickWheelGlowSprites )
			{
				glowSprite.QueueStopAnimation( fTime ) ;
				glowSprite.SetFadeLevel( 0f ) ;
			}
		}

		//-----------------------------
		private void EnterRevealPrizeSubState( float fStartTime )
		{
			// Turns the picked card into the prize card, fades the other pick textures into grey
			// cards after 800 ms, and sets the timer to the reveal animation's length plus 1250
			// ms. For example, a 1500 ms reveal moves on 2750 ms after the pick.
			float fTime = fStartTime ;
			float REVEAL_DURATION = 0f ;

			float PICK_BUTTON_FADE_OUT_DURATION = 800f ;

			int nGreyCardIndex ;
			float SPAN_OF_DELAY_BETWEEN_OBJECTS_FADING_IN = 1250f ;
			// Pick textures sit on layers 5 to 9, so button index plus 5 is the chosen pick layer.
			this.CreateCardMoveSprite( this.nPickedPrize, this.nPickedButton + 5 ) ;

			foreach( PhantomSprite pickButton in pList_PickWheelSprites )
			{
				pickButton.QueueFade( fTime + PICK_BUTTON_FADE_OUT_DURATION, 1f, 0f, 0f ) ;
			}

			// Stops the cue chosen in EnterWaitForPickSubState, which nLastSoundCue still indexes.
			this.pSprite_Cues.QueueStopSound( fTime, this.pAssetMap_Mono.pList_PickAWheelCues[ this.nLastSoundCue ] ) ;
			// End-of-pick cues are keyed by the picked prize code.
			this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pDict_WheelPickEndCues[ this.nPickedPrize ].Count ) ;
			this.pSprite_Cues.QueuePlaySound( fTime, this.pAssetMap_Mono.pDict_WheelPickEndCues[ this.nPickedPrize ][ this.nLastSoundCue ] ) ;
			// Cheat previews are cleared before the grey cards go onto the same layers, since
			// ClearCheatSprites empties all five slots.
			this.ClearCheatSprites() ;

			for( int pickIndex = 0; pickIndex < 5; pickIndex++ )
			{
				if( pickIndex != this.nPickedButton )
				{
					// Four buttons pass the check, and the list holds exactly four codes after the
					// picked one was removed.
					nGreyCardIndex = this.pList_PrizeIndicesToMakeGreySprites.PopFront() ;
					this.CreateGreyCardSprite( nGreyCardIndex, this.pList_OrderedGreyCardToRevealedCardLayers[ pickIndex ], fTime + PICK_BUTTON_FADE_OUT_DURATION ) ;
				}
			}

			AnimatingTileMap pAnim ;
			// The reveal duration comes from the last reveal sprite that has an animating tile
			// map; the burst particle sprite does not set it.
			foreach( PhantomSprite revealSprite in this.pList_RevealSprites )
			{
				revealSprite.QueueStartAnimation( fTime ) ;
				pAnim = revealSprite.GetAnimatingTileMap() ;
				if( pAnim != null )
				{
					REVEAL_DURATION = pAnim.GetAnimationDuration() ;
				}
			}

			// Under insta spins no timer action is queued, so the state moves on at once.
			fTime += REVEAL_DURATION ;
			fTime += SPAN_OF_DELAY_BETWEEN_OBJECTS_FADING_IN ;
			if( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//------------------
		private void ClearCheatSprites()
		{
			// Empties all five card slots on the pick wheel, layers 16 to 20.
			this.pList_CheatSprites.Clear() ;

			for( int i = 0; i < 5; i++ )
			{
				PhantomSprite nextSprite = new PhantomSprite() ;
				AnimatingAEComposition parentAE = this.pSprite_Bonus_PickWheel.GetAnimatingTileMap() as AnimatingAEComposition ;
				parentAE.ReplaceLayerWithPhantomSprite( this.pList_OrderedGreyCardToRevealedCardLayers[ i ], nextSprite, false ) ;
			}
		}

		//-----------------------------
		private void UpdateRevealPrizeSubState()
		{
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_MOVE_PRIZE ) ; }
		}

		//---------------------------
		private void ExitRevealPrizeSubState( float fStartTime )
		{

		}

		//-----------------------------
		private void EnterMovePrizeSubState( float fStartTime )
		{
			// Moves the prize card to its spot on the board while the pick wheel fades, then fades
			// the board in when the card arrives. Under insta spins none of this runs and the
			// state moves on at once.
			float fTime = PhantomUtil.PhantomGetTimeMS() ;
			
			float FADE_OUT_DURATION = 0f ;
			float OBJECT_MOVE_SPEED_IN_SCREEN_COORDS_PER_MILLISECOND = 0.25f ;

			if( !this.bInstaSpinsEnabled )
			{
				AnimatingAEComposition parentAE = this.pSprite_Bonus_PickWheel.GetAnimatingTileMap() as AnimatingAEComposition ;
				// Layer nPickedButton, 0 to 4, holds the glow of the picked button.
				parentAE.ReplaceLayerWithPhantomSprite( this.nPickedButton, new PhantomSprite(), false ) ;
				// Cards move to the transition list so they keep drawing after the pick wheel
				// fades; the reveal list is cleared.
				foreach( PhantomSprite prizeSprite in this.pList_RevealSprites )
				{
					this.pList_WheelToCardTransitionSprite.Add( prizeSprite ) ;
				}

				this.pList_RevealSprites.Clear() ;
				this.pSprite_Bonus_PickWheel.QueueFade( fTime, 1f, 0f, FADE_OUT_DURATION ) ;

				// The board is updated and drawn once at tile 0 while visible, so the target
				// sprite has a position and scale to read below.
				this.pSprite_Bonus_MWBoard.SetCurrentTile( 0 ) ;
				this.pSprite_Bonus_MWBoard.SetFadeLevel( 1f ) ;
				this.pSprite_Bonus_MWBoard.Update() ;
				this.pSprite_Bonus_MWBoard.Draw() ;
				this.pSprite_Bonus_MWBoard.SetFadeLevel( 0f ) ;

				float fGroupDuration = 0f ;
				// Each card moves at 0.25 units per millisecond and scales over the longest move
				// duration so far, so card movement and scaling end together.
				foreach( PhantomSprite prizeSprite in this.pList_WheelToCardTransitionSprite )
				{
					// The prize card travels to the held location on the board animating asset
					// while scaling to the size of that location
					fGroupDuration = Mathf.Max(
						fGroupDuration,
						prizeSprite.QueueMoveAtSpeed( fTime,
													  prizeSprite.GetMidPosition(),
													  this.pSprite_EndLocationForRevealedCard.GetMidPosition(),
													  OBJECT_MOVE_SPEED_IN_SCREEN_COORDS_PER_MILLISECOND ) ) ;
					prizeSprite.QueueScale( fTime, prizeSprite.GetScale(), this.pSprite_EndLocationForRevealedCard.GetScale(), fGroupDuration ) ;
				}

				// The board fades in only once the longest move has finished.
				fTime += fGroupDuration ;
				this.pSprite_Bonus_MWBoard.QueueFade( fTime, 0f, 1f, 0.0f ) ;

				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//-----------------------------
		private void UpdateMovePrizeSubState()
		{
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_REVEAL_HOTELS ) ; }
		}

		//---------------------------
		private void ExitMovePrizeSubState( float fStartTime )
		{

		}

		//--------------------------------
		private void EnterRevealHotelsSubState( float fStartTime )
		{
			// Starts the character animation, fades in the picked code's hotels one by one, and
			// sets the timer 1000 ms after the last one. For example, prize 3 has six hotels
			// ending at t+900, so the timer is at t+1900.
			float fTime = PhantomUtil.PhantomGetTimeMS() ;

			float REVEAL_DURATION = 1000f ;

			this.pSprite_MrMonopoly.QueueStartAnimation( fTime ) ;

			// A Chance pick has no hotels, so only the 1000 ms wait applies.
			if( nPickedPrize != PRIZE_CODE_CHANCE )
			{
				fTime = this.CreateHotelMultiplierSprites( fTime, nPickedPrize, this.pSprite_Bonus_MWBoard.GetAnimatingTileMap() as AnimatingAEComposition ) ;
			}
			fTime += REVEAL_DURATION ;

			if( !this.bInstaSpinsEnabled )
			{
				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//-------------------------------
		private void UpdateRevealHotelsSubState()
		{
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_MOVE_WHEEL_IN ) ; }
		}

		//---------------------------
		private void ExitRevealHotelsSubState( float fStartTime )
		{
		}

		//-----------------------------
		private void EnterMoveWheelInSubState( float fStartTime )
		{
			// The wheel drops in and the state waits for the whole drop-in animation.
			if( !this.bInstaSpinsEnabled )
			{
				float fTime = PhantomUtil.PhantomGetTimeMS() ;

				this.pSprite_WheelDropIn.QueueStartAnimation( fTime ) ;
				fTime += this.pSprite_WheelDropIn.GetAnimatingTileMap().GetAnimationDuration() ;
	
				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//-------------------------------
		private void UpdateMoveWheelInSubState()
		{
			// After the drop-in, the spin starts either automatically or after a press.
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( this.GetStateAfterWheelDropIn() ) ; }
		}

		//---------------------------------
		private int GetStateAfterWheelDropIn()
		{
			// After taking the second chance the wheel spins straight away, unless the wheel cheat
			// is on, in which case the player still gets the wedge buttons.
			return bDidChooseSecondChance && !this.bIsCheatingWheel ? BONUS_STATE_SPIN : BONUS_STATB_WAIT_TO_SPIN ;
		}

		//---------------------------
		private void ExitMoveWheelInSubState( float fStartTime )
		{
		}

		//--------------------------------
		private void EnterWaitToSpinSubState( float fStartTime )
		{
			// Clearing the cheat wedge means the spin uses the math result unless a cheat wedge
			// button is pressed.
			this.nCheatWheelWedgeId = -1 ;
			float fTime = fStartTime ;

			if( !this.bInstaSpinsEnabled )
			{
				// This helps queueing
				this.pSprite_PressToSpinWheel.SetFadeLevel( 1f ) ;
				this.pSprite_PressToSpinWheel.Update() ;
				this.pSprite_PressToSpinWheel.Draw() ;
				this.pSprite_PressToSpinWheel.SetFadeLevel( 0f ) ;

				this.pSprite_Sounds.QueuePlaySound( fTime, this.pAssetMap_Mono.pSample_WHEEL_AWARD_MED ) ;
				this.pSprite_PressToSpinWheel.QueueFade( fTime, 0f, 1f, 0f ) ;
				this.pSprite_PressToSpinWheel.QueueStartAnimation( fTime ) ;
				// With the wheel cheat on, no new press-to-spin button is made, so on the first
				// spin only a cheat wedge starts the wheel.
				if( !this.bIsCheatingWheel ) { this.CreatePressToSpinButton() ; }

				foreach( HydraPhantomButton pressToSpinButton in this.pList_PressToSpinButtons )
				{
					pressToSpinButton.SetEnabled( true ) ;
					pressToSpinButton.SetVisible( true ) ;
				}

				// Cheat wedge buttons are rebuilt on every entry; UpdateWaitToSpinSubState shows
				// them only while the wheel cheat is on.
				if ( PhantomGame.CONFIG_IsCheatingEnabled ) { this.CreateCheatWheelButtons() ; }

				this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pList_SpinThatWheelCues.Count ) ;
				this.pSprite_Cues.QueuePlaySound( fTime, this.pAssetMap_Mono.pList_SpinThatWheelCues[ this.nLastSoundCue ] ) ;
			}
			else
			{
				// Under insta spins the press is skipped and the spin starts inside this enter
				// call.
				this.SwitchToState( BONUS_STATE_SPIN ) ;
			}
		}

		//---------------
		private void CreateCheatWheelButtons()
		{
			// Places one button per wedge, 0.25 from the wheel centre on y, rotated by the wedge's
			// centre angle minus the wheel's current rotation, with the screen aspect ratio
			// applied. For example, wedge 0 with the wheel unrotated stays straight off the centre
			// on y.
			int index ;
			float[] WEDGE_START_DEGREES = new float[ 23 ] ;
			WEDGE_START_DEGREES[ 0 ] = -7.7f ;
			WEDGE_START_DEGREES[ 1 ] = 7.7f ;
			WEDGE_START_DEGREES[ 2 ] = 23.6f ;
			WEDGE_START_DEGREES[ 3 ] = 38.9f ;
			WEDGE_START_DEGREES[ 4 ] = 54.8f ;
			WEDGE_START_DEGREES[ 5 ] = 70.4f ;
			WEDGE_START_DEGREES[ 6 ] = 86f ;
			WEDGE_START_DEGREES[ 7 ] = 101.6f ;
			WEDGE_START_DEGREES[ 8 ] = 117f ;
			WEDGE_START_DEGREES[ 9 ] = 133.1f ;
			WEDGE_START_DEGREES[ 10 ] = 148.9f ;
			WEDGE_START_DEGREES[ 11 ] = 164.5f ;
			WEDGE_START_DEGREES[ 12 ] = 179.7f ;
			WEDGE_START_DEGREES[ 13 ] = 195.6f ;
			WEDGE_START_DEGREES[ 14 ] = 211.2f ;
			WEDGE_START_DEGREES[ 15 ] = 227f ;
			WEDGE_START_DEGREES[ 16 ] = 242.2f ;
			WEDGE_START_DEGREES[ 17 ] = 258.3f ;
			WEDGE_START_DEGREES[ 18 ] = 274.1f ;
			WEDGE_START_DEGREES[ 19 ] = 289.7f ;
			WEDGE_START_DEGREES[ 20 ] = 305.1f ;
			WEDGE_START_DEGREES[ 21 ] = 320.8f ;
			WEDGE_START_DEGREES[ 22 ] = 336.6f ;

			float[] WEDGE_END_DEGREES = new float[ 23 ] ;
			WEDGE_END_DEGREES[ 0 ] = 7.7f ;
			WEDGE_END_DEGREES[ 1 ] = 23.6f ;
			WEDGE_END_DEGREES[ 2 ] = 38.9f ;
			WEDGE_END_DEGREES[ 3 ] = 54.8f ;
			WEDGE_END_DEGREES[ 4 ] = 70.4f ;
			WEDGE_END_DEGREES[ 5 ] = 86f ;
			WEDGE_END_DEGREES[ 6 ] = 101.6f ;
			WEDGE_END_DEGREES[ 7 ] = 117f ;
			WEDGE_END_DEGREES[ 8 ] = 133.1f ;
			WEDGE_END_DEGREES[ 9 ] = 148.9f ;
			WEDGE_END_DEGREES[ 10 ] = 164.5f ;
			WEDGE_END_DEGREES[ 11 ] = 179.7f ;
			WEDGE_END_DEGREES[ 12 ] = 195.6f ;
			WEDGE_END_DEGREES[ 13 ] = 211.2f ;
			WEDGE_END_DEGREES[ 14 ] = 227f ;
			WEDGE_END_DEGREES[ 15 ] = 242.2f ;
			WEDGE_END_DEGREES[ 16 ] = 258.3f ;
			WEDGE_END_DEGREES[ 17 ] = 274.1f ;
			WEDGE_END_DEGREES[ 18 ] = 289.7f ;
			WEDGE_END_DEGREES[ 19 ] = 305.1f ;
			WEDGE_END_DEGREES[ 20 ] = 320.8f ;
			WEDGE_END_DEGREES[ 21 ] = 336.6f ;
			WEDGE_END_DEGREES[ 22 ] = 352.2f ;

			PhantomPoint selectionCenterPoint ;
			// The centre and rotation are read once, so the buttons match the wheel as it rests
			// when waiting begins.
			PhantomPoint wheelCenter = this.pWheel_MonopolyLux.GetControlSprite().GetMidPosition().Clone() ;
			PhantomRect selectionRect = new PhantomRect() ;
			HydraPhantomButton button ;

			float wheelRotation = this.pWheel_MonopolyLux.GetControlSprite().GetRotation() ;
			// The wedge objects mirror CreateWheel's table and are built only to get each wedge's
			// centre degree; the button's event ID is the wedge ID.
			for( index = 0; index < 23; index++ )
			{
				HydraWheelWedge wedge = new HydraWheelWedge( WEDGE_START_DEGREES[ index ],
															 WEDGE_END_DEGREES[ index ],
															 index,
															 -1 ) ;

                wedge.StartDegreeInclusive = WEDGE_START_DEGREES[ index ] ;
                wedge.EndDegreeExclusive = WEDGE_END_DEGREES[ index ] ;
				if( PhantomGame.CONFIG_IsCheatingEnabled )
				{
					// A point above the wheel center, rotated onto the middle of the wedge
					selectionCenterPoint = wheelCenter.Clone() ;
					selectionCenterPoint.y -= 0.25f ;
					selectionCenterPoint = selectionCenterPoint.RotateAroundPointWithAspectRatio( wheelCenter, -Mathf.Deg2Rad * ( wedge.GetCenterDegree() - wheelRotation ), DrawUtils.GetAspectRatio() ) ;

					selectionRect = selectionRect.CreateRectFromCenterCoord(
						selectionCenterPoint.x,
						selectionCenterPoint.y,
						assetMap_HydraBase.pTexture_coloredBox.GetWidth(),
						assetMap_HydraBase.pTexture_coloredBox.GetHeight() ) ;
					button = new HydraPhantomButton( selectionRect, selectionCenterPoint, assetMap_HydraBase.pTexture_coloredBox, null, null, null ) ;
					button.SetEventID( index ) ;
					button.SetEnabled( false ) ;
					button.SetVisible( false ) ;
					button.buttonEventHandler = this.HandleCheatWheelSpinClicked ;
					this.pList_WheelCheatButtons.Add( button ) ;
				}
			}
		}

		private void HandleCheatWheelSpinClicked( ButtonEvent e )
		{
			// The wedge is stored and UpdateWaitToSpinSubState starts the spin on its next update.
			this.nCheatWheelWedgeId = e.eventID ;
		}

		//-------------
		private void HandleWheelSpinClicked( ButtonEvent e )
		{
			// Plays the start sound and switches to SPIN; the event is not read, so the cheat path
			// passes null.
			this.pSprite_Sounds.QueuePlaySound( PhantomUtil.PhantomGetTimeMS(), this.pAssetMap_Mono.pSample_WHEEL_START_BUTTON ) ;
			this.SwitchToState( BONUS_STATE_SPIN ) ;
		}

		//--------------------------
		private void UpdateWaitToSpinSubState()
		{
			// Press-to-spin buttons are updated only here, so presses count only while waiting to
			// spin.
			foreach( HydraPhantomButton pressToSpinButton in this.pList_PressToSpinButtons )
			{
				pressToSpinButton.Update() ;
			}

			// Cheat buttons follow the wheel cheat toggle on every frame.
			foreach( HydraPhantomButton cheatButton in this.pList_WheelCheatButtons )
			{
				cheatButton.SetEnabled( this.bIsCheatingWheel ) ;
				cheatButton.SetVisible( this.bIsCheatingWheel ) ;
				cheatButton.Update() ;
			}

			// A chosen cheat wedge starts the spin the same way a press does.
			if( PhantomGame.CONFIG_IsCheatingEnabled && this.nCheatWheelWedgeId != -1 )
			{
				this.HandleWheelSpinClicked( null ) ;
			}
		}

		//------------------------------
		private void ExitWaitToSpinSubState( float fStartTime )
		{
			// Leaving WAIT_TO_SPIN hides the press buttons, fades out the prompt and drops the
			// cheat buttons.
			foreach( HydraPhantomButton pressToSpinButton in this.pList_PressToSpinButtons )
			{
				pressToSpinButton.SetEnabled( false ) ;
				pressToSpinButton.SetVisible( false ) ;
			}

			// Pending actions on the prompt are cleared first so the fade-out is not queued behind
			// the fade-in and animation from entry.
			this.pSprite_PressToSpinWheel.ClearActionsQueue() ;
			if( !this.bInstaSpinsEnabled ) { this.pSprite_PressToSpinWheel.QueueFade( fStartTime, 1f, 0f, 0.0f ) ; }

			this.pList_WheelCheatButtons.Clear() ;
		}

		//---------------------
		private void EnterSpinSubState( float fStartTime )
		{
			// Takes the winning wedge from the math result, or from a cheat wedge, which also
			// rewrites that spin's result row so later states read the forced outcome.
			float fTime = PhantomUtil.PhantomGetTimeMS() ;

			MonopolyLuxuryDiamondsMathModel mathModel = this.mathModel as MonopolyLuxuryDiamondsMathModel ;
			int winningWedge = this.nCheatWheelWedgeId ;

			if( this.nCheatWheelWedgeId == -1 )
			{
				winningWedge = this.nSpinResults[ this.nCurrentSpin ][ 0 ] ;

			}
			else
			{
				this.nSpinResults[ this.nCurrentSpin ][ 0 ] = winningWedge ;
				if( this.nSpinResults[ this.nCurrentSpin ][ 0 ] == PROPERTY_FREE_PARKING )
				{
					// A forced Free Parking win is worth the progressive pay; any other forced
					// wedge takes its table value.
					this.nSpinResults[ this.nCurrentSpin ][ 1 ] = mathModel.GetProgressivePay() ;
				}
				else
				{
					this.nSpinResults[ this.nCurrentSpin ][ 1 ] = mathModel.GetValueAt( winningWedge ) ;
				}
			}

			// Under insta spins the wheel is not started and no sound plays here.
			if( !this.bInstaSpinsEnabled )
			{
				float SPIN_DURATION = 12300f ;

				// The crowd anticipation grows with the spin's value, and the sample is timed to
				// end 12300 ms after the spin starts. For example, a 4000 ms sample starts at
				// t+8300.
				PhantomSample suspenseSample = this.GetAnticipationSoundBasedOnValue( this.nSpinResults[ this.nCurrentSpin ][ 1 ] ) ;
				if( suspenseSample != null )
				{
					float fSampleTime = fTime + ( SPIN_DURATION - suspenseSample.GetSampleLength() ) ;
					this.pSprite_Sounds.QueuePlaySound( fSampleTime, suspenseSample ) ;
				}

				this.pSprite_Cues.QueueStopSound( fTime, this.pAssetMap_Mono.pList_SpinThatWheelCues[ this.nLastSoundCue ] ) ;
				this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pList_SpinStartedCues.Count ) ;
				this.pSprite_Cues.QueuePlaySound( fTime, this.pAssetMap_Mono.pList_SpinStartedCues[ this.nLastSoundCue ] ) ;

				this.pSprite_Sounds.QueuePlaySound( fTime, pAssetMap_Mono.pSample_WHEEL_BELL1_FINAL ) ;

				// The picking loop stops and the wheel music starts only on the first spin; a
				// second-chance spin keeps the music already playing.
				if( !this.bDidChooseSecondChance )
				{
					this.pSprite_Sounds.QueueStopSound( fTime, this.pAssetMap_Mono.pSample_BONUS_INTRO_LOOP_FOR_PICKING ) ;
					this.pSprite_Sounds.QueuePlaySound( fTime, this.pAssetMap_Mono.pSample_WHEEL_MUSIC_INTRO ) ;
					fTime += pAssetMap_Mono.pSample_WHEEL_MUSIC_INTRO.GetSampleLength() ;
					this.pSprite_Sounds.QueuePlaySound( fTime, this.pAssetMap_Mono.pSample_BONUS_MUSIC, true ) ;
				}

				// The HydraWheel is given the wedge to stop on and is updated only in
				// UpdateSpinSubState.
				this.pWheel_MonopolyLux.SpinToWedgeID( winningWedge, true ) ;
			}
		}

		//---------------------------
		private void UpdateSpinSubState()
		{
			// The wheel advances only while this state is active.
			this.pWheel_MonopolyLux.Update() ;
			// Waits for both the bonus timer and the wheel to stop.
			if( this.pSprite_BonusTimer.ActionsComplete() && this.pWheel_MonopolyLux.IsStopped() ) { this.SwitchToState( BONUS_STATE_STOP_SPINNING ) ; }
		}

		//--------------------------
		private void ExitSpinSubState( float fStartTime )
		{
			// Plays the award sound and, when the value is large enough, applause, chosen by the
			// spin's value from index 1 of its result row.
			float fTime = fStartTime ;

			if( !this.bInstaSpinsEnabled )
			{
				int PRIZE_CODE_TO_USE = this.nSpinResults[ this.nCurrentSpin ][ 1 ] ;

				PhantomSample wheelEnd = this.GetPropertyAwardSoundBasedOnValue( PRIZE_CODE_TO_USE ) ;
				PhantomSample applauseSample = this.GetApplauseSoundBasedOnValue( PRIZE_CODE_TO_USE ) ;
				this.pSprite_Sounds.QueuePlaySound( fTime, wheelEnd ) ;
				if( applauseSample != null ) { this.pSprite_Sounds.QueuePlaySound( fTime, applauseSample ) ; }
			}
		}

		//---------------------
		private PhantomSample GetPropertyAwardSoundBasedOnValue( int nPropertyValue )
		{
			// Negative values and values of 500 or more get the high award, under 100 the low, and
			// 100 to 499 the medium. For example, 250 gives the medium award.
			if( nPropertyValue < 0 ) { return this.pAssetMap_Mono.pSample_WHEEL_AWARD_HIGH ; }
			else if( nPropertyValue < 100 ) { return this.pAssetMap_Mono.pSample_WHEEL_AWARD_LOW ; }
			else if( nPropertyValue < 500 ) { return this.pAssetMap_Mono.pSample_WHEEL_AWARD_MED ; }
			else { return this.pAssetMap_Mono.pSample_WHEEL_AWARD_HIGH ; }
		}

		//------------------------
		private PhantomSample GetAnticipationSoundBasedOnValue( int nPropertyValue )
		{
			// Under 100 plays the short anticipation, 100 to 499 the long one, and 500 or more the
			// biggest.
			if( nPropertyValue < 100 ) { return this.pAssetMap_Mono.pSample_WHEEL_CROWD_ANTICIPATION ; }
			else if( nPropertyValue < 500 ) { return this.pAssetMap_Mono.pSample_WHEEL_CROWD_ANTICIPATION_LONG ; }
			else { return this.pAssetMap_Mono.pSample_WHEEL_CROWD_ANTICIPATION_LONG_BIGGEST ; }
		}

		//---------------------
		private PhantomSample GetApplauseSoundBasedOnValue( int nPropertyValue )
		{
			// Under 50 plays no applause, so the caller checks for null; 50 to 149 plays medium
			// applause and 150 or more large applause.
			if( nPropertyValue < 50 ) { return null ; }
			else if( nPropertyValue < 150 ) { return this.pAssetMap_Mono.pSample_WHEEL_MED_AWARD_APPLAUSE ; }
			else { return this.pAssetMap_Mono.pSample_WHEEL_LARGE_AWARD_APPLAUSE ; }
		}

		//-------------------------------------
		private void EnterStopSpinningSubState( float fStartTime )
		{
			// Holds on the stopped wheel for 2000 ms before it leaves.
			if( !this.bInstaSpinsEnabled )
			{
				float fTime = PhantomUtil.PhantomGetTimeMS() ;
				float STOP_DELAY = 2000f ;

				fTime += STOP_DELAY ;

				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//----------------------------
		private void UpdateStopSpinningSubState()
		{
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_MOVE_OUT_WHEEL ) ; }
		}

		//------------------------------
		private void ExitStopSpinningSubState( float fStartTime )
		{
			// Hides the flying card, shows the won property's card and highlight, sets the bonus
			// win and queues the property cue, followed by a double-award cue when it applies.
			float fTime = fStartTime ;

			foreach( PhantomSprite prizeSprite in this.pList_WheelToCardTransitionSprite )
			{
				prizeSprite.SetFadeLevel( 0f ) ;
			}

            AnimatingAEComposition monoBoardAeComp = this.pSprite_Bonus_MWBoard.GetAnimatingTileMap() as AnimatingAEComposition ;
			MonopolyLuxuryDiamondsMathModel mathModel = this.mathModel as MonopolyLuxuryDiamondsMathModel ;
			int nChosenProperty = this.nSpinResults[ this.nCurrentSpin ][ 0 ] ;
			int nChosenValue = this.nSpinResults[ this.nCurrentSpin ][ 1 ] ;

			// Non-jackpot values are re-read from the math model by property; Free Parking takes
			// the progressive pay and broadcasts a bonus-ended event with that amount.
			if( nChosenProperty != PROPERTY_FREE_PARKING )
			{
				nChosenValue = mathModel.GetValueAt( nChosenProperty ) ;
			}
			else
			{
				nChosenValue = mathModel.GetProgressivePay() ;
                SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(nChosenValue, this.m_eCurrentDenomination, this.bDreamWorld, m_bDoingFreeSpins, PhantomSlotLibraryEvent.MONOPOLY_WHEEL_LUXURY_DIAMONDS));

            }

			// Replaces the board's card layers, so a second spin's card takes the place of the
			// first.
			this.CreatePropertyCardSprite( monoBoardAeComp, nChosenProperty, nChosenValue ) ;
			// The win is replaced rather than added, so a second-chance spin's result replaces the
			// first. For example, a value of 40 at a bet per line of 25 gives 1000 pennies.
			this.m_i64BonusWinAmount = nChosenValue * this.GetBetModifierForWheelWin() ;

			// The highlight is only placed here; EnterShowWheelWinSubState fades it in.
			this.CreatePropertyHighlight( nChosenProperty ) ;
			if( !this.bInstaSpinsEnabled )
			{
				// pDict_PropertyCues must hold every property ID, Free Parking included.
				PhantomSample wheelCue = this.pAssetMap_Mono.pDict_PropertyCues[ nChosenProperty ] ;
				this.pSprite_Cues.QueuePlaySound( fTime, wheelCue ) ;
				fTime += pAssetMap_Mono.pDict_PropertyCues[ nChosenProperty ].GetSampleLength() ;

				// The double-award cue starts after the property cue ends, and its index is kept
				// in nLastSoundCue for EnterShowWheelWinSubState.
				if( this.WasPropertyWorthDouble( nChosenProperty ) )
				{
					this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pList_DoubleAwardCues.Count ) ;
					this.pSprite_Cues.QueuePlaySound( fTime, this.pAssetMap_Mono.pList_DoubleAwardCues[ this.nLastSoundCue ] ) ;
				}
			}
		}

		//-----------------------------
		private bool WasPropertyWorthDouble( int nPropertyId )
		{
			// For example, picking prize 1 and landing property 9 returns true; Free Parking maps
			// to the negative sentinel and never matches.
			return this.pDict_PropertiesToWheelPickPrizeIndices[ nPropertyId ] == this.nPickedPrize ;
		}

		//----------------------------------
		private void EnterMoveOutWheelSubState( float fStartTime )
		{
			// Plays the drop-in composition with its playback flipped and waits for its full
			// length.
			if( !this.bInstaSpinsEnabled )
			{
				float fTime = fStartTime ;

				// EnterSecondPickEndSubState flips it back before a second drop-in.
				this.pSprite_WheelDropIn.GetAnimatingTileMap().FlipPlayback() ;
				this.pSprite_WheelDropIn.QueueStartAnimation( fTime ) ;
				fTime += this.pSprite_WheelDropIn.GetAnimatingTileMap().GetAnimationDuration() ;

				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//------------------------------
		private void UpdateMoveOutWheelSubState()
		{
			// Moves on once the wheel has left.
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_SHOW_WHEEL_WIN ) ; }
		}

		//------------------------------
		private void ExitMoveOutWheelSubState( float fStartTime )
		{

		}

		//----------------------------------
		private void EnterShowWheelWinSubState( float fStartTime )
		{
			// Fades in and starts the highlight, and waits 2000 ms plus the double-award cue's
			// length when that cue was queued.
			float fTime = fStartTime ;

			float SHOW_DELAY = 2000f ;
			
			if( !this.bInstaSpinsEnabled )
			{
				this.pSprite_PropertyHighlight.QueueFade( fTime, 0f, 1f, 0f ) ;
				this.pSprite_PropertyHighlight.QueueStartAnimation( fTime ) ;
				// Relies on nLastSoundCue still holding the double-award cue's index from
				// ExitStopSpinningSubState.
				if( this.WasPropertyWorthDouble( this.nSpinResults[ this.nCurrentSpin ][ 0 ] ) )
				{
					fTime += this.pAssetMap_Mono.pList_DoubleAwardCues[ this.nLastSoundCue ].GetSampleLength() ;
				}
				fTime += SHOW_DELAY ;

				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//------------------------------
		private void UpdateShowWheelWinSubState()
		{
			//Do we have another state or are we all done?
			if( this.pSprite_BonusTimer.ActionsComplete() && this.pSprite_Cues.ActionsComplete() )
			{
				// Both the timer and the cue queue must finish, so the property cue is never cut
				// short.
				int nStateToSwitchTo = this.GetNextStateFromShowWheelWin() ;
				this.SwitchToState( nStateToSwitchTo ) ;
			}
		}

		//--------------------------------
		private int GetNextStateFromShowWheelWin()
		{
			// The bonus ends on a jackpot or when no second chance is left; otherwise the choice
			// is offered. For example, a Chance pick whose first spin lands on property 6 goes to
			// the choice, and the second spin always ends the bonus.
			return this.DidLastSpinResultInJackpot() || !this.DoesPlayerHaveASecondChance() ?
				BONUS_STATE_END : BONUS_STATE_SECOND_PICK_START ;
		}

		//---------------------------------------
		private bool DidLastSpinResultInJackpot()
		{
			// Index 0 of the result row is the wedge, which is also the property ID.
			int PRIZE_CODE_TO_USE = this.nSpinResults[ this.nCurrentSpin ][ 0 ] ;

			return PRIZE_CODE_TO_USE == PROPERTY_FREE_PARKING ;
		}

		//--------------------------------
		private bool DoesPlayerHaveASecondChance()
		{
			// A second chance needs a Chance pick and an unused offer.
			return !this.bHasUsedSecondChance && nPickedPrize == PRIZE_CODE_CHANCE ;
		}

		//------------------------------
		private void ExitShowWheelWinSubState( float fStartTime )
		{

		}

		//-----------------------------------
		private void EnterSecondPickStartSubState( float fStartTime )
		{
			// Marks the offer used, asks the math model whether keeping the prize is better, and
			// builds the choice graphic that appears after the green overlay has played, showing
			// the current win.
			float fTime = fStartTime ;

			// The green overlay's animation length is the pause before the choice appears.
			float PAUSE_DURATION = this.pSprite_GreenOverlayFadeIn.GetAnimatingTileMap().GetAnimationDuration() ;

			bHasUsedSecondChance = true;
			MonopolyLuxuryDiamondsMathModel mathModel = this.mathModel as MonopolyLuxuryDiamondsMathModel ;
			// The advice decides which option gets the best-option mark and, under insta spins,
			// the automatic answer.
			bool bShouldKeepWheelPrize = mathModel.ShouldPlayerKeepWheelPrize( this.nSpinResults[ this.nCurrentSpin ][ 0 ] ) ;
			this.bShouldWeKeepIt = false ;

			if( !this.bInstaSpinsEnabled )
			{
				this.pSprite_FreeParkingText.SetFadeLevel( 0f ) ;

				this.pSprite_GreenOverlayFadeIn.QueueStartAnimation( fTime ) ;
			}

			// CreateSecondChanceGraphics runs once here and again below; each call replaces the
			// fields and layer 26, so the fade and animation below act on the second call's
			// sprites.
			this.CreateSecondChanceGraphics( this.pSprite_Bonus_MWBoard.GetAnimatingTileMap() as AnimatingAEComposition, bShouldKeepWheelPrize ) ;
			// The jackpot amount fades out over the overlay's duration while the overlay plays.
			this.pSprite_FreeParkingText.QueueFade( fTime, 1f, 0f, PAUSE_DURATION * 1f ) ;
			this.pSprite_GreenOverlayFadeIn.QueueStartAnimation( fTime ) ;

			fTime += PAUSE_DURATION ;
			
			this.CreateSecondChanceGraphics( this.pSprite_Bonus_MWBoard.GetAnimatingTileMap() as AnimatingAEComposition, bShouldKeepWheelPrize ) ;
			// Nothing is queued on the bonus timer, so SECOND_PICK_WAIT begins at once while these
			// fades and sounds play out.
			this.pSprite_SecondChancePick.QueueFade( fTime, 0f, 1f, 0.0f ) ;
			this.pSprite_SecondChancePick.QueueStartAnimation( fTime ) ;

			this.pSprite_Sounds.QueuePlaySound( fTime, pAssetMap_Mono.pSample_CHANCE_2nd_PICK_APPEAR ) ;

			//Ensure second chance text is properly showing the value
			if ( !this.bInstaSpinsEnabled )
			{
				this.pSprite_SecondChancePick.QueueStartAnimation( fTime ) ;
				this.pSprite_Sounds.QueuePlaySound( fTime, this.pAssetMap_Mono.pSample_CHANCE_2nd_PICK_APPEAR ) ;
				// The choice shows the win set in ExitStopSpinningSubState.
				string playerWinningsString = HydraUtil.GetMoneyStringFromPennies( this.m_i64BonusWinAmount, true, ( m_iBetPerLine >= 100L ), false, 1 ) ;
				this.pSprite_SecondChanceText.SetText( playerWinningsString ) ;
			}
			else if( bShouldKeepWheelPrize )
			{
				// Under insta spins the math advice is stored for the automatic answer.
				this.bShouldWeKeepIt = true ;
			}
		}

		//------------------------------
		private void UpdateSecondPickStartSubState()
		{
			// Moves on once the timer is clear, with nothing new queued by the enter step.
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_SECOND_PICK_WAIT ) ; }
		}

		//------------------------------
		private void ExitSecondPickStartSubState( float fStartTime )
		{

		}

		//------------------------------------
		private void EnterSecondPickWaitSubState( float fStartTime )
		{
			float fTime = fStartTime ;

			// Buttons are created under insta spins too, though the choice is then made at once.
			this.CreateSecondChanceButtons() ;
			if( !this.bInstaSpinsEnabled )
			{
				this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pList_SecondChanceWaitCues.Count ) ;
				this.pSprite_Sounds.QueuePlaySound( fTime, this.pAssetMap_Mono.pList_SecondChanceWaitCues[ this.nLastSoundCue ] ) ;
			}
			else
			{
				ButtonEvent pEvent = new ButtonEvent() ;
				// Event 0 keeps the win and event 1 takes the second chance.
				pEvent.eventID = this.bShouldWeKeepIt ? 0 : 1 ;
				HandleSecondPickPicked( pEvent ) ;
			}
		}

		//-----------------------------------
		private void CreateSecondChanceButtons()
		{
			// Places two buttons on the choice graphic: event 0 on its layer 4 and event 1 on its
			// layer 1, each sized three by two coloured boxes.
			AnimatingAEComposition secondPickAeComp = this.pSprite_SecondChancePick.GetAnimatingTileMap() as AnimatingAEComposition ;

			// The choice graphic's position relative to the board's centre is used as the offset
			// for locating its layers.
			PhantomPoint selectionCenterPoint = new PhantomPoint(
				pSprite_SecondChancePick.GetMidPosition().x - pSprite_Bonus_MWBoard.GetMidPosition().x,
				pSprite_SecondChancePick.GetMidPosition().y - pSprite_Bonus_MWBoard.GetMidPosition().y ) ;

			PhantomRect selectionRect = new PhantomRect() ;
			PhantomPoint buttonCenterPoint ;
			int index ;
			int[] selectionLayerIds = new int[]{ 4, 1 } ;
			HydraPhantomButton button ;
			for( index = 0; index < selectionLayerIds.Length; index++ )
			{
				buttonCenterPoint = secondPickAeComp.GetCenterPointOfGraphicOnLayer( selectionLayerIds[ index ],
																					  selectionCenterPoint.x,
																					  selectionCenterPoint.y,
																					  0,
																					  new RenderTransform() ) ;

				selectionRect = selectionRect.CreateRectFromCenterCoord(
					buttonCenterPoint.x,
					buttonCenterPoint.y,
					assetMap_HydraBase.pTexture_coloredBox.GetWidth() * 3f,
					assetMap_HydraBase.pTexture_coloredBox.GetHeight() * 2f ) ;
				button = new HydraPhantomButton( selectionRect, buttonCenterPoint, assetMap_HydraBase.pTexture_coloredBox, null, null, null ) ;
				button.SetEventID( index ) ;
				button.buttonEventHandler = this.HandleSecondPickPicked ;
				this.pList_SecondChanceButtons.Add( button ) ;
			}
		}

		//-------------------------------
		private void HandleSecondPickPicked( ButtonEvent e )
		{

			// Event ID 1 means another spin; any other ID keeps the win.
			this.bDidChooseSecondChance = e.eventID == 1 ;
			PhantomSample buttonSound = this.GetButtonSoundForSecondPick( this.bDidChooseSecondChance ) ;
			this.pSprite_Sounds.QueuePlaySound( PhantomUtil.PhantomGetTimeMS(), buttonSound ) ;
			this.SwitchToState( BONUS_STATE_SECOND_PICK_END ) ;
		}

		//--------------------------
		private PhantomSample GetButtonSoundForSecondPick( bool bDidWantSecondChance )
		{
			return bDidWantSecondChance ? this.pAssetMap_Mono.pSample_CHANCE_2ND_PICK :
				this.pAssetMap_Mono.pSample_TAKEWIN_BUTTON ;
		}

		//---------------------------
		private int GetNextStateFromSecondPickState( bool bDidUseSecondChance )
		{
			// Another spin drops the wheel in again; keeping the win ends the bonus.
			return bDidUseSecondChance ? BONUS_STATE_MOVE_WHEEL_IN : BONUS_STATE_END ;
		}

		//------------------------------
		private void UpdateSecondPickWaitSubState()
		{
			// The choice buttons are only updated here, so presses count only while waiting.
			foreach( HydraPhantomButton button in this.pList_SecondChanceButtons )
			{
				button.Update() ;
			}
		}

		//--------------------------------
		private void ExitSecondPickWaitSubState( float fStartTime )
		{

		}

		//--------------------------------
		private void EnterSecondPickEndSubState( float fStartTime )
		{
			// Reverses the green overlay, hides the choice, brings the jackpot amount back, plays
			// a cue for the choice made, and waits for the longer of 1000 ms and that cue.
			if( !this.bInstaSpinsEnabled )
			{
				float fTime = fStartTime ;
				float POP_UP_DURATION = 1000f ;
				// One third of the pop-up duration, about 333 ms.
				float PRIZE_SWAP_DURATION = POP_UP_DURATION / 3f ;

				float DURATION_OF_SAFE_SHUT_DOWN = this.pSprite_GreenOverlayFadeIn.GetAnimatingTileMap().GetAnimationDuration() ;

				// Insta queues some of the overrides so we bring these into the future
				// so they don't impact ability to action queue
				this.pSprite_FreeParkingText.QueueFade( fTime + PRIZE_SWAP_DURATION, 0f, 1f, DURATION_OF_SAFE_SHUT_DOWN - PRIZE_SWAP_DURATION ) ;
				this.pSprite_GreenOverlayFadeIn.FlipAnimationPlayback() ;
				this.pSprite_GreenOverlayFadeIn.QueueStartAnimation( fTime ) ;

				this.pSprite_SecondChancePick.QueueFade( fTime, 1f, 0f, 0f ) ;

				this.pSprite_Sounds.QueueStopSound( fTime, this.pAssetMap_Mono.pList_SecondChanceWaitCues[ this.nLastSoundCue ] ) ;
				// Cues are keyed by the choice made, true for another spin.
				this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pDict_SecondChancePickCues[ this.bDidChooseSecondChance ].Count ) ;
				this.pSprite_Sounds.QueuePlaySound( fTime, this.pAssetMap_Mono.pDict_SecondChancePickCues[ this.bDidChooseSecondChance ][ this.nLastSoundCue ] ) ;
				// For example, a 1500 ms cue holds the state 1500 ms, and a 600 ms cue holds it
				// for the 1000 ms minimum.
				float releaseDelay = Mathf.Max( POP_UP_DURATION,
					this.pAssetMap_Mono.pDict_SecondChancePickCues[ this.bDidChooseSecondChance ][ this.nLastSoundCue ].GetSampleLength() ) ;

				// Restores forward playback flipped by EnterMoveOutWheelSubState, so the next
				// drop-in plays forwards.
				if( this.pSprite_WheelDropIn.GetAnimatingTileMap().IsFlippedPlayback() )
				{
					this.pSprite_WheelDropIn.FlipAnimationPlayback() ;
				}

				fTime += releaseDelay ;

				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//---------------------------------
		private void UpdateSecondPickEndSubState()
		{
			if( this.pSprite_BonusTimer.ActionsComplete() )
			{
				int nNextState = this.GetNextStateFromSecondPickState( this.bDidChooseSecondChance ) ;
				// The spin index moves on before the switch, because ExitSecondPickEndSubState
				// reads the previous spin as nCurrentSpin - 1.
				if( this.bDidChooseSecondChance ) { this.nCurrentSpin++ ; }
				this.SwitchToState( nNextState ) ;
			}
		}

		//--------------------------------
		private void ExitSecondPickEndSubState( float fStartTime )
		{
			// The choice buttons are dropped whether or not the second chance was taken.
			this.pList_SecondChanceButtons.Clear() ;

			if( this.bDidChooseSecondChance )
			{
				// Removes the first spin's property highlight before the wheel spins again.
				int previousSpin = this.nCurrentSpin - 1 ;
				this.ClearPropertyHighlight( this.nSpinResults[ previousSpin ][ 0 ] ) ;
			}
		}

		//--------------------------
		private void EnterEndSubState( float fStartTime )
		{
			// Ends the music, replays the character animation and outro cue, adds the money fall
			// and jackpot sparks on a Free Parking win, and waits for the end music's length.
			if( !this.bInstaSpinsEnabled )
			{
				float fTime = fStartTime ;

				this.pSprite_Sounds.QueueStopSound( fTime, this.pAssetMap_Mono.pSample_BONUS_MUSIC ) ;
				// The end music starts 10 ms after the loop is stopped.
				this.pSprite_Sounds.QueuePlaySound( fTime + 10f, this.pAssetMap_Mono.pSample_BONUS_MUSIC_END ) ;
				this.pSprite_MrMonopoly.QueueStartAnimation( fTime ) ;

				// Only a Free Parking result gets the jackpot effects.
				if( this.DidLastSpinResultInJackpot() )
				{
					this.pSprite_BigWinMoneyFall.QueueFade( fTime, 0f, 1f, 0f ) ;
					this.pSprite_BigWinMoneyFall.QueueStartAnimation( fTime ) ;

					this.pSprite_JackpotSpark.QueueStartAnimation( fTime ) ;
					foreach( PhantomSprite jackpotParticle in this.pList_JackpotParticles )
					{
						jackpotParticle.QueueStartAnimation( fTime ) ;
					}
				}
				this.nLastSoundCue = UnityEngine.Random.Range( 0, this.pAssetMap_Mono.pList_OutroCues.Count ) ;
				this.pSprite_Sounds.QueuePlaySound( fTime, this.pAssetMap_Mono.pList_OutroCues[ this.nLastSoundCue ] ) ;

				// The timer runs from the state's start for the end music's length.
				fTime += this.pAssetMap_Mono.pSample_BONUS_MUSIC_END.GetSampleLength() ;
				this.pSprite_BonusTimer.QueueDummyAction( fTime, 1f ) ;
			}
		}

		//--------------------------
		private void UpdateEndSubState()
		{
			// Under insta spins no action was queued, so the bonus moves on at once.
			if( this.pSprite_BonusTimer.ActionsComplete() ) { this.SwitchToState( BONUS_STATE_TRANS_OUT ) ; }
		}

		//---------------------------
		private void ExitEndSubState( float fStartTime )
		{
			float fTime = fStartTime ;

			// The character animation is stopped and put back to its first tile.
			this.pSprite_MrMonopoly.QueueStopAnimation( fTime ) ;
			this.pSprite_MrMonopoly.SetCurrentTile( 0 ) ;
		}

		//------------------------------------
		private void EnterTransOutSubState( float fStartTime )
		{
		}

		//-------------------------------
		private void UpdateTransOutSubState()
		{
			// TRANS_OUT queues nothing, so this ends the bonus as soon as the timer is clear.
			if( this.pSprite_BonusTimer.ActionsComplete() )
			{
				this.SwitchToState( NO_BONUS ) ;
			}
		}

		//--------------------------------
		private void ExitTransOutSubState( float fStartTime )
		{
			// Runs as part of switching to NO_BONUS, before CheckPayoutStatus.
			float fTime = fStartTime ;

			this.pSprite_Dog.QueueStopAnimation( fTime) ;

			// Hides the long-lived bonus sprites; the per-bonus ones are rebuilt in the next
			// InitMonopolyWheelBonus.
			this.ResetAllBonusSprites() ;
		}

		//----------
		private void ResetAllBonusSprites()
		{
			// Only these seven sprites are hidden; everything else is replaced when the next bonus
			// starts.
			this.pSprite_BonusTransitionIntro.SetFadeLevel( 0f ) ;
			this.pSprite_Bonus_PickWheel.SetFadeLevel( 0f ) ;
			this.pSprite_Bonus_MWBoard.SetFadeLevel( 0f ) ;
			this.pSprite_BonusBackground.SetFadeLevel( 0f ) ;
			this.pSprite_WheelDropIn.SetFadeLevel( 0f ) ;
			this.pSprite_MrMonopoly.SetFadeLevel( 0f ) ;
			this.pSprite_Dog.SetFadeLevel( 0f ) ;
		}

		//--------------------
		public override string GetBonusPaidText( long credits )
		{
			// Credit display and cash display format the same amount differently.
			if( !m_bShowAsCash )
				return "Bonus Paid: " + PhantomSlotUtil.GetCreditsString( credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !SlotGame.CONFIG_usingCredits, m_iBetPerLine ) ;
			else
				return "Bonus Paid: " + HydraUtil.GetMoneyStringFromPennies( credits, true, ( m_iBetPerLine >= 100L ), false, 1 ) ;
		}

		//----------------------
		public override void HandleShowPaycharts( SlotEvent e )
		{
			// Each paychart action plays its help sound; the next, previous and return sounds use
			// entry 1 of their arrays.
			this.assetMap_HydraBase.pSample_help.Play() ;
		}

		//---------------------------
		public override void HandleNextPaychart( SlotEvent e )
		{
			this.assetMap_HydraBase.pSample_helpNext[ 1 ].Play() ;
		}

		//-------------------------------
		public override void HandlePreviousPaychart( SlotEvent e )
		{
			this.assetMap_HydraBase.pSample_helpPrevious[ 1 ].Play() ;
		}

		//------------------------------------
		public override void HandleReturnToGamePaychart( SlotEvent e )
		{
			this.assetMap_HydraBase.pSample_helpReturnToGame[ 1 ].Play() ;
		}
	}
}
