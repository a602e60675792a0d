/*
 * Runs a three-reel mechanical slot whose bonus is a board game. The Init overrides build assets,
 * sprites, reels and the trail. The reel-landed handler stops the reels one by one while counting
 * bonus symbols, and three of them queue bonus BONUS_ID with a move list from the math model. The
 * bonus is a substate machine: SwitchToSubstate runs the old state's exit hook and the new state's
 * enter hook. Enter hooks queue animations plus a dummy action on pSprite_BonusTimer, and update
 * hooks advance once that timer empties. Rolls, moves, junctions, prizes and choices loop until a
 * tally and exit reset shared state.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop
{
	public class TripleGoldenCherriesWithSprinklesOnTopSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Times across the class are in milliseconds, matching PhantomGetTimeMS, so _ONE_SECOND /
		/// 5f is a 200 ms step and _ONE_SECOND * 1.5f is 1500 ms.
		/// </summary>
		private const float _ONE_SECOND = 1000f;

		public override string GetSlotName()
		{
			return "Triple Golden Cherries With Sprinkles On Top";
		}

		/// <summary>
		/// Both maps are registered after the base maps. Later Init steps read coordinates,
		/// animations and samples from pAssetMap_TGC and mechanical-reel sounds from
		/// pAssetMap_Mech, so both must exist before those steps run.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_TGC = new TripleGoldenCherriesWithSprinklesOnTopAssetMap(atlas);
			assetMapManager.Add(pAssetMap_TGC);

			pAssetMap_Mech = new ThreeReelMechTORVOVANAssetMap(atlas);
			assetMapManager.Add(pAssetMap_Mech);
		}

		private TripleGoldenCherriesWithSprinklesOnTopAssetMap pAssetMap_TGC;
		private ThreeReelMechTORVOVANAssetMap pAssetMap_Mech;

		/// <summary>
		/// Neither sprite is drawn. pSprite_BonusTimer only carries dummy actions that the substate
		/// update hooks poll with ActionsComplete, and pSprite_Sounds only carries queued sound
		/// plays, stops and fades.
		/// </summary>
		private PhantomSprite pSprite_BonusTimer, pSprite_Sounds;

		/// <summary>
		/// Sets up state that needs no loaded assets, including the three substate hook tables. The
		/// SUBSTATE_ constants are only keys into these tables, so a new substate needs at least an
		/// update entry here.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			pSprite_BonusTimer = new PhantomSprite();
			pSprite_Sounds = new PhantomSprite();

			// GetScreenCenter returns the first point. The board slides between it and the
			// off-screen board point, and the prompt, dice and collect panels slide between the
			// off-screen dice point and the on-screen dice point set after assets load.
			pPoint_ScreenCenter = new PhantomPoint(0.5f, 0.5f);
			pPoint_OffScreenDicePoint = new PhantomPoint(0.5f, 1.1649306f);
			pPoint_BoardOffScreenPoint = new PhantomPoint(0.5f, -0.5f);

			pSprite_BoardFlashTimer = new PhantomSprite();
			// Milliseconds between steps of the dice roll animation: each highlight move and each
			// landed flash waits this long.
			diceHighlightInterval = 50f;

			// Counts the rolls taken in the current bonus, and is also the index into moveList for
			// the next move, so moveList needs an entry for every roll the flow reaches. The exit
			// hook resets it to 0.
			nNumberOfDiceRolls = 0;

			// -1 means no board layer is blinking; the code checks for a value above -1 before
			// hiding the previous blinking layer.
			nFlashingLayer = -1;
			moveList = new List<TripleGoldenCherriesWithSprinklesOnTopMove>();
			// Layer 114 is enabled on the first landing of each bonus only; the exit hook sets
			// this back to true.
			bFirstTimeThrough = true;

			// Each reel id maps to the number of bonus symbols that precede it, the same relation
			// that SetupBonusSymbolTriggeredAnimationsIfNecessary checks as
			// nNumberOfBonusSymbolsLanded == reelId.
			pDict_ReelIdToNumberOfBonusSymbolsLandedToTrigger = new Dictionary<int, int>();
			pDict_ReelIdToNumberOfBonusSymbolsLandedToTrigger.Add(0, 0);
			pDict_ReelIdToNumberOfBonusSymbolsLandedToTrigger.Add(1, 1);
			pDict_ReelIdToNumberOfBonusSymbolsLandedToTrigger.Add(2, 2);

			pList_NextReelPossiblePositionsForBonusToAnimate = new List<int>();
			pInts_BonusSymbolLandingRow = new List<int>();
			pList_LayersToHighlightForMoveBeforeJunction = new List<int>();

			// Enter hooks receive the timestamp taken in SwitchToSubstate and queue their timed
			// actions from it.
			bonusEnterFuncs = new Dictionary<int, Action<float>>();
			bonusEnterFuncs.Add(SUBSTATE_BOARD_APPEAR, EnterBoardAppearSubstate);
			bonusEnterFuncs.Add(SUBSTATE_PRESS_TO_SPIN_APPEAR, EnterPressToSpinAppearSubstate);
			bonusEnterFuncs.Add(SUBSTATE_DICE_APPEAR, EnterDiceAppearSubstate);
			bonusEnterFuncs.Add(SUBSTATE_DICE_ROLL, EnterDiceRollSubstate);
			bonusEnterFuncs.Add(SUBSTATE_DICE_DISAPPEAR, EnterDiceDisappearSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT, EnterBoardCheatWaitForInputSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_MOVE_PREP, EnterBoardMovePrepSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_MOVE, EnterBoardMoveSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_JUNCTION_SETUP, EnterBoardJunctionSetupSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_JUNCTION_FLASHING, EnterBoardJunctionFlashingSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_EVALUATE, EnterBoardEvaluateSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_COLLECT_OR_CONTINUE_SETUP, EnterBoardCollectOrContinueSetupSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_COLLECT_OR_CONTINUE, EnterBoardCollectOrContinueAnimationSubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_TRANS_OUT_TALLY, EnterBoardTransOutTallySubstate);
			bonusEnterFuncs.Add(SUBSTATE_BOARD_TRANS_OUT_BOARD_DISAPPEAR, EnterBoardTransOutBoardDisappearSubstate);
			bonusUpdateFuncs = new Dictionary<int, Action>();
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_APPEAR, UpdateBoardAppearSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_PRESS_TO_SPIN_APPEAR, UpdatePressToSpinAppearSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_DICE_APPEAR, UpdateDiceAppearSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_DICE_ROLL, UpdateDiceRollSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_DICE_DISAPPEAR, UpdateDiceDisappearSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT, UpdateBoardCheatWaitForInputSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_MOVE_PREP, UpdateBoardMovePrepSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_MOVE, UpdateBoardMoveSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_JUNCTION_SETUP, UpdateBoardJunctionSetupSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_JUNCTION_FLASHING, UpdateBoardJunctionFlashingSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_EVALUATE, UpdateBoardEvaluateSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_COLLECT_OR_CONTINUE_SETUP, UpdateBoardCollectOrContinueSetupSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_COLLECT_OR_CONTINUE, UpdateBoardCollectOrContinueAnimationSubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_TRANS_OUT_TALLY, UpdateBoardTransOutTallySubstate);
			bonusUpdateFuncs.Add(SUBSTATE_BOARD_TRANS_OUT_BOARD_DISAPPEAR, UpdateBoardTransOutBoardDisappearSubstate);
			// Only the final substate has an exit hook. It runs when
			// UpdateBoardTransOutBoardDisappearSubstate switches to TGC_FLOW_NONE and resets the
			// board for the next bonus.
			bonusExitFuncs = new Dictionary<int, Action<float>>();
			bonusExitFuncs.Add(SUBSTATE_BOARD_TRANS_OUT_BOARD_DISAPPEAR, ExitBoardTransOutBoardDisappearSubstate);
		}

		/// <summary>
		/// Runs after assets load, so it can read sample counts, coordinate points and the trail
		/// parsed by the math model.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Index source over the storyboard samples, from 0 up to their count;
			// StartStoryboardMusic draws from it on each call.
			rwor_NorvaTixMusic = new HydraRandomWithoutRepeat(0, pAssetMap_Mech.pSamples_NorvaTix.Length);

			pPoint_OnScreenDicePoint = pAssetMap_TGC.pCoords.GetMidPoint(7);

			// hardcode game board management
			gameBoardMap = new TripleGoldenCherriesWithSprinklesOnTopTrail(string.Empty);
			// The trail comes from the math model's parsed trail rather than the constructor
			// argument, so SetTrail on the model must already have run.
			gameBoardMap.SetTrail(((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).tripleGoldenTrail);

			// setup highlights
			List<int> pList_Layers;
			// Each list is the ordered run of board layers that is lit space by space along one
			// section, registered under section index 0 to 7. GetHighlightLayersForMove returns
			// slices of these. A move whose last layer is 108, the end of section 7's list, sets
			// bAtTopOfBoard.
			pList_Layers = new List<int>();
			pList_Layers.Add(98);
			pList_Layers.Add(92);
			pList_Layers.Add(91);
			pList_Layers.Add(90);
			pList_Layers.Add(89);
			pList_Layers.Add(88);
			pList_Layers.Add(87);
			pList_Layers.Add(86);
			pList_Layers.Add(85);
			pList_Layers.Add(92);
			pList_Layers.Add(100);

			gameBoardMap.SetHighlightLayers(0, pList_Layers);

			pList_Layers = new List<int>();
			pList_Layers.Add(100);
			pList_Layers.Add(65);
			pList_Layers.Add(66);
			pList_Layers.Add(67);
			pList_Layers.Add(68);
			pList_Layers.Add(69);
			pList_Layers.Add(70);
			pList_Layers.Add(71);
			pList_Layers.Add(98);

			gameBoardMap.SetHighlightLayers(1, pList_Layers);

			pList_Layers = new List<int>();
			pList_Layers.Add(98);
			pList_Layers.Add(56);
			pList_Layers.Add(55);
			pList_Layers.Add(54);
			pList_Layers.Add(53);
			pList_Layers.Add(52);
			pList_Layers.Add(51);
			pList_Layers.Add(50);
			pList_Layers.Add(49);
			pList_Layers.Add(99);

			gameBoardMap.SetHighlightLayers(2, pList_Layers);

			pList_Layers = new List<int>();
			pList_Layers.Add(99);
			pList_Layers.Add(48);
			pList_Layers.Add(47);
			pList_Layers.Add(46);
			pList_Layers.Add(45);
			pList_Layers.Add(44);
			pList_Layers.Add(43);
			pList_Layers.Add(42);
			pList_Layers.Add(41);
			pList_Layers.Add(102);

			gameBoardMap.SetHighlightLayers(3, pList_Layers);

			pList_Layers = new List<int>();
			pList_Layers.Add(99);
			pList_Layers.Add(57);
			pList_Layers.Add(58);
			pList_Layers.Add(59);
			pList_Layers.Add(60);
			pList_Layers.Add(61);
			pList_Layers.Add(62);
			pList_Layers.Add(63);
			pList_Layers.Add(64);
			pList_Layers.Add(101);

			gameBoardMap.SetHighlightLayers(4, pList_Layers);

			pList_Layers = new List<int>();
			pList_Layers.Add(101);
			pList_Layers.Add(40);
			pList_Layers.Add(39);
			pList_Layers.Add(38);
			pList_Layers.Add(37);
			pList_Layers.Add(36);
			pList_Layers.Add(35);
			pList_Layers.Add(102);

			gameBoardMap.SetHighlightLayers(5, pList_Layers);

			pList_Layers = new List<int>();
			pList_Layers.Add(100);
			pList_Layers.Add(84);
			pList_Layers.Add(83);
			pList_Layers.Add(82);
			pList_Layers.Add(81);
			pList_Layers.Add(80);
			pList_Layers.Add(79);
			pList_Layers.Add(78);
			pList_Layers.Add(77);
			pList_Layers.Add(76);
			pList_Layers.Add(75);
			pList_Layers.Add(74);
			pList_Layers.Add(73);
			pList_Layers.Add(72);
			pList_Layers.Add(101);

			gameBoardMap.SetHighlightLayers(6, pList_Layers);

			pList_Layers = new List<int>();
			pList_Layers.Add(102);
			pList_Layers.Add(34);
			pList_Layers.Add(33);
			pList_Layers.Add(32);
			pList_Layers.Add(31);
			pList_Layers.Add(30);
			pList_Layers.Add(29);
			pList_Layers.Add(28);
			pList_Layers.Add(27);
			pList_Layers.Add(26);
			pList_Layers.Add(25);
			pList_Layers.Add(24);
			pList_Layers.Add(108);

			gameBoardMap.SetHighlightLayers(7, pList_Layers);

			// setup shadows
			gameBoardMap.SetShadowLayers(0, 16);
			gameBoardMap.SetShadowLayers(6, 20);
			gameBoardMap.SetShadowLayers(1, 21);
			gameBoardMap.SetShadowLayers(4, 17);
			gameBoardMap.SetShadowLayers(2, 19);
			gameBoardMap.SetShadowLayers(3, 23);
			gameBoardMap.SetShadowLayers(5, 18);
			gameBoardMap.SetShadowLayers(7, 22);

			// Junction shadow layer per section and increment direction (+1 or -1), looked up as
			// [section][increment]. Section 7 has no entry, so every lookup is guarded by a check
			// that the section is not 7.
			pDict_JunctionShadowLayerIds = new Dictionary<int, Dictionary<int, int>>();
			Dictionary<int, int> junctionDictionary;
			junctionDictionary = new Dictionary<int, int>();
			junctionDictionary.Add(1, 105);
			junctionDictionary.Add(-1, 103);
			pDict_JunctionShadowLayerIds.Add(0, junctionDictionary);

			junctionDictionary = new Dictionary<int, int>();
			junctionDictionary.Add(1, 103);
			junctionDictionary.Add(-1, 105);
			pDict_JunctionShadowLayerIds.Add(1, junctionDictionary);

			junctionDictionary = new Dictionary<int, int>();
			junctionDictionary.Add(1, 104);
			junctionDictionary.Add(-1, 103);
			pDict_JunctionShadowLayerIds.Add(2, junctionDictionary);

			junctionDictionary = new Dictionary<int, int>();
			junctionDictionary.Add(1, 107);
			junctionDictionary.Add(-1, 104);
			pDict_JunctionShadowLayerIds.Add(3, junctionDictionary);

			junctionDictionary = new Dictionary<int, int>();
			junctionDictionary.Add(1, 106);
			junctionDictionary.Add(-1, 104);
			pDict_JunctionShadowLayerIds.Add(4, junctionDictionary);

			junctionDictionary = new Dictionary<int, int>();
			junctionDictionary.Add(1, 107);
			junctionDictionary.Add(-1, 106);
			pDict_JunctionShadowLayerIds.Add(5, junctionDictionary);

			junctionDictionary = new Dictionary<int, int>();
			junctionDictionary.Add(1, 106);
			junctionDictionary.Add(-1, 105);
			pDict_JunctionShadowLayerIds.Add(6, junctionDictionary);

			// Index 0 is collect and index 1 is continue, matching nCollectOrContinueIndex; each
			// highlight layer pairs with the shadow layer at the same index.
			pList_CollectOrContinueHighlights = new List<int>();
			pList_CollectOrContinueHighlights.Add(7);
			pList_CollectOrContinueHighlights.Add(10);

			pList_CollectOrContinueShadows = new List<int>();
			pList_CollectOrContinueShadows.Add(8);
			pList_CollectOrContinueShadows.Add(11);

			// Shadow layers for dice faces 1 to 6 at indices 0 to 5. Disabling a face's shadow
			// makes that die look lit, and enabling it dims the die again.
			pList_DiceShadowLayers = new List<int>();
			pList_DiceShadowLayers.Add(6);
			pList_DiceShadowLayers.Add(9);
			pList_DiceShadowLayers.Add(12);
			pList_DiceShadowLayers.Add(15);
			pList_DiceShadowLayers.Add(18);
			pList_DiceShadowLayers.Add(21);
		}

		private PhantomRect[] pRects_Reels;
		/// <summary>
		/// The reel rects must be ready before InitReelSet, which indexes pRects_Reels by reel id 0
		/// to 2.
		/// </summary>
		protected override void InitCoords()
		{
			base.InitCoords();
			CoordLoader pCoords = pAssetMap_TGC.pCoords;

			// The array is sized by the number of positions in the first payline shape, while only
			// entries 0 to 2 are filled here.
			pRects_Reels = new PhantomRect[pAssetMap_TGC.pPaylines.GetPaylineShapes()[0].Length];
			pRects_Reels[0] = pCoords.GetRect(2);
			pRects_Reels[1] = pCoords.GetRect(3);
			pRects_Reels[2] = pCoords.GetRect(4);

			pRect_ReelsAll = pCoords.GetRect(5);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// The countup durations climb from 225 ms to 48 s. They are passed with null win
			// amounts, and base and free-spin wins share one bangup loop and one stinger.
			float[] FREESPIN_PRESET_COUNTUP_TIMES = {
					225f,
					450f,
					900f,
					1200f,
					_ONE_SECOND * 1.5f,
					_ONE_SECOND * 2.4f,
					_ONE_SECOND * 2.8f,
					_ONE_SECOND * 3.5f,
					_ONE_SECOND * 3.7f,
					_ONE_SECOND * 5.4f,
					_ONE_SECOND * 6.8f,
					_ONE_SECOND * 9.8f,
					_ONE_SECOND * 15.5f,
					_ONE_SECOND * 22.25f,
					_ONE_SECOND * 28.0f,
					_ONE_SECOND * 34.0f,
					_ONE_SECOND * 39.5f,
					_ONE_SECOND * 48.0f
			};
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.SetThreshold(1, 10f);
			pSlotCelebrationManager.InitBaseSamples(
					new PhantomSample[] {
							pAssetMap_Mech.pSample_Bangup_Loop_Slow
					},
					new PhantomSample[] {
							pAssetMap_Mech.pSample_Stinger
					}
			);
			pSlotCelebrationManager.SetDoesBangupLoop(true);
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, FREESPIN_PRESET_COUNTUP_TIMES);
			pSlotCelebrationManager.InitFreeSpinSamples(
					new PhantomSample(),
					pAssetMap_Mech.pSample_Bangup_Loop_Slow,
					pAssetMap_Mech.pSample_Stinger
			);
		}

		/// <summary>
		/// Three overlay sets, each holding one row of 22 sprites, built from the matching
		/// mech-overlay compositions.
		/// </summary>
		private PhantomSprite[][][] pSprite_MechOverlays = new PhantomSprite[3][][];
		/// <summary>
		/// Called from InitReelSet. It requires pAssetMap_TGC.aeComp_MechOverlays to provide at
		/// least three sets, each with one row of 22 compositions.
		/// </summary>
		private void InitMechSpriteOverlays()
		{
			for (int setId = 0; setId < pSprite_MechOverlays.Length; setId++)
			{
				pSprite_MechOverlays[setId] = new PhantomSprite[1][];
				for (int reelId = 0; reelId < pSprite_MechOverlays[setId].Length; reelId++)
				{
					pSprite_MechOverlays[setId][reelId] = new PhantomSprite[22];
					for (int overlayId = 0; overlayId < pSprite_MechOverlays[setId][reelId].Length; overlayId++)
					{
						pSprite_MechOverlays[setId][reelId][overlayId] = new PhantomSprite();
						pSprite_MechOverlays[setId][reelId][overlayId].CreateFromAnimatingTileMap(
								pAssetMap_TGC.aeComp_MechOverlays[setId][reelId][overlayId]
						);
					}
				}
			}
		}

		/// <summary>
		/// Builds every reel-overlay and bonus sprite. Two of them are composed by swapping a
		/// composition layer for a font sprite that has that layer's width, so the text moves and
		/// fades with its panel.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate = new PhantomSprite();
			spriteReelPlate.CreateFromAnimatingTileMap(
					pAssetMap_TGC.pAEComp_ReelFrameComp_ReelFrameBG_AECompData
			);
			spriteReelPlate.SetMidPosition(pAssetMap_TGC.pCoords.GetMidPoint(0));

			pSprite_ReelOverlay = new PhantomSprite();
			pSprite_ReelOverlay.CreateFromAnimatingTileMap(pAssetMap_TGC.pAEComp_TripleGoldenCherriesOverlay_TripleGoldenCherriesOverlay_AECompData);
			pSprite_ReelOverlay.SetMidPosition(pAssetMap_TGC.pCoords.GetMidPoint(0));
			pSprite_ReelOverlay.SetFadeLevel(1f);

			pSprite_GameBoard = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_BoardLayout_Board_AECompData,
					GetScreenCenter(),
					0f
			);
			// Board layers 24 to 92 start hidden. The move substates reveal them one space at a
			// time, and the turn-off pass hides them again.
			for (int layerIndex = 24; layerIndex <= 92; layerIndex++)
			{
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(layerIndex, true);
			}

			// Starting section shadow and junction shadow, the same values that
			// ExitBoardTransOutBoardDisappearSubstate restores.
			nCurrentSectionShadowLayerId = 16;
			nCurrentSectionJunctionShadowLayerId = 103;

			// Only reels 0 and 1 get a dim sprite. It flickers over an earlier bonus symbol while
			// later reels still spin, and the third landing hides both.
			pDict_ReelIdToSymbolDimTexture = new Dictionary<int, PhantomSprite>();
			PhantomSprite diceDim;
			diceDim = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_TGC.pTexture_SymbolDim, default(PhantomPoint), 0f);
			diceDim.SetScale(4f);
			pDict_ReelIdToSymbolDimTexture.Add(0, diceDim);

			diceDim = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_TGC.pTexture_SymbolDim, default(PhantomPoint), 0f);
			diceDim.SetScale(4f);
			pDict_ReelIdToSymbolDimTexture.Add(1, diceDim);

			// One triggered animation per reel. Index equals the reel id, and each is a clone so
			// they can be positioned and run independently.
			pList_BonusSymbolTriggeredAnimations = new List<PhantomSprite>();
			PhantomSprite bonusSymbolTriggeredAnimation;
			bonusSymbolTriggeredAnimation = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_Sym_Bonus_AECompData.Clone() as AnimatingAEComposition,
					default(PhantomPoint),
					0f
			);
			pList_BonusSymbolTriggeredAnimations.Add(bonusSymbolTriggeredAnimation);

			bonusSymbolTriggeredAnimation = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_Sym_Bonus_AECompData.Clone() as AnimatingAEComposition,
					default(PhantomPoint),
					0f
			);
			pList_BonusSymbolTriggeredAnimations.Add(bonusSymbolTriggeredAnimation);

			bonusSymbolTriggeredAnimation = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_Sym_Bonus_AECompData.Clone() as AnimatingAEComposition,
					default(PhantomPoint),
					0f
			);
			pList_BonusSymbolTriggeredAnimations.Add(bonusSymbolTriggeredAnimation);

			// A plain box scaled by 100. RenderGameOverlay clips it to pRect_ReelsAll, so it only
			// darkens the reels.
			pSprite_BlackBackdrop = PhantomSpriteFactory.CreateTextureSprite(
					assetMap_HydraBase.pTexture_coloredBox,
					GetScreenCenter(),
					0f
			);
			pSprite_BlackBackdrop.SetScale(100f);

			pSprite_BoardTally = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_BoardLayout_Tally_AECompData,
					GetScreenCenter(),
					0f
			);

			// The font sprite is sized to the tally composition's layer 12 and then replaces that
			// layer, so the tally text follows the tally panel's fades.
			pSprite_BoardTallyFont = PhantomSpriteFactory.CreateFontSprite(
					pAssetMap_TGC.pFont_TripleGoldenCherriesWinFont,
					default(PhantomPoint),
					1f,
					string.Empty,
					pSprite_BoardTally.GetAEComp().GetLayer(12).GetWidth()
			);

			pSprite_BoardTally.GetAEComp().ReplaceLayerWithPhantomSprite(12, pSprite_BoardTallyFont, false);

			pSprite_CollectBoard = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_BoardLayout_CollectBoard_AECompData,
					GetScreenCenter(),
					0f
			);

			pSprite_DiceBoard = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_BoardLayout_DiceBoard_AECompData,
					GetScreenCenter(),
					0f
			);

			pSprite_PressToSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite(
					pAssetMap_TGC.pAEComp_BoardLayout_PressToSpin_AECompData,
					GetScreenCenter(),
					0f
			);

			// Same pattern for the roll counter: it replaces board layer 111 and starts at the
			// current roll count, which is 0 here.
			pSprite_DiceRollFont = PhantomSpriteFactory.CreateFontSprite(
					pAssetMap_TGC.pFont_TripleGoldenCherriesWinFont,
					default(PhantomPoint),
					1f,
					string.Empty,
					pSprite_GameBoard.GetAEComp().GetLayer(111).GetWidth()
			);

			pSprite_GameBoard.GetAEComp().ReplaceLayerWithPhantomSprite(111, pSprite_DiceRollFont, false);

			pSprite_DiceRollFont.SetText(nNumberOfDiceRolls.ToString());

			// Eight half-transparent colours, one per board section 0 to 7, indexed by
			// gameBoardMap.GetCurrentSection() when the panels are tinted.
			pList_DiceBackgroundColors = new List<PhantomColor>();
			pList_DiceBackgroundColors.Add(new PhantomColor(0f, 48f / 255f, 225f / 255f, 0.5f));
			pList_DiceBackgroundColors.Add(new PhantomColor(146f / 255f, 20f / 255f, 20f / 255f, 0.5f));
			pList_DiceBackgroundColors.Add(new PhantomColor(253f / 255f, 115f / 255f, 152f / 255f, 0.5f));
			pList_DiceBackgroundColors.Add(new PhantomColor(63f / 255f, 2f / 255f, 164f / 255f, 0.5f));
			pList_DiceBackgroundColors.Add(new PhantomColor(0f, 121f / 255f, 33f / 255f, 0.5f));
			pList_DiceBackgroundColors.Add(new PhantomColor(7f / 255f, 124f / 255f, 163f / 255f, 0.5f));
			pList_DiceBackgroundColors.Add(new PhantomColor(199f / 255f, 3f / 255f, 188f / 255f, 0.5f));
			pList_DiceBackgroundColors.Add(new PhantomColor(164f / 255f, 159f / 255f, 0f, 0.5f));
		}

		/// <summary>
		/// Three help pages are added in order. The open sound is cleared, and the Handle*Paychart
		/// overrides play a click instead.
		/// </summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();

			PhantomSprite pPageSprite;
			m_pPaychartObject.SetPayglassDrawRect(pAssetMap_TGC.pCoords.GetRect(0));

			pPageSprite = new PhantomSprite();
			pPageSprite.CreateFromAnimatingTileMap(pAssetMap_TGC.pAEComp_Help_Page01_AECompData);
			m_pPaychartObject.AddPaychartPageSprite(pPageSprite);

			pPageSprite = new PhantomSprite();
			pPageSprite.CreateFromAnimatingTileMap(pAssetMap_TGC.pAEComp_Help_Page02_AECompData);
			m_pPaychartObject.AddPaychartPageSprite(pPageSprite);

			pPageSprite = new PhantomSprite();
			pPageSprite.CreateFromAnimatingTileMap(pAssetMap_TGC.pAEComp_Help_Page03_AECompData);
			m_pPaychartObject.AddPaychartPageSprite(pPageSprite);

			m_pPaychartObject.SetPaychartOpenSound(null);
		}

		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_TGC.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC_END;
		}

		/// <summary>
		/// Payouts are evaluated in the model. The trail JSON is loaded here, and
		/// InitPostAssetVariables later reads the parsed trail back from the model.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new TripleGoldenCherriesWithSprinklesOnTopMathModel();
			mathModel.SetMathLoader(pAssetMap_TGC.pMaths);
			mathModel.InitMathVars();
			((HydraPhantomMathModel)mathModel).AddPaylineConfig(pAssetMap_TGC.pPaylines);
			bEvaluatePayoutsInMathModel = true;

			((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).SetTrail(
					pAssetMap_TGC.tripleGoldenTrailJSONString
			);
		}

		private HydraSymbol[] pSymbolBase;
		/// <summary>
		/// Twelve symbols share the size of coordinate rect 6. Every symbol except 11 gets the
		/// render behaviour, and symbol 10 is flagged as the bonus symbol that the landing scan and
		/// AddBoardBonusToQueue look for.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			PhantomRect pSymRect = pAssetMap_TGC.pCoords.GetRect(6);

			pSymbolBase = new HydraSymbol[12];
			for (int i = 0; i < 12; i++)
			{
				pSymbolBase[i] = new HydraSymbol(
						i,
						pAssetMap_TGC.pAnims_Base[i].Clone(),
						pSymRect.w,
						pSymRect.h
				);

				pSymbolBase[i].SetToAnimateOnce();
				if (i != 11)
				{
					pSymbolBase[i].SetRenderBehavior(true, true);
				}
			}

			pSymbolBase[10].SetIsBonusSymbol(true);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// set up single reel set
			InitReelSet(
					0,
					m_iBetPerLine,
					pSymbolBase,
					pPaylineConfigData.GetPaylineShapes(),
					pPaylineConfigData.GetPaylineColors(),
					((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).GetReelProbsForSet(0)
			);
		}

		/// <summary>
		/// Read by GetPaylineRenderer and HandleReelLandedEvent; the reel set's last reel id is
		/// iNumberOfReels - 1, which is 2.
		/// </summary>
		private int iNumberOfReels = 3;
		/// <summary>
		/// Builds three mechanical reels of five rows each on the rects from InitCoords.
		/// HandleReelLandedEvent is attached so that each landed reel can start the next stop, and
		/// payouts come from the math model.
		/// </summary>
		protected override void InitReelSet(
				int iSetID,
				long betPerLine,
				HydraSymbol[] symbols,
				int[][] paylines,
				PhantomColor[] paylineColors,
				int[][] reelProbs
		)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			InitMechSpriteOverlays();

			HydraReelSet pReelSet = new HydraReelSet();
			HydraSlotReelMechanical pReel;

			int i = 0;
			float symHeight = symbols[0].GetSymbolHeight();

			int iNumberOfReels = 3;
			int iNumberOfRows = 5;

			pReelSet.SetNumberOfReels(iNumberOfReels);

			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseCustomMessageColor(true, new PhantomColor(1f, 1f, 1f, 1f));
			pReelSet.SetShouldAnimateAllWinningSymbolsAtOnce(true);

			InitMechSlotGameAdvancedSettings advancedOptions;
			// Supplies the per-reel strip overlays and the random Y offset that each reel receives
			// in the loop below.
			advancedOptions = new InitMechSlotGameAdvancedSettings(
					symbols[0].GetSymbolHeight(),
					pAssetMap_TGC.aeComp_MechOverlays,
					null,				// text overlays to use
					false,
					-1f
			);

			// Reel i uses reelProbs[i] and pRects_Reels[i], so both must hold three entries.
			for (i = 0; i < iNumberOfReels; i++)
			{
				pReel = new HydraSlotReelMechanical(
						i,
						symbols,
						reelProbs[i],
						iNumberOfRows,
						pRects_Reels[i]
				);

				pReel.SetReelStripOverlays(advancedOptions.ReturnAlteredMechanicalOverlays()[i], 0);
				pReel.RandYOffsetForReel = advancedOptions.GetReelOffsetAmount(i);
				pReel.SetDoesReelWindUpBeforeSpinning(false);
				pReel.SetStandardNorvaTixSpeed(0.008f);
				pReel.SetBounceHeight(0.1f * symHeight, 0.09f * symHeight, 0.08f * symHeight);
				pReel.SetUseDirectSymbolSizeOption(true);

				pReel.SetReelStopSound(pAssetMap_Mech.pSample_REEL_STOP_01);

				pReel.SetDoesAdjustReelStops(true);
				pReel.SetAlwaysAdjustReelWhenStopping(true);

				pReelSet.Add(pReel);
			}

			pReelSet.AttachResortWinningLinesDelegate(ResortWinningLines);
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);

			pReelSet.AttachPaylineRenderer(GetPaylineRenderer(pReelSet));

			pReelSet.SetIsActive(true);
			pReelSet.SetIsVisible(true);
			pReelSet.SetDoBroadcastLineInfo(true);

			pReelSet.SetMathModel((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel);
			pReelSet.EvaluatePayoutsInMathModel = true;

			pReelSet.Init();

			pListReelSets.Add(pReelSet);
		}

		private const float CYCLE_TIME_BETWEEN_PAYLINE_CHANGE = 750f;
		private HydraPaylineRendererMechanical myPaylineRenderer;
		/// <summary>
		/// Builds one invisible dim highlight per reel. The renderer fades lines in and out, and
		/// the cycle interval is 100 × 3 × 3 + 750 = 1650 ms per payline, which
		/// GetPaylineCycleInterval reports.
		/// </summary>
		private HydraPaylineRenderer GetPaylineRenderer(HydraReelSet pSet)
		{
			PhantomSprite[] highlights = new PhantomSprite[iNumberOfReels];
			int i;

			for (i = 0; i < highlights.Length; i++)
			{
				highlights[i] = new PhantomSprite();
				highlights[i].CreateFromPhantomTexture(pAssetMap_TGC.pTexture_SymbolDim);
				highlights[i].SetFadeLevel(0f);
			}

			this.paylineRenderer = new HydraPaylineRendererMechanical(highlights, null, null, null, default(PhantomRect));
			myPaylineRenderer = paylineRenderer as HydraPaylineRendererMechanical;

			myPaylineRenderer.FadeDuration = 100f;
			myPaylineRenderer.TimesToHighlightLine = 3;
			myPaylineRenderer.PaylineCycleInterval = myPaylineRenderer.FadeDuration * 3f * myPaylineRenderer.TimesToHighlightLine + CYCLE_TIME_BETWEEN_PAYLINE_CHANGE;
			myPaylineRenderer.ScaleOfPaylineOverlay = 4f;
			myPaylineRenderer.FlashTogetherThreshold = 1;

			return myPaylineRenderer;
		}

		/// <summary>
		/// Every payline shape counts as bet: the bet count is set to the number of shapes.
		/// </summary>
		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfigData = pAssetMap_TGC.pPaylines;

			m_iNumberOfPaylines = pPaylineConfigData.GetPaylineShapes().Length;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		/// <summary>
		/// The total bet is 50 times the bet per line and ignores includeFeatureBet. For example, 2
		/// per line gives 100. DoPrePayCountupForPrize multiplies board prizes by this value.
		/// </summary>
		public override long GetTotalBetAmount(bool includeFeatureBet)
		{
			return 50L * m_iBetPerLine;
		}

		public override float GetPaylineCycleInterval()
		{
			return myPaylineRenderer.PaylineCycleInterval;
		}

		/// <summary>
		/// The paychart handlers only play a click; page navigation is left to the base paychart
		/// object.
		/// </summary>
		public override void HandleShowPaycharts(SlotEvent e)
		{
			pAssetMap_TGC.pSample_ClickM1.Play();
		}

		public override void HandleNextPaychart(SlotEvent e)
		{
			this.pAssetMap_TGC.pSample_ClickM1.Play();
		}

		public override void HandlePreviousPaychart(SlotEvent e)
		{
			this.pAssetMap_TGC.pSample_ClickM1.Play();
		}

		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			this.pAssetMap_TGC.pSample_ClickM1.Play();
		}

		/// <summary>
		/// The next index is drawn even during free spins, so the sequence without repeats still
		/// advances. The track plays and the intro fades over fFadeInTime only outside free spins.
		/// </summary>
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			iNorvaTixSampleTracker = rwor_NorvaTixMusic.GetNextIndex();

			if (m_bDoingFreeSpins == false)
			{
				pSample_CurrentNorvaTix = pAssetMap_Mech.pSamples_NorvaTix[iNorvaTixSampleTracker];
				pSample_CurrentNorvaTix.Play();
				this.FadeOutIntro(fFadeInTime);
			}
		}

		/// <summary>
		/// Ignores fFadeOutTime and stops the current track at once, if it is playing.
		/// </summary>
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			if (pSample_CurrentNorvaTix.IsPlaying())
			{
				pSample_CurrentNorvaTix.Stop();
			}
		}

		/// <summary>
		/// Clears the bonus landing state for each spin. The candidate rows start as 2, 3 and 4,
		/// the same rows that the landing scan checks.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			nNumberOfBonusSymbolsLanded = 0;

			pInts_BonusSymbolLandingRow.Clear();

			pList_NextReelPossiblePositionsForBonusToAnimate.Clear();
			pList_NextReelPossiblePositionsForBonusToAnimate.Add(2);
			pList_NextReelPossiblePositionsForBonusToAnimate.Add(3);
			pList_NextReelPossiblePositionsForBonusToAnimate.Add(4);
		}

		public override void SetupPostSpinVariables()
		{
			base.SetupPostSpinVariables();
		}

		/// <summary>
		/// Chains the stops: each landed reel asks the set to stop the next one, after 750 ms if it
		/// just played a bonus trigger sound and after 300 ms otherwise. Reel 2 is last and stops
		/// nothing further.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);

			bool bLastReelHasLanded = (iReelID == (iNumberOfReels - 1));
			bool bPrizeSoundPlayed = SetupBonusSymbolTriggeredAnimationsIfNecessary(pSet, iReelID);

			float fNextPauseFactor;

			if (bPrizeSoundPlayed)
			{
				fNextPauseFactor = 750f;
			}
			else
			{
				fNextPauseFactor = 300f;
			}

			// keep spinning until we're out of reels to stop
			if (!bLastReelHasLanded)
			{
				pSet.StopReel(iReelID + 1, fNextPauseFactor);
			}
		}

		private int nNumberOfBonusSymbolsLanded;
		private List<int> pInts_BonusSymbolLandingRow;
		private Dictionary<int, int> pDict_ReelIdToNumberOfBonusSymbolsLandedToTrigger;
		private List<PhantomSprite> pList_BonusSymbolTriggeredAnimations;
		private List<int> pList_NextReelPossiblePositionsForBonusToAnimate;
		private Dictionary<int, PhantomSprite> pDict_ReelIdToSymbolDimTexture;
		private PhantomRect pRect_ReelsAll;

		private PhantomSprite pSprite_BlackBackdrop;	// used to dim area behind reels

		/// <summary>
		/// Returns true only when reel 0 or 1 shows a bonus symbol that continues an unbroken run
		/// from reel 0. A reel is scanned only when every earlier reel landed one. Once a reel
		/// misses, the count stays below every later reel id, so nothing more triggers in that
		/// spin.
		/// </summary>
		private bool SetupBonusSymbolTriggeredAnimationsIfNecessary(HydraReelSet pSet, int reelId)
		{
			// must only deal with one bonus motion animation at a time
			if (nNumberOfBonusSymbolsLanded == reelId)
			{
				// we already know what reel this symbol is on because nNumberOfBonusSymbolsLanded tells us
				// we just have to find the position on that reel
				for (int iSymbolRowLoop = 2;
						iSymbolRowLoop <= pSet.GetNumberOfVisibleRowsForReel(reelId) - 1;
						iSymbolRowLoop++)
				{
					// Rows from 2 to the last visible row are scanned. On reel 0 or 1 the first
					// bonus symbol found ends the scan through the return below.
					HydraSymbol pSym = pSet.GetHydraSymbolImage(reelId, iSymbolRowLoop);

					if (pSym.IsBonusSymbol())
					{
						// Landing rows are stored in reel order, so index 0 is reel 0's row;
						// GetNextPossiblePaylineRows matches them against payline positions.
						pInts_BonusSymbolLandingRow.Add(iSymbolRowLoop);
						PhantomPoint pPoint_SymbolPosition = pSet.GetSymbolMidPosition(reelId, iSymbolRowLoop);

						// update positions on PhantomSprite animations
						pList_BonusSymbolTriggeredAnimations[reelId].SetMidPosition(pPoint_SymbolPosition);

						nNumberOfBonusSymbolsLanded++;

						float startTime = PhantomUtil.PhantomGetTimeMS();

						// Each reel id has its own trigger sound, so the sound changes with how
						// far the run has got.
						pAssetMap_Mech.pSample_RODTriggers[reelId].Play();

						if (reelId < 2)
						{
							// Narrows the rows of the next reel that could continue the run, using
							// the rows recorded so far.
							GetNextPossiblePaylineRows();
							pDict_ReelIdToSymbolDimTexture[reelId].SetMidPosition(pPoint_SymbolPosition);

							// make all lit up symbols on all reels flicker together
							for (int i = reelId; i >= 0; i--)
							{
								// Each reel restarts from the same startTime, so all dims flash in
								// step: on at 0, off at 300, on at 600 and off at 900 ms. Clearing
								// the queue first drops the unfinished flicker from an earlier
								// landing.
								float startTimeAccumulatedByReel = startTime;
								pDict_ReelIdToSymbolDimTexture[i].ClearActionsQueue();
								pDict_ReelIdToSymbolDimTexture[i].QueueFade(startTimeAccumulatedByReel, 0f, 1f, 0f);
								startTimeAccumulatedByReel += 300f;
								pDict_ReelIdToSymbolDimTexture[i].QueueFade(startTimeAccumulatedByReel, 1f, 0f, 0f);
								startTimeAccumulatedByReel += 300f;
								pDict_ReelIdToSymbolDimTexture[i].QueueFade(startTimeAccumulatedByReel, 0f, 1f, 0f);
								startTimeAccumulatedByReel += 300f;
								pDict_ReelIdToSymbolDimTexture[i].QueueFade(startTimeAccumulatedByReel, 1f, 0f, 0f);
							}

							return true;
						}
						else
						{	// all three bonus symbols have landed
							// The third landing completes the run, so both dims are hidden at once
							// and no flicker is queued.
							pDict_ReelIdToSymbolDimTexture[0].SetFadeLevel(0f);
							pDict_ReelIdToSymbolDimTexture[1].SetFadeLevel(0f);
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// With one landing, collects each distinct reel-1 row of the paylines that start at reel
		/// 0's landing row. With two, collects each distinct reel-2 row of the paylines that match
		/// both rows. Example: landing row 3 with shapes {3,2,2}, {3,4,4} and {2,3,3} gives rows 2
		/// and 4. Any other count leaves the list empty.
		/// </summary>
		private void GetNextPossiblePaylineRows()
		{
			pList_NextReelPossiblePositionsForBonusToAnimate.Clear();

			int[][] paylineShapes = pAssetMap_TGC.pPaylines.GetPaylineShapes();

			if (pInts_BonusSymbolLandingRow.Count == 1)
			{
				for (int i = 0; i < paylineShapes.Length; i++)
				{
					int[] currentPaylineShape = paylineShapes[i];

					if (currentPaylineShape[0] == pInts_BonusSymbolLandingRow[0]
							&& !pList_NextReelPossiblePositionsForBonusToAnimate.Contains(currentPaylineShape[1]))
					{
						pList_NextReelPossiblePositionsForBonusToAnimate.Add(currentPaylineShape[1]);
					}
				}
			}
			else if (pInts_BonusSymbolLandingRow.Count == 2)
			{
				for (int i = 0; i < paylineShapes.Length; i++)
				{
					int[] currentPaylineShape = paylineShapes[i];

					if (currentPaylineShape[0] == pInts_BonusSymbolLandingRow[0]
							&& currentPaylineShape[1] == pInts_BonusSymbolLandingRow[1]
							&& !pList_NextReelPossiblePositionsForBonusToAnimate.Contains(currentPaylineShape[2]))
					{
						pList_NextReelPossiblePositionsForBonusToAnimate.Add(currentPaylineShape[2]);
					}
				}
			}
		}

		/// <summary>
		/// Ties the queued bonus to the dispatch in InitBonusTriggered, InitBonus and UpdateBonus;
		/// other ids fall through those switches untouched.
		/// </summary>
		private const int BONUS_ID = 101;
		/// <summary>
		/// Queues the board bonus only when all three reels landed a bonus symbol. With manual
		/// board picks enabled, moveList is left as it is, because tester picks drive the moves.
		/// With a move-count toggle, the list is redrawn until MoveCountCheatCheck passes, and the
		/// number of draws is logged.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (nNumberOfBonusSymbolsLanded == 3)
			{
				if (!bIsBoardCheatEnabled)
				{
					if (bCheatBoardCount || bCheatBoardCountExact)
					{
						int loopCount = 0;
						do
						{
							moveList = ((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).GetMoveList();
							loopCount++;
						} while (MoveCountCheatCheck());

						UnityEngine.Debug.Log("# of loops = " + loopCount);
						UnityEngine.Debug.Log("Move Count = " + moveList.Count);
					}
					else
					{
						moveList = ((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).GetMoveList();
					}
				}

				AddBoardBonusToQueue(theQueue);
			}
		}

		/// <summary>
		/// Returns true to keep redrawing. In exact mode it loops until the list holds exactly
		/// nCheatBoardMoveCount moves. Otherwise it loops while the count is at or below that
		/// value, so Board 20+ ends with at least 21 moves.
		/// </summary>
		private bool MoveCountCheatCheck()
		{
			if (bCheatBoardCountExact)
			{
				return !(moveList.Count == nCheatBoardMoveCount);
			}
			else
			{
				return moveList.Count <= nCheatBoardMoveCount;
			}
		}

		/// <summary>
		/// The triggered text lasts as long as reel 0's triggered animation. Every bonus symbol
		/// visible in set 0 is gathered into the bonus line, and that line is registered as a
		/// winning line of the set before the bonus is queued.
		/// </summary>
		private void AddBoardBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation nextBonus = new BonusInformation();
			nextBonus.bNeedToShowTriggeredText = true;
			nextBonus.bNeedToShowFreeSpinsRemainText = false;
			nextBonus.bNeedsToShowPaylineInfo = true;
			nextBonus.iUniqueID = BONUS_ID;
			nextBonus.eTaskType = BonusRoundTasks.BONUS;

			nextBonus.fTimeToShowTriggered = pList_BonusSymbolTriggeredAnimations[0].GetAnimatingTileMap().GetAnimationDuration();
			nextBonus.fTimeToTransitionOutOf = 0f;

			HydraReelSet pSet = pListReelSets.At(0);
			HydraReelSetIterator setIterator = new HydraReelSetIterator(pSet, false);
			PhantomArrayList<HydraSymbol> bonusSymbols = new PhantomArrayList<HydraSymbol>();
			while (setIterator.GetNext())
			{
				HydraSymbol currentSymbol = setIterator.pSymbol;
				if (currentSymbol.IsBonusSymbol())
					bonusSymbols.Add(currentSymbol);
			}

			nextBonus.line.SetSymbolsInPayline(bonusSymbols);
			nextBonus.line.winningSymbolCount = bonusSymbols.Size();

			pSet.AddWinningLine(nextBonus.line);

			AddBonusToQueue(
					nextBonus,
					theQueue
			);
		}

		/// <summary>
		/// Each of these overrides only acts for BONUS_ID; any other current bonus id does nothing
		/// here.
		/// </summary>
		public override void InitBonusTriggered()
		{
			int BoardBonusIndex = GetCurrentBonusID();
			switch (BoardBonusIndex)
			{
				case BONUS_ID:
					InitBoardBonusTriggered();
					break;
			}
		}

		public override void InitBonus()
		{
			int BoardBonusIndex = GetCurrentBonusID();
			switch (BoardBonusIndex)
			{
				case BONUS_ID:
					InitBoardBonus();
					break;
			}
		}

		public override void UpdateBonus()
		{
			int BoardBonusIndex = GetCurrentBonusID();
			switch (BoardBonusIndex)
			{
				case BONUS_ID:
					UpdateBoardBonus();
					break;
			}
		}

		/// <summary>
		/// Runs the current substate's update hook once per frame. After the machine reaches
		/// TGC_FLOW_NONE, control goes to CheckPayoutStatus instead.
		/// </summary>
		private void UpdateMyBonuses()
		{
			if (nCurrentSubstate != TGC_FLOW_NONE)
			{
				// The lookup has no fallback, so every substate that the flow can reach needs an
				// entry in bonusUpdateFuncs, or the dictionary throws.
				bonusUpdateFuncs[nCurrentSubstate].Invoke();
			}
			else
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The exit and enter hooks share one timestamp, so the new state's timed actions start
		/// where the old state stopped. Update hooks may switch to the substate they are already
		/// in, which re-runs its enter hook; the dice roll, move and flashing steps loop this way.
		/// </summary>
		private void SwitchToSubstate(int nStateToBecome)
		{
			float startTime = PhantomUtil.PhantomGetTimeMS();
			if (bonusExitFuncs.ContainsKey(nCurrentSubstate))
			{
				bonusExitFuncs[nCurrentSubstate].Invoke(startTime);
			}

			nCurrentSubstate = nStateToBecome;

			if (bonusEnterFuncs.ContainsKey(nCurrentSubstate))
			{
				bonusEnterFuncs[nCurrentSubstate].Invoke(startTime);
			}
		}

		/// <summary>
		/// Runs at trigger time, before InitBoardBonus. It fades the backdrop to 0.9, fades in and
		/// starts all three triggered animations, plays a voice line and fades in the bonus music.
		/// It then parks the board off screen, shows the six dice shadows and hides layers 113 and
		/// 114.
		/// </summary>
		private void InitBoardBonusTriggered()
		{
			float startTime = PhantomUtil.PhantomGetTimeMS();
			// be ready to play the board bonus anim by fading to all black first
			pSprite_BlackBackdrop.QueueFade(startTime, 0.0f, 0.9f, 0f);

			// fade in the anims
			foreach (PhantomSprite anim in pList_BonusSymbolTriggeredAnimations)
			{
				anim.QueueFade(startTime, 0f, 1f, 0f);
				anim.QueueStartAnimation(startTime);
			}

			// Random.Range with int arguments excludes the upper bound, so this picks voice 0 or
			// 1.
			pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.GetBonusVoiceSample(UnityEngine.Random.Range(0, 2)));
			pSprite_Sounds.QueueFadeInSound(startTime, 10f, pAssetMap_TGC.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC, true, 100);

			// set off screen so that it stays off screen prior to entering the board
			pSprite_GameBoard.SetMidPosition(pPoint_BoardOffScreenPoint);

			// enable the dice roll highlight layers on the dice board
			pSprite_DiceBoard.GetAEComp().SetLayerDisabled(6, false);
			pSprite_DiceBoard.GetAEComp().SetLayerDisabled(9, false);
			pSprite_DiceBoard.GetAEComp().SetLayerDisabled(12, false);
			pSprite_DiceBoard.GetAEComp().SetLayerDisabled(15, false);
			pSprite_DiceBoard.GetAEComp().SetLayerDisabled(18, false);
			pSprite_DiceBoard.GetAEComp().SetLayerDisabled(21, false);

			pSprite_GameBoard.GetAEComp().SetLayerDisabled(113, true);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(114, true);
		}

		/// <summary>
		/// Hides section shadows 16 to 23, junction shadows 103 to 107 and layers 108 and 113,
		/// tints the panels with the colour of the current section and then enters BOARD_APPEAR.
		/// </summary>
		private void InitBoardBonus()
		{
			for (int i = 16; i <= 23; i++)
			{
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(i, true);
			}
			for (int i = 103; i <= 107; i++)
			{
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(i, true);
			}

			pSprite_GameBoard.GetAEComp().SetLayerDisabled(108, true);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(113, true);

			ChangeSubBoardBackgrounds(pList_DiceBackgroundColors[gameBoardMap.GetCurrentSection()]);

			SwitchToSubstate(SUBSTATE_BOARD_APPEAR);
		}

		/// <summary>
		/// Applies one colour to layers 0 to 2 of each of the four panels, so they match the
		/// section the piece is on.
		/// </summary>
		private void ChangeSubBoardBackgrounds(PhantomColor color)
		{
			pSprite_DiceBoard.GetAEComp().SetColorForLayer(0, color);
			pSprite_DiceBoard.GetAEComp().SetColorForLayer(1, color);
			pSprite_DiceBoard.GetAEComp().SetColorForLayer(2, color);

			pSprite_CollectBoard.GetAEComp().SetColorForLayer(0, color);
			pSprite_CollectBoard.GetAEComp().SetColorForLayer(1, color);
			pSprite_CollectBoard.GetAEComp().SetColorForLayer(2, color);

			pSprite_PressToSpin.GetAEComp().SetColorForLayer(2, color);
			pSprite_PressToSpin.GetAEComp().SetColorForLayer(1, color);
			pSprite_PressToSpin.GetAEComp().SetColorForLayer(0, color);

			pSprite_BoardTally.GetAEComp().SetColorForLayer(0, color);
			pSprite_BoardTally.GetAEComp().SetColorForLayer(1, color);
			pSprite_BoardTally.GetAEComp().SetColorForLayer(2, color);
		}

		/// <summary>
		/// Toggles nFlashingLayer each time pSprite_BoardFlashTimer runs empty, which gives a 100
		/// ms blink. With insta-spins no wait is queued, so the layer toggles every frame. The
		/// substate work runs after the blink.
		/// </summary>
		private void UpdateBoardBonus()
		{
			if (pSprite_BoardFlashTimer.ActionsComplete() && bShouldFlash)
			{
				// Disables the layer when bFlashIsOn is true and then flips the flag, so a layer
				// that is flagged as on goes dark on the next pass.
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(nFlashingLayer, bFlashIsOn);
				bFlashIsOn = !bFlashIsOn;

				if (!bInstaSpinsEnabled)
				{
					pSprite_BoardFlashTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 100f);
				}
			}

			UpdateMyBonuses();
		}

		/// <summary>
		/// The ids are only dictionary keys and their numeric order does not drive the flow; -1
		/// marks the bonus as finished.
		/// </summary>
		private const int TGC_FLOW_NONE = -1;
		private const int SUBSTATE_BOARD_APPEAR = 122;
		private const int SUBSTATE_PRESS_TO_SPIN_APPEAR = 133;
		private const int SUBSTATE_DICE_APPEAR = 134;
		private const int SUBSTATE_DICE_ROLL = 135;
		private const int SUBSTATE_DICE_DISAPPEAR = 136;
		private const int SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT = 123;
		private const int SUBSTATE_BOARD_MOVE_PREP = 124;
		private const int SUBSTATE_BOARD_MOVE = 125;
		private const int SUBSTATE_BOARD_JUNCTION_SETUP = 126;
		private const int SUBSTATE_BOARD_JUNCTION_FLASHING = 127;
		private const int SUBSTATE_BOARD_EVALUATE = 128;
		private const int SUBSTATE_BOARD_COLLECT_OR_CONTINUE_SETUP = 129;
		private const int SUBSTATE_BOARD_COLLECT_OR_CONTINUE = 130;
		private const int SUBSTATE_BOARD_TRANS_OUT_TALLY = 131;
		private const int SUBSTATE_BOARD_TRANS_OUT_BOARD_DISAPPEAR = 132;
		private int nCurrentSubstate;
		/// <summary>
		/// Set by enter hooks and read by the generic update hooks once the timer empties, so one
		/// update hook can lead to several next substates.
		/// </summary>
		private int nNextSubstate;
		private Dictionary<int, Action<float>> bonusEnterFuncs;
		private Dictionary<int, Action> bonusUpdateFuncs;
		private Dictionary<int, Action<float>> bonusExitFuncs;
		private PhantomSprite pSprite_ReelOverlay;		// fg overlay that will appear over reels, but under writing and anims

		/// <summary>
		/// Slides the board from off screen to the centre over one second while fading it in, then
		/// waits two more seconds, three in all. With manual board picks on, the next step is input
		/// instead of the spin prompt.
		/// </summary>
		private void EnterBoardAppearSubstate(float startTime)
		{
			pSprite_GameBoard.QueueFade(startTime, 0f, 1f, 0f);
			pSprite_GameBoard.QueueMove(startTime, pPoint_BoardOffScreenPoint, GetScreenCenter(), _ONE_SECOND);
			startTime += _ONE_SECOND;

			startTime += _ONE_SECOND * 2f;

			if (bIsBoardCheatEnabled)
			{
				nNextSubstate = SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT;
			}
			else
			{
				nNextSubstate = SUBSTATE_PRESS_TO_SPIN_APPEAR;
			}

			if (!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
			}
		}

		/// <summary>
		/// After the wait, swaps the starting shadow 16 for shadows 17 to 23, starts layer 113
		/// blinking, shows junction shadows 103, 104, 106 and 107 and hides 105.
		/// </summary>
		private void UpdateBoardAppearSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(16, true);
				for (int i = 17; i <= 23; i++)
				{
					pSprite_GameBoard.GetAEComp().SetLayerDisabled(i, false);
				}

				bShouldFlash = true;
				nFlashingLayer = 113;

				pSprite_GameBoard.GetAEComp().SetLayerDisabled(107, false);
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(106, false);
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(104, false);
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(103, false);
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(105, true);

				SwitchToSubstate(nNextSubstate);
			}
		}

		private PhantomSprite pSprite_GameBoard;
		/// <summary>
		/// Opens the pickem window that matches the decision at hand: 1 at a junction, 2 on a
		/// question-mark space and 0 for a dice value. The flow stays here, with an empty update
		/// hook, until a Pick handler switches the substate.
		/// </summary>
		private void EnterBoardCheatWaitForInputSubstate(float startTime)
		{
			if (bAtJunction)
			{
				EnableCertainSectionSelectPickemButtons(pList_PossibleNextSections);
				MoveToPickemWindow(1);
				if (bUseInteractiveCheatWindow)
				{
					pCheatWindow.HandleActivateInterface(new ButtonEvent());
				}
			}
			else if (bAtQuestionMarkSpace)
			{
				EnableCollectOrContinuePickemButtons(true);
				MoveToPickemWindow(2);
				if (bUseInteractiveCheatWindow)
				{
					pCheatWindow.HandleActivateInterface(new ButtonEvent());
				}
			}
			else
			{
				EnableDiceRollPickemButtons(true);
				MoveToPickemWindow(0);
				if (bUseInteractiveCheatWindow)
				{
					pCheatWindow.HandleActivateInterface(new ButtonEvent());
				}
			}
		}

		/// <summary>
		/// Counts how many steps the cycle 0, 1, 2, 0 needs from the active window to windowId, and
		/// advances that many. Example: active window 2 and target 1 gives 2 steps (2 to 0 to 1).
		/// </summary>
		private void MoveToPickemWindow(int windowId)
		{
			int activeWindow = pCheatWindow.GetActiveWindow();
			for (int i = 0; i < 3; i++)
			{
				if (activeWindow == windowId)
				{
					pCheatWindow.AdvanceActiveWindow(i);
					break;
				}
				else
				{
					if (activeWindow == 2)
					{
						activeWindow = 0;
					}
					else
					{
						activeWindow++;
					}
				}
			}
		}

		private void UpdateBoardCheatWaitForInputSubstate()
		{

		}

		private PhantomPoint pPoint_ScreenCenter;
		/// <summary>
		/// Places the prompt off screen and the dice board on screen, so the next state only has to
		/// fade the board in. The prompt slides up over 500 ms, and taps are ignored until one
		/// second has passed.
		/// </summary>
		private void EnterPressToSpinAppearSubstate(float startTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_PressToSpin.SetMidPosition(GetOffScreenDicePoint());
				pSprite_DiceBoard.SetMidPosition(GetOnScreenDicePoint());

				pSprite_PressToSpin.QueueMove(startTime, GetOffScreenDicePoint(), GetOnScreenDicePoint(), 500f);
				pSprite_PressToSpin.QueueFade(startTime, 0f, 1f, 0f);

				startTime += _ONE_SECOND;
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
			}
		}

		/// <summary>
		/// After the wait, a mouse-button release starts the roll; insta-spins skip waiting for
		/// input.
		/// </summary>
		private void UpdatePressToSpinAppearSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					SwitchToSubstate(SUBSTATE_DICE_APPEAR);
				}
			}
		}

		private HydraRandomWithoutRepeat rwor_NorvaTixMusic;
		private PhantomSample pSample_CurrentNorvaTix;
		private int iNorvaTixSampleTracker = -1;

		private List<TripleGoldenCherriesWithSprinklesOnTopMove> moveList;
		private TripleGoldenCherriesWithSprinklesOnTopMove currentMove;

		private PhantomPoint pPoint_OnScreenDicePoint;
		private PhantomPoint pPoint_OffScreenDicePoint;

		private PhantomSprite pSprite_DiceBoard;
		private PhantomSprite pSprite_PressToSpin;

		private int nCurrentDiceNumberHighlighted;
		private int nPreviousDiceNumberHighlighted;
		private int nDiceRoll;
		private int nDiceRollIncrement;
		private float diceHighlightInterval;
		private int nNumberOfTimesHighlighted;
		private int nNumberOfTimesFlashed;
		private int nNumberOfTimesLeftToHighlight;
		private bool bDiceIsLit;
		private int nNumberOfDiceRolls;
		private int nCurrentDiceRoll;
		private bool bAtTopOfBoard;
		private List<PhantomColor> pList_DiceBackgroundColors;

		/// <summary>
		/// Takes the next precomputed move, indexed by the roll count, unless manual picks already
		/// set numberOfSpacesToMove. It resets the three-phase roll animation, crossfades the
		/// prompt and the dice board, starts the roll sound one second in and waits 100 ms more.
		/// </summary>
		private void EnterDiceAppearSubstate(float startTime)
		{
			if (!bIsBoardCheatEnabled)
			{
				currentMove = moveList[nNumberOfDiceRolls];
				numberOfSpacesToMove = currentMove.spaces;
			}
			nCurrentDiceNumberHighlighted = 0;
			nNumberOfTimesHighlighted = 0;
			nDiceRollIncrement = 1;
			bDoingInitialDiceRollAnimation = true;
			bDoingLandingDiceRollAnimation = false;
			bDoingLandedFlashingDiceAnimation = false;
			nNumberOfTimesFlashed = 0;

			if (!bInstaSpinsEnabled)
			{
				pSprite_PressToSpin.QueueFade(startTime, 1f, 0f, 0f);
				pSprite_DiceBoard.QueueFade(startTime, 0f, 1f, 0f);
				startTime += _ONE_SECOND;

				pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.pSample_DICE_ROLL);
				startTime += 100f;

				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);	// give it some time to start shuffling
			}
		}

		private void UpdateDiceAppearSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(SUBSTATE_DICE_ROLL);
			}
		}

		private PhantomSprite pSprite_DiceRollFont;

		/// <summary>
		/// Re-entered on every step through UpdateDiceRollSubstate and runs three phases, 50 ms per
		/// step. Spinning bounces the highlight over faces 0 to 5 until it has passed face 1 four
		/// times. Landing keeps stepping until the rolled face is highlighted. Flashing blinks that
		/// face until it has been lit four times. A one-second hold then leads to DICE_DISAPPEAR.
		/// </summary>
		private void EnterDiceRollSubstate(float startTime)
		{

			if (bDoingInitialDiceRollAnimation)
			{
				if (nCurrentDiceNumberHighlighted == 1)
				{
					nNumberOfTimesHighlighted++;
				}

				if (nNumberOfTimesHighlighted == 4)
				{
					bDoingInitialDiceRollAnimation = false;
					bDoingLandingDiceRollAnimation = true;
				}

				LightUpNextDice();
				startTime += diceHighlightInterval;

				nNextSubstate = SUBSTATE_DICE_ROLL;
			}
			else if (bDoingLandingDiceRollAnimation)
			{
				// Face indices are zero-based, so a roll of 4 lands when index 3 is highlighted;
				// LightUpNextDice below still lights index 3 before it advances.
				if (numberOfSpacesToMove == (nCurrentDiceNumberHighlighted + 1))
				{
					bDoingLandingDiceRollAnimation = false;
					bDoingLandedFlashingDiceAnimation = true;
					bDiceIsLit = true;

					pSprite_Sounds.QueueStopSound(startTime, pAssetMap_TGC.pSample_DICE_ROLL);
					pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.pSample_DICE_LAND);
				}

				LightUpNextDice();
				startTime += diceHighlightInterval;

				nNextSubstate = SUBSTATE_DICE_ROLL;
			}
			else if (bDoingLandedFlashingDiceAnimation)
			{
				// bDiceIsLit starts true, so the first flash shows the shadow and dims the die,
				// and every second step lights it again. The phase ends on a lit step, after four
				// lit steps.
				bDiceIsLit = !bDiceIsLit;

				pSprite_DiceBoard.GetAEComp().SetLayerDisabled(
						pList_DiceShadowLayers[numberOfSpacesToMove - 1],
						bDiceIsLit
				);

				if (bDiceIsLit)
				{
					nNumberOfTimesFlashed++;
				}

				if (nNumberOfTimesFlashed == 4)
				{
					bDoingLandedFlashingDiceAnimation = false;
				}

				startTime += diceHighlightInterval;
				nNextSubstate = SUBSTATE_DICE_ROLL;
			}
			else
			{
				startTime += _ONE_SECOND;

				nNextSubstate = SUBSTATE_DICE_DISAPPEAR;
			}

			if (!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);	// give it some time to go to next dice value
			}
		}

		/// <summary>
		/// Restores the shadow of the previous face, hides the shadow of the current one and
		/// advances. After the first pass, the direction flips at faces 5 and 0, so the index runs
		/// 0,1,2,3,4,5,4,3,2,1,0,1 and stays within the six shadow layers.
		/// </summary>
		private void LightUpNextDice()
		{
			if (nPreviousDiceNumberHighlighted > -1)
			{
				pSprite_DiceBoard.GetAEComp().SetLayerDisabled(
						pList_DiceShadowLayers[nPreviousDiceNumberHighlighted],
						false
				);
			}

			pSprite_DiceBoard.GetAEComp().SetLayerDisabled(
					pList_DiceShadowLayers[nCurrentDiceNumberHighlighted],
					true
			);

			nPreviousDiceNumberHighlighted = nCurrentDiceNumberHighlighted;

			if (nNumberOfTimesHighlighted > 0)
			{
				if (nCurrentDiceNumberHighlighted == 5 || nCurrentDiceNumberHighlighted == 0)
				{
					nDiceRollIncrement *= -1;
				}
			}

			nCurrentDiceNumberHighlighted += nDiceRollIncrement;
		}

		private void UpdateDiceRollSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(nNextSubstate);
			}
		}

		/// <summary>
		/// Slides the dice board off over 500 ms, fades it out at the one-second mark, and then
		/// BOARD_MOVE_PREP follows.
		/// </summary>
		private void EnterDiceDisappearSubstate(float startTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_DiceBoard.QueueMove(startTime, GetOnScreenDicePoint(), GetOffScreenDicePoint(), 500f);

				startTime += _ONE_SECOND;
				pSprite_DiceBoard.QueueFade(startTime, 1f, 0f, 0f);
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
			}
		}

		private void UpdateDiceDisappearSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(SUBSTATE_BOARD_MOVE_PREP);
			}
		}

		private List<int> pList_LayersToHighlightForMove;
		/// <summary>
		/// Layers lit in earlier legs of a move that passed a junction. They are stepped through
		/// before the current leg's layers, in both the light pass and the turn-off pass.
		/// </summary>
		private List<int> pList_LayersToHighlightForMoveBeforeJunction;
		private bool bAtJunction;

		private int nNumberOfHighlightsToLight;
		private int nNumberOfHighlightsLitSoFar;

		private bool bTurningOff;
		private bool bTurningOffAtJunction;

		private bool bNeedToTurnOffJunctionWhenMoveStarts;

		private bool bShouldFlash;
		private bool bFlashIsOn;
		private int nFlashingLayer;

		private PhantomSprite pSprite_BoardFlashTimer;

		/// <summary>
		/// Fetches the layers for the remaining spaces. The total number of steps is this leg plus
		/// any earlier legs. bAtJunction is set when the trail reports either junction state, which
		/// sends BOARD_MOVE to its junction branch once everything is lit.
		/// </summary>
		private void EnterBoardMovePrepSubstate(float startTime)
		{
			bTurningOff = false;
			pList_LayersToHighlightForMove = gameBoardMap.GetHighlightLayersForMove(numberOfSpacesToMove);

			// A leg that ends on layer 108 reaches the top of the board. That changes sounds and
			// timing later, and evaluation then ends the bonus.
			if (pList_LayersToHighlightForMove.Count > 0
					&& pList_LayersToHighlightForMove[pList_LayersToHighlightForMove.Count - 1] == 108)
			{
				bAtTopOfBoard = true;
			}

			nNumberOfHighlightsToLight = pList_LayersToHighlightForMove.Count + pList_LayersToHighlightForMoveBeforeJunction.Count;

			if (gameBoardMap.IsAtJunctionMoveNotComplete())
			{
				bAtJunction = true;
			}
			else if (gameBoardMap.IsAtJunctionMoveComplete())
			{
				bAtJunction = true;
			}
			else
			{
				bAtJunction = false;
			}

			if (pList_LayersToHighlightForMove.Count == numberOfSpacesToMove)
			{
				nNextSubstate = SUBSTATE_BOARD_MOVE;
			}
			else
			{
				nNextSubstate = SUBSTATE_BOARD_MOVE;
			}

		}

		private void UpdateBoardMovePrepSubstate()
		{
			SwitchToSubstate(nNextSubstate);
		}

		/// <summary>
		/// The two options at a junction, index-aligned: the section, its increment direction and
		/// the trail layer that flashes for it.
		/// </summary>
		private List<int> pList_PossibleNextSections;
		private List<int> pList_PossibleNextSectionIncrements;
		private List<int> pList_JunctionLayersToFlash;

		private int nPreviousSectionShadowLayerId;
		private int nCurrentSectionShadowLayerId;
		private int nCurrentSectionJunctionShadowLayerId;
		private int nSectionJunctionShadowLayerIdToTurnOffWhenMoveStarts;

		private int nNumberOfTimesToFlashLeftOrRight;
		private int nCurrentFlashingSectionIndex;
		private int nPreviousFlashingSectionIndex;
		private int nNumberOfTimesSectionsFlashedSoFar;

		private bool bTurningOffPreviousSection;

		private Dictionary<int, Dictionary<int, int>> pDict_JunctionShadowLayerIds;
		/// <summary>
		/// Steps one layer per 200 ms. The first branch lights layers while bTurningOff is false,
		/// and after landing it runs again with bTurningOff true to hide them. When everything is
		/// lit at a junction, the options are fetched and a section is picked. Otherwise the
		/// landing sound plays and the last layer blinks. After the turn-off pass, shadows update,
		/// the roll count rises and evaluation follows.
		/// </summary>
		private void EnterBoardMoveSubstate(float startTime)
		{
			if (nNumberOfHighlightsLitSoFar < nNumberOfHighlightsToLight)
			{
				// Step indices below the earlier-leg count address
				// pList_LayersToHighlightForMoveBeforeJunction. The rest map into the current leg
				// by subtracting that count; for example, with 2 earlier layers, step 3 uses
				// current index 1.
				if (pList_LayersToHighlightForMoveBeforeJunction.Count > 0
						&& nNumberOfHighlightsLitSoFar < pList_LayersToHighlightForMoveBeforeJunction.Count)
				{
					bTurningOffPreviousSection = true;
					pSprite_GameBoard.GetAEComp().SetLayerDisabled(
							pList_LayersToHighlightForMoveBeforeJunction[nNumberOfHighlightsLitSoFar],
							bTurningOff
					);

				}
				else
				{
					// On the first current-leg step of a turn-off pass after earlier legs, the
					// section shadow and junction shadow that were stored before the move are
					// shown again.
					if (bTurningOffPreviousSection && bTurningOff)
					{
						pSprite_GameBoard.GetAEComp().SetLayerDisabled(nCurrentSectionShadowLayerId, false);
						pSprite_GameBoard.GetAEComp().SetLayerDisabled(nCurrentSectionJunctionShadowLayerId, false);
						bTurningOffPreviousSection = false;
					}

					// A junction shadow that was stored when a move ended exactly on a junction is
					// shown again on a later roll's turn-off pass. This never happens on the roll
					// that stored it, because nCurrentDiceRoll still equals the roll count then.
					if (bNeedToTurnOffJunctionWhenMoveStarts
							&& bTurningOff
							&& nCurrentDiceRoll != nNumberOfDiceRolls)
					{
						pSprite_GameBoard.GetAEComp().SetLayerDisabled(
								nSectionJunctionShadowLayerIdToTurnOffWhenMoveStarts,
								false
						);
						bNeedToTurnOffJunctionWhenMoveStarts = false;
					}

					if (!bTurningOff)
					{
						pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.pSample_PIECE_MOVE);
					}

					pSprite_GameBoard.GetAEComp().SetLayerDisabled(
							pList_LayersToHighlightForMove[
									nNumberOfHighlightsLitSoFar - pList_LayersToHighlightForMoveBeforeJunction.Count
							],
							bTurningOff
					);
				}

				nNumberOfHighlightsLitSoFar++;
				nNextSubstate = SUBSTATE_BOARD_MOVE;
				startTime += _ONE_SECOND / 5f;
			}
			else if (nNumberOfHighlightsLitSoFar >= nNumberOfHighlightsToLight && bAtJunction)
			{
				// now that we have our list of possible next sections, we can remove them
				if (numberOfSpacesToMove > (nNumberOfHighlightsToLight + 1))
				{
					// More spaces remain than were lit plus the junction space, so the move
					// carries on. For example, a roll of 5 with 2 lit and no earlier legs leaves 5
					// - (2 + 1) = 2 spaces for the next leg, and the 2 lit layers join the
					// earlier-leg list.
					bTurningOffPreviousSection = true;
					numberOfSpacesToMove -= (nNumberOfHighlightsToLight + 1);
					for (int i = 0; i < pList_LayersToHighlightForMove.Count; i++)
					{
						pList_LayersToHighlightForMoveBeforeJunction.Add(pList_LayersToHighlightForMove[i]);
					}
				}
				else
				{
					// The move ends at the junction, so its shadow for the current section and
					// increment is kept, to be shown again on a later roll.
					nSectionJunctionShadowLayerIdToTurnOffWhenMoveStarts = pDict_JunctionShadowLayerIds
															[gameBoardMap.GetCurrentSection()]
															[gameBoardMap.GetCurrentIncrement()];
				}

				pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.pSample_PIECE_MOVE);

				pList_PossibleNextSections = gameBoardMap.GetPossibleNextSections();
				pList_PossibleNextSectionIncrements = gameBoardMap.GetPossibleNextSectionIncrements();
				pList_JunctionLayersToFlash = gameBoardMap.GetPossibleNextSectionShadowLayers();

				if (bIsBoardCheatEnabled)
				{
					nNextSubstate = SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT;
				}
				else
				{
					// Normal play commits the move list's trail choice here, before any flashing,
					// so the flashing only displays a choice that is already made.
					gameBoardMap.SetNextSection(currentMove.trailChoice);
					nNextSubstate = SUBSTATE_BOARD_JUNCTION_SETUP;
				}

				startTime += _ONE_SECOND / 5f;
			}
			else if (nNumberOfHighlightsLitSoFar >= nNumberOfHighlightsToLight && !bTurningOff)
			{
				// The light pass finished away from a junction. The landing sound for the space's
				// prize plays, the last lit layer becomes the blinking layer, and the previous
				// blinking layer is hidden. Resetting the step count and setting bTurningOff makes
				// the next entry start the turn-off pass. The top of the board skips one 200 ms
				// pause.
				int boardLandingPrize = gameBoardMap.GetCurrentPrizeValue();

				pSprite_Sounds.QueuePlaySound(
						startTime,
						pAssetMap_TGC.GetBoardLandingSound(boardLandingPrize)
				);

				int prevFlashingLayer = nFlashingLayer;
				if (!bAtTopOfBoard)
				{
					startTime += _ONE_SECOND / 5f;
				}
				bShouldFlash = true;
				bFlashIsOn = true;
				if (bFirstTimeThrough)
				{
					bFirstTimeThrough = false;
					pSprite_GameBoard.GetAEComp().SetLayerDisabled(114, false);
				}
				nFlashingLayer = pList_LayersToHighlightForMove[pList_LayersToHighlightForMove.Count - 1];
				if (prevFlashingLayer > -1)
				{
					pSprite_GameBoard.GetAEComp().SetLayerDisabled(prevFlashingLayer, true);
				}

				nNumberOfHighlightsLitSoFar = 0;
				bTurningOff = true;
				startTime += _ONE_SECOND / 5f;

				nNextSubstate = SUBSTATE_BOARD_MOVE;
			}
			else
			{
				// The turn-off pass is done. This records the new section's shadow and, except for
				// section 7, which has no junction entry, its junction shadow. It then clears the
				// earlier legs and counts the roll.
				if (bTurningOffAtJunction)
				{
					pSprite_GameBoard.GetAEComp().SetLayerDisabled(nCurrentSectionShadowLayerId, false);
				}
				nCurrentSectionShadowLayerId = gameBoardMap.GetCurrentSectionShadowId();
				if (gameBoardMap.GetCurrentSection() != 7)
				{
					nCurrentSectionJunctionShadowLayerId = pDict_JunctionShadowLayerIds
					[gameBoardMap.GetCurrentSection()]
					[gameBoardMap.GetCurrentIncrement()];
				}
				bTurningOffAtJunction = false;
				nNumberOfHighlightsLitSoFar = 0;
				pList_LayersToHighlightForMoveBeforeJunction.Clear();
				nNumberOfDiceRolls++;

				nNextSubstate = SUBSTATE_BOARD_EVALUATE;
			}

			if (!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
			}
		}

		private void UpdateBoardMoveSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(nNextSubstate);
			}
		}

		/// <summary>
		/// Spaces left in the current move. It is set from the move list or a pickem, and reduced
		/// when a move carries on past a junction.
		/// </summary>
		private int numberOfSpacesToMove;
		/// <summary>
		/// Runs after gameBoardMap.SetNextSection, so the chosen option is the entry of
		/// pList_PossibleNextSections that equals the current section. On roll 49, with the move
		/// ending at the junction, the count is 0 and no flashing is shown. Otherwise the panels
		/// take the colour of the chosen section.
		/// </summary>
		private void EnterBoardJunctionSetupSubstate(float startTime)
		{
			int currentSection = gameBoardMap.GetCurrentSection();
			if (nNumberOfDiceRolls == 49
					&& gameBoardMap.IsAtJunctionMoveComplete())
			{
				nNumberOfTimesToFlashLeftOrRight = 0;
			}
			else
			{
				// flash 6 to 8 times; the parity picks which option lights first,
				// so that the flashing always ends on the chosen path
				nNumberOfTimesToFlashLeftOrRight = UnityEngine.Random.Range(6, 9);
				ChangeSubBoardBackgrounds(pList_DiceBackgroundColors[currentSection]);
			}

			nNumberOfTimesSectionsFlashedSoFar = 0;

			// Example: 7 flashes with the chosen option at index 1 is odd, so flashing starts on 1
			// and runs 1,0,1,0,1,0,1.
			bool flashNumberIsOdd = (nNumberOfTimesToFlashLeftOrRight % 2) > 0;
			for (int i = 0; i < 2; i++)
			{
				if (pList_PossibleNextSections[i] == currentSection)
				{
					if (flashNumberIsOdd)
					{
						nCurrentFlashingSectionIndex = i;
					}
					else
					{
						if (i == 0)
						{
							nCurrentFlashingSectionIndex = 1;
						}
						else
						{
							nCurrentFlashingSectionIndex = 0;
						}
					}
				}
			}
		}

		private void UpdateBoardJunctionSetupSubstate()
		{
			SwitchToSubstate(SUBSTATE_BOARD_JUNCTION_FLASHING);
		}

		/// <summary>
		/// Each entry shows the previous option's trail layer and junction shadow again and hides
		/// those of the current option, plays its sound and toggles the option. When flashing ends,
		/// a move that stopped exactly at the junction blinks the junction layer and starts the
		/// turn-off pass, while any other move returns to MOVE_PREP for the remaining spaces. The
		/// trail's junction flags and option lists are reset in both cases.
		/// </summary>
		private void EnterBoardJunctionFlashingSubstate(float startTime)
		{
			if (nNumberOfTimesSectionsFlashedSoFar < nNumberOfTimesToFlashLeftOrRight && !bInstaSpinsEnabled)
			{
				if (nPreviousFlashingSectionIndex > -1)
				{
					pSprite_GameBoard.GetAEComp().SetLayerDisabled(
							pList_JunctionLayersToFlash[nPreviousFlashingSectionIndex],
							false
					);

					// Section 7 has no junction shadow entry, so only its trail layer is toggled.
					if (pList_PossibleNextSections[nPreviousFlashingSectionIndex] != 7)
					{
						pSprite_GameBoard.GetAEComp().SetLayerDisabled(
								pDict_JunctionShadowLayerIds
									[pList_PossibleNextSections[nPreviousFlashingSectionIndex]]
									[pList_PossibleNextSectionIncrements[nPreviousFlashingSectionIndex]],
								false
						);
					}
				}

				pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.GetJunctionFlashingSound(nCurrentFlashingSectionIndex));
				if ((nNumberOfTimesSectionsFlashedSoFar + 1) == nNumberOfTimesToFlashLeftOrRight)
				{
					// _ONE_SECOND / 5f * 1.5f puts the landing sound 300 ms after the last flash
					// sound.
					pSprite_Sounds.QueuePlaySound(
							startTime + (_ONE_SECOND / 5f * 1.5f),
							pAssetMap_TGC.GetJunctionLandingSound(nCurrentFlashingSectionIndex)
					);
				}

				pSprite_GameBoard.GetAEComp().SetLayerDisabled(
						pList_JunctionLayersToFlash[nCurrentFlashingSectionIndex],
						true
				);

				if (pList_PossibleNextSections[nCurrentFlashingSectionIndex] != 7)
				{
					pSprite_GameBoard.GetAEComp().SetLayerDisabled(
							pDict_JunctionShadowLayerIds
								[pList_PossibleNextSections[nCurrentFlashingSectionIndex]]
								[pList_PossibleNextSectionIncrements[nCurrentFlashingSectionIndex]],
							true
					);
				}

				nPreviousFlashingSectionIndex = nCurrentFlashingSectionIndex;

				// Advances to the other option and returns the time at which the next flash is
				// due.
				startTime = SetupNextRoundOfLayerFlashing(startTime, SUBSTATE_BOARD_JUNCTION_FLASHING);
			}
			else
			{
				if (gameBoardMap.IsAtJunctionMoveComplete())
				{
					int prevFlashingLayer = nFlashingLayer;
					nFlashingLayer = gameBoardMap.GetJunctionFlashingLayer();
					bFlashIsOn = true;
					bAtJunction = false;
					bTurningOff = true;
					bTurningOffAtJunction = true;
					bNeedToTurnOffJunctionWhenMoveStarts = true;
					nNumberOfHighlightsLitSoFar = 0;

					pSprite_Sounds.QueuePlaySound(
							startTime,
							pAssetMap_TGC.GetBoardLandingSound(gameBoardMap.GetCurrentPrizeValue())
					);

					if (prevFlashingLayer > -1)
					{
						pSprite_GameBoard.GetAEComp().SetLayerDisabled(prevFlashingLayer, true);
					}
					nNextSubstate = SUBSTATE_BOARD_MOVE;
				}
				else
				{
					nNextSubstate = SUBSTATE_BOARD_MOVE_PREP;
				}
				startTime += _ONE_SECOND;

				// Records the roll at which the junction was resolved; EnterBoardMoveSubstate
				// compares it with the roll count before it shows the stored junction shadow
				// again.
				nCurrentDiceRoll = nNumberOfDiceRolls;

				nPreviousFlashingSectionIndex = -1;

				gameBoardMap.SetIsAtJunctionMoveNotComplete(false);
				gameBoardMap.SetIsAtJunctionMoveComplete(false);
				gameBoardMap.ResetNextSectionLists();
			}

			if (!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);	// give it some time to spin new junction wheel
			}
		}

		/// <summary>
		/// Shared by the junction flashing and the collect-or-continue flashing. It alternates the
		/// index between 0 and 1 and slows down: flashes 0 to 2 wait 200 ms, and a later flash n
		/// waits 200 + 100 × (n − 2). So flash 3 waits 300 ms, flash 4 waits 400 ms and flash 7
		/// waits 700 ms.
		/// </summary>
		private float SetupNextRoundOfLayerFlashing(float startTime, int nextSubstate)
		{
			if (nCurrentFlashingSectionIndex == 0)
			{
				nCurrentFlashingSectionIndex = 1;
			}
			else
			{
				nCurrentFlashingSectionIndex = 0;
			}

			if (nNumberOfTimesSectionsFlashedSoFar < 3)
			{
				startTime += _ONE_SECOND / 5f;
			}
			else
			{
				// slow down based on the number of times flashed on top of normal time
				startTime += (_ONE_SECOND / 5f) + (_ONE_SECOND / 10f) * (nNumberOfTimesSectionsFlashedSoFar - 2);
			}

			nNumberOfTimesSectionsFlashedSoFar++;

			nNextSubstate = nextSubstate;

			return startTime;
		}

		private void UpdateBoardJunctionFlashingSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(nNextSubstate);
			}
		}

		private bool bAtQuestionMarkSpace;
		private int nBonusPrizeAmountWhenOnQuestionMarkSpace;
		private bool bDoingCountup;
		/// <summary>
		/// The prize comes from the move list, or from the board node when manual picks are on. The
		/// node value picks the branch: -1 counts up any prize and goes to the tally, and -3 opens
		/// the collect-or-continue choice. Any other value updates the roll counter, counts up and
		/// continues, except that the top of the board or the 50th roll goes to the tally.
		/// </summary>
		private void EnterBoardEvaluateSubstate(float startTime)
		{
			// the prize is stored separately so that it can be written to later
			nBonusPrizeAmountWhenOnQuestionMarkSpace = 0;

			int prize;
			if (!bIsBoardCheatEnabled)
			{
				prize = currentMove.prize;
			}
			else
			{
				prize = gameBoardMap.GetCurrentNodePrizeValue();
			}

			int nCurrentNodePrizeValue = gameBoardMap.GetCurrentNodePrizeValue();
			bDoingCountup = false;
			bAtQuestionMarkSpace = false;
			// Under manual picks a -1 space takes its prize from the roll bonus of the roll just
			// made, because the roll count was already incremented in EnterBoardMoveSubstate.
			if (nCurrentNodePrizeValue == -1)
			{
				if (bIsBoardCheatEnabled)
				{
					prize = ((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).GetRollBonusPrize(nNumberOfDiceRolls - 1);
				}

				if (prize > 0)
				{
					startTime = DoPrePayCountupForPrize(prize, startTime);
				}

				nNextSubstate = SUBSTATE_BOARD_TRANS_OUT_TALLY;
			}
			else if (nCurrentNodePrizeValue == -3)
			{
				bAtQuestionMarkSpace = true;
				bShouldCollect = false;
				if (bIsBoardCheatEnabled)
				{
					nNextSubstate = SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT;
				}
				else
				{
					bShouldCollect = !currentMove.continueChoice;
					// Collecting at roll 21 or later stores the prize, to be counted up after the
					// choice animation. Collecting earlier stores nothing, so only the choice
					// animation plays.
					if (bShouldCollect && nNumberOfDiceRolls >= 21)
					{
						nBonusPrizeAmountWhenOnQuestionMarkSpace = prize;
					}
					else if (!bShouldCollect)
					{
						pSprite_DiceRollFont.SetText(nNumberOfDiceRolls.ToString());
					}
					nNextSubstate = SUBSTATE_BOARD_COLLECT_OR_CONTINUE_SETUP;
				}
			}
			else
			{
				pSprite_DiceRollFont.SetText(nNumberOfDiceRolls.ToString());
				if (nNumberOfDiceRolls < 50)
				{
					// Every fifth roll plays one of four random lines (indices 0 to 3), but not at
					// the top of the board.
					if (nNumberOfDiceRolls % 5 == 0 && !bAtTopOfBoard)
					{
						pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.GetRandomSoundEveryFiveDiceRolls(UnityEngine.Random.Range(0, 4)));
					}
					if (prize > 0)
					{
						startTime = DoPrePayCountupForPrize(prize, startTime);
					}

					if (bAtTopOfBoard)
					{
						nNextSubstate = SUBSTATE_BOARD_TRANS_OUT_TALLY;
					}
					else if (bIsBoardCheatEnabled)
					{
						nNextSubstate = SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT;
					}
					else
					{
						nNextSubstate = SUBSTATE_PRESS_TO_SPIN_APPEAR;
					}
				}
				else
				{
					if (bIsBoardCheatEnabled)
					{
						if (prize > 0)
						{
							prize += ((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).GetRollBonusPrize(nNumberOfDiceRolls);
						}
						else
						{
							prize = ((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).GetRollBonusPrize(nNumberOfDiceRolls);
						}
					}

					// The 50th roll always runs the countup, even for a prize of zero, and then
					// ends the board.
					startTime = DoPrePayCountupForPrize(prize, startTime);

					nNextSubstate = SUBSTATE_BOARD_TRANS_OUT_TALLY;
				}
			}
			if (!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);	// give it time to countup
			}
		}

		/// <summary>
		/// Converts a board prize into credits by multiplying it by the total bet. For example,
		/// prize 3 at 2 per line gives 3 × 100 = 300. The bonus total grows even when insta-spins
		/// skip the countup. At the top of the board the music switches to the jackpot track;
		/// otherwise the countup lasts one second.
		/// </summary>
		private float DoPrePayCountupForPrize(long prize, float startTime)
		{
			bDoingCountup = true;
			long translatedWinAmount = prize * GetTotalBetAmount(false);

			pSprite_Sounds.QueueFadeInSound(startTime, 10f, this.pAssetMap_TGC.pSample_BONUS_BANGUP, true, 100);

			if (!bInstaSpinsEnabled)
			{
				if (bAtTopOfBoard)
				{
					pSprite_Sounds.QueueFadeOutSound(startTime, 10f, this.pAssetMap_TGC.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC, false);
					pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_TGC.pSample_JACKPOT_MUSIC);
					// The countup ends 2000 ms before the jackpot track does; for example, a 7000
					// ms sample gives a 5000 ms countup.
					float countupDuration = pAssetMap_TGC.pSample_JACKPOT_MUSIC.GetSampleLength() - 2000f;
					pSlotCelebrationManager.DoPrePayCountup(translatedWinAmount, countupDuration, startTime);
					startTime += countupDuration;
				}
				else
				{
					pSlotCelebrationManager.DoPrePayCountup(translatedWinAmount, _ONE_SECOND, startTime);
					startTime += _ONE_SECOND;
				}
			}

			m_i64BonusWinAmount += translatedWinAmount;

			return startTime;
		}

		private void UpdateBoardEvaluateSubstate()
		{
			SwitchToNextSubstateAfterCountup();
		}

		// waits for both the bonus timer and the win countup to finish
		// before switching to the next substate
		private void SwitchToNextSubstateAfterCountup()
		{
			// The accumulator is only stepped when a countup was started, and only in that case
			// does the bangup loop give way to the stinger.
			if (bDoingCountup)
			{
				pSlotCelebrationManager.UpdateAccumulator();

				if (pSprite_BonusTimer.ActionsComplete() && !pSlotCelebrationManager.IsWinAmountAdjusting())
				{
					this.pAssetMap_TGC.pSample_BONUS_BANGUP.Stop();
					this.pAssetMap_TGC.pSample_BONUS_STINGER.Play();
					SwitchToSubstate(nNextSubstate);
				}
			}
			else if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(nNextSubstate);
			}
		}

		private bool bFirstTimeThrough;
		private List<int> pList_CollectOrContinueHighlights;
		private List<int> pList_CollectOrContinueShadows;

		private PhantomSprite pSprite_CollectBoard;
		private int nCollectOrContinueIndex;
		private bool bShouldCollect;
		private void EnterBoardCollectOrContinueSetupSubstate(float startTime)
		{
			// flash 6 to 8 times; the parity picks which option lights first,
			// so that the flashing always ends on the chosen option
			nNumberOfTimesToFlashLeftOrRight = UnityEngine.Random.Range(6, 9);
			nNumberOfTimesSectionsFlashedSoFar = 0;
			bool flashNumberIsOdd = (nNumberOfTimesToFlashLeftOrRight % 2) > 0;
			if (bShouldCollect)
			{
				nCollectOrContinueIndex = 0;
			}
			else
			{
				nCollectOrContinueIndex = 1;
			}

			// Example: continue (index 1) with 6 flashes is even, so flashing starts on 0 and runs
			// 0,1,0,1,0,1 and ends on continue.
			if (flashNumberIsOdd)
			{
				nCurrentFlashingSectionIndex = nCollectOrContinueIndex;
			}
			else
			{
				if (nCollectOrContinueIndex == 0)
				{
					nCurrentFlashingSectionIndex = 1;
				}
				else
				{
					nCurrentFlashingSectionIndex = 0;
				}
			}

			// Both highlights (7 and 10) start hidden and both shadows (8 and 11) shown, then the
			// panel slides up over 500 ms, followed by a 1.5 s wait before the flashing.
			pSprite_CollectBoard.GetAEComp().SetLayerDisabled(7, true);
			pSprite_CollectBoard.GetAEComp().SetLayerDisabled(8, false);
			pSprite_CollectBoard.GetAEComp().SetLayerDisabled(10, true);
			pSprite_CollectBoard.GetAEComp().SetLayerDisabled(11, false);

			if (!bInstaSpinsEnabled)
			{
				pSprite_CollectBoard.SetMidPosition(GetOffScreenDicePoint());
				pSprite_CollectBoard.QueueFade(startTime, 0f, 1f, 0f);
				pSprite_CollectBoard.QueueMove(startTime, GetOffScreenDicePoint(), GetOnScreenDicePoint(), 500f);
				startTime += _ONE_SECOND * 1.5f;
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
			}
		}

		private void UpdateBoardCollectOrContinueSetupSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(SUBSTATE_BOARD_COLLECT_OR_CONTINUE);
			}
		}

		/// <summary>
		/// Each flash shows the current option's highlight, hides its shadow and undoes the
		/// previous option. After the last flash, collect plays its sounds, slides the panel away
		/// and counts up any stored prize before the tally. Continue updates the roll counter,
		/// slides the panel away, waits for the speech and then returns to the spin prompt or to
		/// input.
		/// </summary>
		private void EnterBoardCollectOrContinueAnimationSubstate(float startTime)
		{
			if (nNumberOfTimesSectionsFlashedSoFar < nNumberOfTimesToFlashLeftOrRight && !bInstaSpinsEnabled)
			{
				if (nPreviousFlashingSectionIndex > -1)
				{
					pSprite_CollectBoard.GetAEComp().SetLayerDisabled(
							pList_CollectOrContinueHighlights[nPreviousFlashingSectionIndex],
							true
					);
					pSprite_CollectBoard.GetAEComp().SetLayerDisabled(
							pList_CollectOrContinueShadows[nPreviousFlashingSectionIndex],
							false
					);
				}

				nPreviousFlashingSectionIndex = nCurrentFlashingSectionIndex;
				pSprite_CollectBoard.GetAEComp().SetLayerDisabled(
						pList_CollectOrContinueHighlights[nCurrentFlashingSectionIndex],
						false
				);
				pSprite_CollectBoard.GetAEComp().SetLayerDisabled(
						pList_CollectOrContinueShadows[nCurrentFlashingSectionIndex],
						true
				);

				// Plays straight away instead of through pSprite_Sounds, so it sounds the moment
				// the highlight changes.
				pAssetMap_TGC.GetCollectOrContinueFlashingSound(nCurrentFlashingSectionIndex).Play();

				startTime = SetupNextRoundOfLayerFlashing(startTime, SUBSTATE_BOARD_COLLECT_OR_CONTINUE);
			}
			else
			{
				bAtQuestionMarkSpace = false;
				if (bShouldCollect)
				{
					if (!bInstaSpinsEnabled)
					{
						pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_TGC.pSample_PLAYER_BUTTON_COLLECT);
						pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_TGC.pSample_SPCH_YOUDIDIT);
						startTime += 500f;
						pSprite_CollectBoard.QueueMove(startTime, GetOnScreenDicePoint(), GetOffScreenDicePoint(), 500f);
						pSprite_CollectBoard.QueueFade(startTime + _ONE_SECOND, 1f, 0f, 0f);
					}

					if (nBonusPrizeAmountWhenOnQuestionMarkSpace > 0)
					{
						startTime = DoPrePayCountupForPrize(nBonusPrizeAmountWhenOnQuestionMarkSpace, startTime);
					}
					else
					{
						startTime += _ONE_SECOND;
					}
					nNextSubstate = SUBSTATE_BOARD_TRANS_OUT_TALLY;
				}
				else
				{
					pSprite_DiceRollFont.SetText(nNumberOfDiceRolls.ToString());

					pSprite_CollectBoard.QueueMove(startTime + 500f, GetOnScreenDicePoint(), GetOffScreenDicePoint(), 500f);
					pSprite_CollectBoard.QueueFade(startTime + (_ONE_SECOND * 1.5f), 1f, 0f, 0f);

					pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_TGC.pSample_PLAYER_BUTTON_CONTINUE);
					pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_TGC.pSample_SPCH_YOUCANDOIT);
					startTime += pAssetMap_TGC.pSample_SPCH_YOUCANDOIT.GetSampleLength();
					// the speech above drowns out other sounds, so the every-five-rolls sound is queued after it
					if (nNumberOfDiceRolls % 5 == 0)
					{
						pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_TGC.GetRandomSoundEveryFiveDiceRolls(UnityEngine.Random.Range(0, 4)));
					}

					if (bIsBoardCheatEnabled)
					{
						nNextSubstate = SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT;
					}
					else
					{
						nNextSubstate = SUBSTATE_PRESS_TO_SPIN_APPEAR;
					}
				}

				// When no stored prize was counted up, another half second is added before the
				// next substate.
				if (nBonusPrizeAmountWhenOnQuestionMarkSpace <= 0)
				{
					startTime += _ONE_SECOND / 2;
				}
			}

			if (!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);	// give it time to countup
			}
		}

		private void UpdateBoardCollectOrContinueAnimationSubstate()
		{
			SwitchToNextSubstateAfterCountup();
		}

		private PhantomSprite pSprite_BoardTally;
		private PhantomSprite pSprite_BoardTallyFont;
		private bool bDoingInitialDiceRollAnimation;
		private bool bDoingLandingDiceRollAnimation;
		private bool bDoingLandedFlashingDiceAnimation;
		private List<int> pList_DiceShadowLayers;

		/// <summary>
		/// Resets the trail, stops the blinking and hides the last blinking layer, then restarts
		/// the end music. It shows the bonus total on the tally and fades out the trigger
		/// animations. The wait lasts for the end music's length minus one second.
		/// </summary>
		private void EnterBoardTransOutTallySubstate(float startTime)
		{
			gameBoardMap.ResetTrailVariables();
			bShouldFlash = false;
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(nFlashingLayer, true);

			this.pAssetMap_TGC.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC_END.Stop();

			if (!bInstaSpinsEnabled)
			{
				// At the top of the board the bonus music was already faded out in
				// DoPrePayCountupForPrize.
				if (!bAtTopOfBoard)
				{
					pSprite_Sounds.QueueFadeOutSound(startTime, 10f, this.pAssetMap_TGC.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC, false);
				}
				pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_TGC.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC_END);
				// The tally shows m_i64BonusWinAmount, the sum of every countup added by
				// DoPrePayCountupForPrize during this bonus.
				pSprite_BoardTallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount, true, m_iBetPerLine >= 100, false, 1));
				pSprite_BoardTally.QueueFade(startTime, 0f, 1f, 0f);
				if (bShouldCollect)
				{
					pSprite_CollectBoard.QueueFade(startTime, 1f, 0f, 0f);
				}
			}

			foreach (PhantomSprite anim in pList_BonusSymbolTriggeredAnimations)
			{
				anim.QueueFade(startTime, 1f, 0f, 0f);
				anim.QueueStopAnimation(startTime);
			}

			startTime += (pAssetMap_TGC.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC_END.GetSampleLength()) - _ONE_SECOND;

			if (!bInstaSpinsEnabled)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
			}
		}

		private void UpdateBoardTransOutTallySubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				SwitchToSubstate(SUBSTATE_BOARD_TRANS_OUT_BOARD_DISAPPEAR);
			}
		}

		/// <summary>
		/// Fades the tally out over one second, then slides the board back off screen over another
		/// second.
		/// </summary>
		private void EnterBoardTransOutBoardDisappearSubstate(float startTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_BoardTally.QueueFade(startTime, 1f, 0f, 0f);
				startTime += _ONE_SECOND;

				pSprite_GameBoard.QueueMove(startTime, GetScreenCenter(), pPoint_BoardOffScreenPoint, _ONE_SECOND);

				startTime += _ONE_SECOND;
				pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
			}
		}

		/// <summary>
		/// Fades the backdrop and the board out from this moment and switches to TGC_FLOW_NONE.
		/// That runs the exit hook and leaves UpdateMyBonuses calling CheckPayoutStatus.
		/// </summary>
		private void UpdateBoardTransOutBoardDisappearSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				float startTime = PhantomUtil.PhantomGetTimeMS();
				pSprite_BlackBackdrop.QueueFade(startTime, 0.9f, 0f, 0f);
				pSprite_GameBoard.QueueFade(startTime, 1f, 0f, 0f);

				SwitchToSubstate(TGC_FLOW_NONE);
			}
		}

		/// <summary>
		/// Restores the counters, blink state and celebration manager for the next bonus. The
		/// shadow layers end up as UpdateBoardAppearSubstate leaves them: 16 and 105 hidden, 17 to
		/// 23 and the other junction shadows shown.
		/// </summary>
		private void ExitBoardTransOutBoardDisappearSubstate(float startTime)
		{
			bNeedToTurnOffJunctionWhenMoveStarts = false;
			for (int i = 17; i <= 23; i++)
			{
				pSprite_GameBoard.GetAEComp().SetLayerDisabled(i, false);
			}

			nCurrentSectionShadowLayerId = 16;
			nCurrentSectionJunctionShadowLayerId = 103;
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(16, true);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(105, true);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(107, false);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(106, false);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(104, false);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(103, false);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(108, true);
			pSprite_GameBoard.GetAEComp().SetLayerDisabled(114, true);

			// reset slotCelebrationManager
			pSlotCelebrationManager.ResetWinAmount();
			// Clears the win amount and offset that the countups accumulated, so the next bonus
			// counts from zero.
			pSlotCelebrationManager.ResetWinOffset();

			// reset game vars
			nFlashingLayer = -1;
			nPreviousFlashingSectionIndex = -1;
			bAtTopOfBoard = false;

			nPreviousDiceNumberHighlighted = -1;

			nNumberOfDiceRolls = 0;
			pSprite_DiceRollFont.SetText(nNumberOfDiceRolls.ToString());
			bFirstTimeThrough = true;
		}

		/// <summary>
		/// The substate hooks wait on pSprite_BonusTimer and the blink waits on
		/// pSprite_BoardFlashTimer, so these undrawn sprites are updated every frame along with the
		/// visible ones.
		/// </summary>
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_BonusTimer.Update();
			pSprite_Sounds.Update();

			pSprite_BoardFlashTimer.Update();

			pSprite_ReelOverlay.Update();

			pSprite_BlackBackdrop.Update();

			foreach (PhantomSprite sprite in pList_BonusSymbolTriggeredAnimations)
			{
				sprite.Update();
			}

			pSprite_GameBoard.Update();

			foreach (int diceDim in pDict_ReelIdToSymbolDimTexture.Keys)
			{
				pDict_ReelIdToSymbolDimTexture[diceDim].Update();
			}

			pSprite_BoardTally.Update();
			pSprite_CollectBoard.Update();

			pSprite_DiceBoard.Update();
			pSprite_PressToSpin.Update();
		}

		/// <summary>
		/// The reel dims are drawn on the payline layer, beneath the overlay, backdrop and board
		/// that RenderGameOverlay draws.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			base.RenderPaylineLayer();

			foreach (int diceDim in pDict_ReelIdToSymbolDimTexture.Keys)
			{
				pDict_ReelIdToSymbolDimTexture[diceDim].Draw();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			pSprite_ReelOverlay.Draw();

			// set clip must come after any map overlay and before we draw any boards,
			// so that we cover areas that have the map decoration over it
			DrawUtils.SetClipRect(pRect_ReelsAll);
			// this now only needs to exist over the game reels, so we use clip rect
			pSprite_BlackBackdrop.Draw();
			DrawUtils.UnSetClipRect();

			// Drawn after the clipped backdrop, so the trigger animations sit above the dimmed
			// reels and below the board and panels.
			foreach (PhantomSprite sprite in pList_BonusSymbolTriggeredAnimations)
			{
				sprite.Draw();
			}

			pSprite_GameBoard.Draw();

			pSprite_CollectBoard.Draw();
			pSprite_DiceBoard.Draw();
			pSprite_PressToSpin.Draw();
			pSprite_BoardTally.Draw();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();

			this.RenderGameLayers();
		}

		/// <summary>
		/// bIsBoardCheatEnabled switches the bonus to manual picks, while bCheatBoardCount and
		/// bCheatBoardCountExact control the move-list redraw together with nCheatBoardMoveCount.
		/// </summary>
		private int iBoardCheatId;
		private bool bIsBoardCheatEnabled;
		private bool bUseInteractiveCheatWindow;
		private int nUserInteractiveCheatWindowId;

		private bool bCheatBoardCount;
		private int nCheatBoardMoveCount;

		private int nBoard20CheatId, nBoard30CheatId, nBoard40CheatId, nBoard50CheatId;
		private bool bBoard20Cheat, bBoard30Cheat, bBoard40Cheat, bBoard50Cheat;

		private bool bCheatBoardCountExact;
		private int nBoard20ExactCheatId, nBoard30ExactCheatId, nBoard40ExactCheatId;
		private bool bBoard20ExactCheat, bBoard30ExactCheat, bBoard40ExactCheat;

		private TripleGoldenCherriesWithSprinklesOnTopTrail gameBoardMap;

		private PhantomPoint pPoint_BoardOffScreenPoint;

		/// <summary>
		/// Adds a free-spin cheat with fixed stops for reels 0 to 2 of set 0, then the board
		/// toggles, whose text colours mirror their flags, and finally the three pickem windows.
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			int[][][] paylinesArr = HydraUtil.CreateActiveReelStops(1, 3);
			paylinesArr[0][0][0] = 15;
			paylinesArr[0][1][0] = 9;
			paylinesArr[0][2][0] = 3;
			pCheatWindow.ActivateFreeSpinCheat(paylinesArr);

			pCheatWindow.AddCustomCheat("Board", BoardCheat, false);
			iBoardCheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);
			pCheatWindow.AddCustomCheat("Cheats Auto Close", InteractiveBoardCheat, true);
			nUserInteractiveCheatWindowId = pCheatWindow.GetLastCustomButtonIndex();
			bUseInteractiveCheatWindow = true;
			pCheatWindow.SetCheatTextColor(nUserInteractiveCheatWindowId, bUseInteractiveCheatWindow);

			pCheatWindow.AddCustomCheat("Board 20+", Board20Cheat, false);
			nBoard20CheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, bCheatBoardCount);

			pCheatWindow.AddCustomCheat("Board 30+", Board30Cheat, false);
			nBoard30CheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, bCheatBoardCount);

			pCheatWindow.AddCustomCheat("Board 40+", Board40Cheat, false);
			nBoard40CheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, bCheatBoardCount);

			pCheatWindow.AddCustomCheat("Board 50", Board50Cheat, false);
			nBoard50CheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, bCheatBoardCount);

			pCheatWindow.AddCustomCheat("Board 20 Exact", Board20ExactCheat, false);
			nBoard20ExactCheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, bCheatBoardCountExact);

			pCheatWindow.AddCustomCheat("", Nothing, false);

			pCheatWindow.AddCustomCheat("Board 30 Exact", Board30ExactCheat, false);
			nBoard30ExactCheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, bCheatBoardCountExact);

			pCheatWindow.AddCustomCheat("Board 40 Exact", Board40ExactCheat, false);
			nBoard40ExactCheatId = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, bCheatBoardCountExact);

			InitPickemMenu();
		}

		private void Nothing(ButtonEvent e)
		{

		}

		/// <summary>
		/// Toggles manual picks and clears every move-count toggle, because the redraw loop only
		/// runs when manual picks are off. The dice buttons become active only while manual picks
		/// are on.
		/// </summary>
		private void BoardCheat(ButtonEvent e)
		{
			if (bIsBoardCheatEnabled == false)
			{
				bIsBoardCheatEnabled = true;
			}
			else
			{
				bIsBoardCheatEnabled = false;
			}

			bCheatBoardCount = false;
			bCheatBoardCountExact = false;

			bBoard20Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, false);
			bBoard30Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, false);
			bBoard40Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, false);
			bBoard50Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, false);

			bBoard20ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, false);
			bBoard30ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, false);
			bBoard40ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, false);

			EnableDiceRollPickemButtons(bIsBoardCheatEnabled);

			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);
		}

		private void InteractiveBoardCheat(ButtonEvent e)
		{
			if (bUseInteractiveCheatWindow == false)
			{
				bUseInteractiveCheatWindow = true;
			}
			else
			{
				bUseInteractiveCheatWindow = false;
			}

			pCheatWindow.SetCheatTextColor(nUserInteractiveCheatWindowId, bUseInteractiveCheatWindow);
		}

		/// <summary>
		/// Each count toggle flips its own flag, clears manual picks and the other toggles, and
		/// sets nCheatBoardMoveCount. The + toggles use the at-least rule in MoveCountCheatCheck,
		/// so 20 means 21 moves or more.
		/// </summary>
		private void Board20Cheat(ButtonEvent e)
		{
			bBoard20Cheat = !bBoard20Cheat;

			if (bBoard20Cheat)
			{
				bCheatBoardCount = true;
				nCheatBoardMoveCount = 20;
			}
			else
			{
				bCheatBoardCount = false;
			}
			bCheatBoardCountExact = false;

			bIsBoardCheatEnabled = false;
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);

			bBoard30Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, false);
			bBoard40Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, false);
			bBoard50Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, false);

			bBoard20ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, false);
			bBoard30ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, false);
			bBoard40ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, false);

			pCheatWindow.SetCheatTextColor(nBoard20CheatId, bCheatBoardCount);
		}

		private void Board30Cheat(ButtonEvent e)
		{
			bBoard30Cheat = !bBoard30Cheat;

			if (bBoard30Cheat)
			{
				bCheatBoardCount = true;
				nCheatBoardMoveCount = 30;
			}
			else
			{
				bCheatBoardCount = false;
			}
			bCheatBoardCountExact = false;

			bIsBoardCheatEnabled = false;
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);

			bBoard20Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, false);
			bBoard40Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, false);
			bBoard50Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, false);

			bBoard20ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, false);
			bBoard30ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, false);
			bBoard40ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, false);

			pCheatWindow.SetCheatTextColor(nBoard30CheatId, bBoard30Cheat);
		}

		private void Board40Cheat(ButtonEvent e)
		{
			bBoard40Cheat = !bBoard40Cheat;

			if (bBoard40Cheat)
			{
				bCheatBoardCount = true;
				nCheatBoardMoveCount = 40;
			}
			else
			{
				bCheatBoardCount = false;
			}
			bCheatBoardCountExact = false;

			bIsBoardCheatEnabled = false;
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);

			bBoard20Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, false);
			bBoard30Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, false);
			bBoard50Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, false);

			bBoard20ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, false);
			bBoard30ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, false);
			bBoard40ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, false);

			pCheatWindow.SetCheatTextColor(nBoard40CheatId, bBoard40Cheat);
		}

		/// <summary>
		/// Unlike the other + toggles, this one sets exact mode, so the redraw loop stops only on a
		/// list of exactly 50 moves.
		/// </summary>
		private void Board50Cheat(ButtonEvent e)
		{
			bBoard50Cheat = !bBoard50Cheat;

			if (bBoard50Cheat)
			{
				bCheatBoardCountExact = true;
				nCheatBoardMoveCount = 50;
			}
			else
			{
				bCheatBoardCountExact = false;
			}
			bCheatBoardCount = false;

			bIsBoardCheatEnabled = false;
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);

			bBoard20Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, false);
			bBoard30Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, false);
			bBoard40Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, false);

			bBoard20ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, false);
			bBoard30ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, false);
			bBoard40ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, false);

			pCheatWindow.SetCheatTextColor(nBoard50CheatId, bBoard50Cheat);
		}

		/// <summary>
		/// The exact toggles set bCheatBoardCountExact, so MoveCountCheatCheck redraws until the
		/// move count equals nCheatBoardMoveCount.
		/// </summary>
		private void Board20ExactCheat(ButtonEvent e)
		{
			bBoard20ExactCheat = !bBoard20ExactCheat;

			if (bBoard20ExactCheat)
			{
				nCheatBoardMoveCount = 20;
				bCheatBoardCountExact = true;
			}
			else
			{
				bCheatBoardCountExact = false;
			}

			bCheatBoardCount = false;

			bIsBoardCheatEnabled = false;
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);

			bBoard20Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, false);
			bBoard30Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, false);
			bBoard40Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, false);
			bBoard50Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, false);

			bBoard30ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, false);
			bBoard40ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, false);

			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, bCheatBoardCountExact);
		}

		private void Board30ExactCheat(ButtonEvent e)
		{
			bBoard30ExactCheat = !bBoard30ExactCheat;

			if (bBoard30ExactCheat)
			{
				nCheatBoardMoveCount = 30;
				bCheatBoardCountExact = true;
			}
			else
			{
				bCheatBoardCountExact = false;
			}
			bCheatBoardCount = false;

			bIsBoardCheatEnabled = false;
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);

			bBoard20Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, false);
			bBoard30Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, false);
			bBoard40Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, false);
			bBoard50Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, false);

			bBoard20ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, false);
			bBoard40ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, false);

			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, bCheatBoardCountExact);
		}

		private void Board40ExactCheat(ButtonEvent e)
		{
			bBoard40ExactCheat = !bBoard40ExactCheat;

			if (bBoard40ExactCheat)
			{
				nCheatBoardMoveCount = 40;
				bCheatBoardCountExact = true;
			}
			else
			{
				bCheatBoardCountExact = false;
			}
			bCheatBoardCount = false;

			bIsBoardCheatEnabled = false;
			pCheatWindow.SetCheatTextColor(iBoardCheatId, bIsBoardCheatEnabled);

			bBoard20Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20CheatId, false);
			bBoard30Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30CheatId, false);
			bBoard40Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard40CheatId, false);
			bBoard50Cheat = false;
			pCheatWindow.SetCheatTextColor(nBoard50CheatId, false);

			bBoard20ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard20ExactCheatId, false);
			bBoard30ExactCheat = false;
			pCheatWindow.SetCheatTextColor(nBoard30ExactCheatId, false);

			pCheatWindow.SetCheatTextColor(nBoard40ExactCheatId, bCheatBoardCountExact);
		}

		/// <summary>
		/// Buttons 4 to 9 of window 0 stand for faces 1 to 6; buttons 0 to 3 are never activated
		/// here.
		/// </summary>
		private void EnableDiceRollPickemButtons(bool enabled)
		{
			for (int i = 4; i <= 9; i++)
			{
				pCheatWindow.SetPickemButtonActive(0, i, enabled);
			}
		}

		private void EnableSectionSelectPickemButtons(bool enabled)
		{
			for (int i = 4; i <= 11; i++)
			{
				pCheatWindow.SetPickemButtonActive(1, i, enabled);
			}
		}

		/// <summary>
		/// Button i maps to section i - 4, so only sections in the list become pickable; for
		/// example, sections {2, 5} enable buttons 6 and 9.
		/// </summary>
		private void EnableCertainSectionSelectPickemButtons(List<int> enabledButtons)
		{
			for (int i = 4; i <= 11; i++)
			{
				if (enabledButtons.Contains(i - 4))
				{
					pCheatWindow.SetPickemButtonActive(1, i, true);
				}
				else
				{
					pCheatWindow.SetPickemButtonActive(1, i, false);
				}
			}
		}

		private void EnableCollectOrContinuePickemButtons(bool enabled)
		{
			for (int i = 4; i <= 5; i++)
			{
				pCheatWindow.SetPickemButtonActive(2, i, enabled);
			}
		}

		/// <summary>
		/// The window order must match the ids used elsewhere: 0 for dice, 1 for sections and 2 for
		/// collect or continue. Buttons are added disabled and are activated only when the flow
		/// waits for that decision.
		/// </summary>
		private void InitPickemMenu()
		{
			string[] names = { "Dice Roll", "", "", "", "1", "2", "3", "4", "5", "6" };
			string[] names2 = { "Section Pick", "", "", "", "Blue", "Red", "Pink", "Purple", "Green", "Light Blue", "Magenta", "Yellow" };
			string[] names3 = { "? Pick", "", "", "", "Collect", "Continue" };
			pCheatWindow.AddPickemCheatWindow();
			for (int i = 0; i < names.Length; i++)
			{
				pCheatWindow.AddPickemCheatButton(names[i], PickDiceRoll, 0, false);
				pCheatWindow.SetPickemButtonActive(0, i, false);
			}

			pCheatWindow.AddPickemCheatWindow();
			for (int i = 0; i < names2.Length; i++)
			{
				pCheatWindow.AddPickemCheatButton(names2[i], PickJunctionDirection, 1, false);
				pCheatWindow.SetPickemButtonActive(1, i, false);
			}

			pCheatWindow.AddPickemCheatWindow();
			for (int i = 0; i < names3.Length; i++)
			{
				pCheatWindow.AddPickemCheatButton(names3[i], PickCollectOrContinue, 2, false);
				pCheatWindow.SetPickemButtonActive(2, i, false);
			}

			pCheatWindow.AddPickemCheatButton("Next", Next, -1, true);
		}

		/// <summary>
		/// Ignored unless the flow is waiting for input. With auto-close on, the cheat interface is
		/// handled first and the switch to the spin prompt is delayed by a 500 ms timer.
		/// </summary>
		private void PickDiceRoll(ButtonEvent e)
		{
			if (nCurrentSubstate != SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT) return;
			// Event ids 4 to 9 become moves of 1 to 6 spaces.
			numberOfSpacesToMove = e.eventID - 3;

			EnableDiceRollPickemButtons(false);

			if (bUseInteractiveCheatWindow)
			{
				pCheatWindow.HandleActivateInterface(e);
				HydraTime.StartTimer(500f, false, -1, SwitchToPressToSpinSubstate);
			}
			else
			{
				SwitchToSubstate(SUBSTATE_PRESS_TO_SPIN_APPEAR);
			}
		}

		/// <summary>
		/// Accepted only at a junction while waiting for input; the event id minus 4 is the chosen
		/// section, 0 to 7.
		/// </summary>
		private void PickJunctionDirection(ButtonEvent e)
		{
			if (nCurrentSubstate != SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT) return;
			if (!bAtJunction) return;
			gameBoardMap.SetNextSection(e.eventID - 4);

			EnableSectionSelectPickemButtons(false);

			if (bUseInteractiveCheatWindow)
			{
				pCheatWindow.HandleActivateInterface(e);
				HydraTime.StartTimer(500f, false, -1, SwitchToJunctionSetupSubstate);
			}
			else
			{
				SwitchToSubstate(SUBSTATE_BOARD_JUNCTION_SETUP);
			}
		}

		/// <summary>
		/// Event id 4 selects collect; any other id leaves bShouldCollect false, as
		/// EnterBoardEvaluateSubstate set it. Collecting at roll 20 or later stores the previous
		/// roll's bonus prize for the countup.
		/// </summary>
		private void PickCollectOrContinue(ButtonEvent e)
		{
			if (nCurrentSubstate != SUBSTATE_BOARD_CHEAT_WAIT_FOR_INPUT) return;
			if (!bAtQuestionMarkSpace) return;
			if ((e.eventID - 4) == 0)
			{
				bShouldCollect = true;
			}

			if (bShouldCollect && nNumberOfDiceRolls >= 20)
			{
				nBonusPrizeAmountWhenOnQuestionMarkSpace =
					((TripleGoldenCherriesWithSprinklesOnTopMathModel)mathModel).GetRollBonusPrize(nNumberOfDiceRolls - 1);
			}

			EnableCollectOrContinuePickemButtons(false);

			if (bUseInteractiveCheatWindow)
			{
				pCheatWindow.HandleActivateInterface(e);
				HydraTime.StartTimer(500f, false, -1, SwitchToCollectOrContinueSetupSubstate);
			}
			else
			{
				SwitchToSubstate(SUBSTATE_BOARD_COLLECT_OR_CONTINUE_SETUP);
			}
		}

		private void SwitchToJunctionSetupSubstate()
		{
			SwitchToSubstate(SUBSTATE_BOARD_JUNCTION_SETUP);
		}

		private void SwitchToPressToSpinSubstate()
		{
			SwitchToSubstate(SUBSTATE_PRESS_TO_SPIN_APPEAR);
		}

		private void SwitchToCollectOrContinueSetupSubstate()
		{
			SwitchToSubstate(SUBSTATE_BOARD_COLLECT_OR_CONTINUE_SETUP);
		}

		/// <summary>
		/// Advances the active pickem window by one step in its 0, 1, 2 cycle.
		/// </summary>
		protected override void Next(ButtonEvent e)
		{
			pCheatWindow.AdvanceActiveWindow(1);
		}

		private PhantomPoint GetScreenCenter()
		{
			return pPoint_ScreenCenter;
		}

		private PhantomPoint GetOnScreenDicePoint()
		{
			return pPoint_OnScreenDicePoint;
		}

		private PhantomPoint GetOffScreenDicePoint()
		{
			return pPoint_OffScreenDicePoint;
		}
	}
}
