/*
 * Configures and runs a 5-reel, 4-row, 50-line slot with a wild Gorilla, an adjacent-reel Bonus
 * scatter and a mystery Reveal symbol. The override chain creates this game's asset map and then
 * the math model that symbol pays and reel probabilities are read from. Before paylines are paid,
 * landed Reveal symbols queue a reveal bonus. That bonus steps iSubGameState from 1 to 2 to 0: it
 * plays reveal animations, turns every Reveal cell into the symbol the math model picked, and may
 * then push free-spin bonus rounds to the front of the task queue. A shared dummy sprite acts as
 * the timer for each of these phases, and RenderGameOverlay advances it every frame.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD;



namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	public class GorillaChiefHDSlotGame : HydraGPlusFiveByFourSlotGameHD
	{
		/// <summary>
		/// Both symbol tables hold one HydraSymbol per symbol index 0..12 and are filled by
		/// InitSymbolLists, main for the base game and free for free spins.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[13];
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[13];

		/// <summary>
		/// Game-specific assets, created in InitializeAssetMaps; the math model, symbols, sounds
		/// and paycharts all read from it, so it must exist before those init steps run.
		/// </summary>
		protected GorillaChiefHDAssetMap pAssetMap_GCHD;

		/// <summary>
		/// Full-screen transition overlay centred on the reel plate, kept at fade 0 except during
		/// free-spin transitions in and out.
		/// </summary>
		public PhantomSprite pSprite_TransitionAnim;

		// New sprite for when a bonus reveal happens
		protected PhantomArrayList
            <PhantomSprite> pList_RevealAnims;
		/// <summary>
		/// Sprite that draws nothing and only carries queued dummy actions, so ActionsComplete()
		/// can time the transition and reveal phases.
		/// </summary>
		protected PhantomSprite pSprite_GC_DummyTimer = new PhantomSprite();

		/// <summary>
		/// Symbol index that Reveal cells turn into, chosen in AddPrePayBonusRoundsToQueue; -99
		/// matches no symbol until the first choice is made.
		/// </summary>
		protected int iSymbolThatsGoingToReveal = -99;

		// Local game states
		protected int iSubGameState = 0;

		//Temporary cheats
		protected bool bRevealABonusCheatEnabled = false;
		/// <summary>
		/// Set when a reveal starts the free spins from the base game, so InitFreeSpinsTriggered
		/// adds the click-to-continue step; InitFSTallyBonus clears it.
		/// </summary>
		protected bool bTriggerBonusFromReveal = false;

		public GorillaChiefHDSlotGame() : base()
		{

		}

		public override string GetSlotName()
		{
			return "Gorilla Chief";
		}

		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_GCHD.pSample_GC_Intro;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Matches the 13 entries in each symbol table and in the main and free animation
			// tilemaps.
			animatingSymbolCount = 13;

			m_iNumberOfPaylines = 50;
			m_iNumberOfPaycharts = 5;

            m_iPaylinesBetCount = 50;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

			iNumberOfReels = 5;
			iNumberOfRows = 4;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			pAssetMap_GCHD = new GorillaChiefHDAssetMap(atlas);
			assetMapManager.Add(pAssetMap_GCHD);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new GorillaChiefHDMathModel();
			mathModel.SetMathLoader(pAssetMap_GCHD.pMaths);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();

			iSymbolRank[(int)GorillaChiefSymbolTypes.Gorilla] = 0;
			iSymbolRank[(int)GorillaChiefSymbolTypes.Bird] = 1;
			iSymbolRank[(int)GorillaChiefSymbolTypes.Toucan] = 2;
			iSymbolRank[(int)GorillaChiefSymbolTypes.Big4] = 3;
			iSymbolRank[(int)GorillaChiefSymbolTypes.Small4] = 4;
			iSymbolRank[(int)GorillaChiefSymbolTypes.Big5] = 5;
			iSymbolRank[(int)GorillaChiefSymbolTypes.Small5] = 6;
			iSymbolRank[(int)GorillaChiefSymbolTypes.Big6] = 7;
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlus_5x4();
		}

		protected override void InitSymbolLists()
		{
			int i;

			PhantomRect pSymbolRect = pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect((int)GCHDSlotCoords.SYMBOL);

			pAssetMap_GCHD.pAEC_RevealAnim.CreateRelativeClipRect(pSymbolRect);
			pAssetMap_GCHD.pAEC_BonusSymbolAnim.CreateRelativeClipRect(pSymbolRect);

			// Builds the base-game symbols; each takes its frame size from the shared SYMBOL rect,
			// its pays from the math model and its rank from iSymbolRank, so InitMathModel and
			// InitSymbolRanks must already have run.
			for(i = 0; i < 13; i++)
			{
				HydraSymbol pSymbol = new HydraSymbol(i, pAssetMap_GCHD.pAnimTilemap_Main[i], pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect((int)GCHDSlotCoords.SYMBOL).w, pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect((int)GCHDSlotCoords.SYMBOL).h);

				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbol.SetSymbolRank(iSymbolRank[i]);

				pSymbols_Main[i] = pSymbol;
			}

			// Free-spin symbols use the same pays but a separate tilemap and are given no rank.
			for(i = 0; i < 13; i++)
			{
				HydraSymbol pSymbol = new HydraSymbol(i, pAssetMap_GCHD.pAnimTilemap_Free[i], pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect((int)GCHDSlotCoords.SYMBOL).w, pAssetMap_HydraGPlusFiveByFour.pCoordLoader_HydraGPlusFiveByFourAssetMapHD.GetRect((int)GCHDSlotCoords.SYMBOL).h);

				pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));

				pSymbols_Free[i] = pSymbol;
			}

			pSymbols_Main[(int)GorillaChiefSymbolTypes.Gorilla].SetWinningSound(pAssetMap_GCHD.pSample_WILD);
			pSymbols_Free[(int)GorillaChiefSymbolTypes.Gorilla].SetWinningSound(pAssetMap_GCHD.pSample_WILD);

			pSymbols_Main[0].SetAECompAsSymbolAnimation(pAssetMap_GCHD.pAEC_GorillaChiefSymbolAnim);

			pSymbols_Main[(int)GorillaChiefSymbolTypes.Bonus].SetAECompAsSymbolAnimation(pAssetMap_GCHD.pAEC_BonusSymbolAnim);

			// The Gorilla is made wild in both tables, so it can stand in on paylines during base
			// play and free spins alike.
			pSymbols_Main[(int)GorillaChiefSymbolTypes.Gorilla].SetWildBehavior(true, true);
			pSymbols_Free[(int)GorillaChiefSymbolTypes.Gorilla].SetWildBehavior(true, true);

			pSymbols_Main[(int)GorillaChiefSymbolTypes.Bonus].SetIsBonusSymbol(true);
			pSymbols_Free[(int)GorillaChiefSymbolTypes.Bonus].SetIsBonusSymbol(true);

			// Bonus acts as a scatter that is not counted freely but must land on adjacent reels;
			// of its five pay entries only the last is nonzero (2).
			pSymbols_Main[(int)GorillaChiefSymbolTypes.Bonus].SetIsScatterSymbol(true);
			pSymbols_Main[(int)GorillaChiefSymbolTypes.Bonus].SetScatterCountingBehavior(false);
			pSymbols_Main[(int)GorillaChiefSymbolTypes.Bonus].SetScattersMustBeAdjacentBehavior(true);
			pSymbols_Main[(int)GorillaChiefSymbolTypes.Bonus].SetSymbolPay(new int[5] { 0, 0, 0, 0, 2 });

			pSymbols_Free[(int)GorillaChiefSymbolTypes.Bonus].SetIsScatterSymbol(true);
			pSymbols_Free[(int)GorillaChiefSymbolTypes.Bonus].SetScatterCountingBehavior(false);
			pSymbols_Free[(int)GorillaChiefSymbolTypes.Bonus].SetScattersMustBeAdjacentBehavior(true);
			pSymbols_Free[(int)GorillaChiefSymbolTypes.Bonus].SetSymbolPay(new int[5] { 0, 0, 0, 0, 2 });
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Each reel set pairs one symbol table with the 50-line shapes and colours.
			InitReelSet((int)BaseGameReelSets.MySet, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as GorillaChiefHDMathModel).GetReelProbsForSet((int)BaseGameReelSets.MySet));
			InitReelSet((int)FreeSpinReelSets.MySet_FS, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as GorillaChiefHDMathModel).GetReelProbsForSet((int)BaseGameReelSets.MySet));
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			reelPlateDrawable = pAssetMap_GCHD.pTexture_ReelPlateA;
			freeSpinReelPlateDrawable = pAssetMap_GCHD.pTexture_FSReelPlateA;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pList_RevealAnims = new PhantomArrayList<PhantomSprite>();

			pSprite_TransitionAnim = new PhantomSprite();
			pSprite_TransitionAnim.CreateFromPhantomTexture(pAssetMap_GCHD.pTexture_Transition);
			pSprite_TransitionAnim.SetMidPosition(GetReelPlateDrawRect().Center());
			pSprite_TransitionAnim.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Nothing is reset here beyond the base class, since reveal state is cleared when the
		/// reveal bonus finishes.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
		}

		public override void InitPaycharts()
		{
			// Five pages are added, and each element texture below uses the same index for the
			// texture and for its coordinate rect.
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(pAssetMap_GCHD.pSlotCoords.GetRect((int)BaseGameSlotCoords.PAYGLASS));

			m_pPaychartObject.AddPaychartPage(pAssetMap_GCHD.pTextures_HelpPieces[2]);
			m_pPaychartObject.AddPaychartPage(pAssetMap_GCHD.pTextures_HelpPieces[2]);
			m_pPaychartObject.AddPaychartPage(pAssetMap_GCHD.pTextures_HelpPieces[2]);
			m_pPaychartObject.AddPaychartPage(pAssetMap_GCHD.pTextures_HelpPieces[2]);
			m_pPaychartObject.AddPaychartPage(pAssetMap_GCHD.pTextures_HelpPieces[2]);

			// In these calls the third argument runs from 0 to 4, the same range as the five pages
			// added above.
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[31], pAssetMap_GCHD.pSlotCoords.GetRect(31), 0, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[30], pAssetMap_GCHD.pSlotCoords.GetRect(30), 0, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[5], pAssetMap_GCHD.pSlotCoords.GetRect(5), 0, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[3], pAssetMap_GCHD.pSlotCoords.GetRect(3), 0, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[4], pAssetMap_GCHD.pSlotCoords.GetRect(4), 0, false, 2);

			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[29], pAssetMap_GCHD.pSlotCoords.GetRect(29), 1, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[28], pAssetMap_GCHD.pSlotCoords.GetRect(28), 1, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[27], pAssetMap_GCHD.pSlotCoords.GetRect(27), 1, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[26], pAssetMap_GCHD.pSlotCoords.GetRect(26), 1, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[25], pAssetMap_GCHD.pSlotCoords.GetRect(25), 1, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[3], pAssetMap_GCHD.pSlotCoords.GetRect(3), 0, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[4], pAssetMap_GCHD.pSlotCoords.GetRect(4), 0, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[5], pAssetMap_GCHD.pSlotCoords.GetRect(5), 1, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[19], pAssetMap_GCHD.pSlotCoords.GetRect(19), 1, false, 2);

			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[24], pAssetMap_GCHD.pSlotCoords.GetRect(24), 2, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[23], pAssetMap_GCHD.pSlotCoords.GetRect(23), 2, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[22], pAssetMap_GCHD.pSlotCoords.GetRect(22), 2, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[21], pAssetMap_GCHD.pSlotCoords.GetRect(21), 2, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[20], pAssetMap_GCHD.pSlotCoords.GetRect(20), 2, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[19], pAssetMap_GCHD.pSlotCoords.GetRect(19), 2, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[5], pAssetMap_GCHD.pSlotCoords.GetRect(5), 2, false, 2);

			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[18], pAssetMap_GCHD.pSlotCoords.GetRect(18), 3, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[11], pAssetMap_GCHD.pSlotCoords.GetRect(11), 3, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[12], pAssetMap_GCHD.pSlotCoords.GetRect(12), 3, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[13], pAssetMap_GCHD.pSlotCoords.GetRect(13), 3, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[14], pAssetMap_GCHD.pSlotCoords.GetRect(14), 3, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[15], pAssetMap_GCHD.pSlotCoords.GetRect(15), 3, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[16], pAssetMap_GCHD.pSlotCoords.GetRect(16), 3, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[17], pAssetMap_GCHD.pSlotCoords.GetRect(17), 3, false, 2);

			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[10], pAssetMap_GCHD.pSlotCoords.GetRect(10), 4, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[9] , pAssetMap_GCHD.pSlotCoords.GetRect(9) , 4, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[7] , pAssetMap_GCHD.pSlotCoords.GetRect(7) , 4, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[8] , pAssetMap_GCHD.pSlotCoords.GetRect(8) , 4, false, 2);
			m_pPaychartObject.AddElementTexture(pAssetMap_GCHD.pTextures_HelpPieces[6] , pAssetMap_GCHD.pSlotCoords.GetRect(6) , 4, false, 2);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_GCHD.pSample_BONUS_TUNE_W_AMBIENCE, null, null);
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			int i, j;
			// Cheat layout is [2][5][1]; only the first group gets its five reel stops set, and
			// the second keeps the default zeros.
			int[][][] iCheatArray = new int[2][][];

			for(i = 0; i < 2; i++)
			{
				iCheatArray[i] = new int[5][];
				for(j = 0; j < 5; j++)
				{
					iCheatArray[i][j] = new int[1];
				}
			}

			iCheatArray[0][(int)BaseGameReels.Reel1][0] = (int)GCHDReelStrips38.Reel0_MySet_Bonus;
			iCheatArray[0][(int)BaseGameReels.Reel2][0] = (int)GCHDReelStrips38.Reel1_MySet_Bonus;
			iCheatArray[0][(int)BaseGameReels.Reel3][0] = (int)GCHDReelStrips38.Reel2_MySet_Bonus;
			iCheatArray[0][(int)BaseGameReels.Reel4][0] = (int)GCHDReelStrips38.Reel3_MySet_Bonus;
			iCheatArray[0][(int)BaseGameReels.Reel5][0] = (int)GCHDReelStrips38.Reel4_MySet_Bonus;

			pCheatWindow.ActivateFreeSpinCheat(iCheatArray);
			pCheatWindow.AddCustomCheat("Big Win", TriggerBigWin, true);
			pCheatWindow.AddCustomCheat("RevealBonus", RevealABonus, true);
		}

		/// <summary>
		/// Toggles the forced reveal used by AddPrePayBonusRoundsToQueue; UpdateBonus sets it back
		/// to false once a reveal finishes.
		/// </summary>
		void RevealABonus(ButtonEvent e)
		{
			bRevealABonusCheatEnabled = !bRevealABonusCheatEnabled;
			UnityEngine.Debug.Log("Reveal A Bonus == " + bRevealABonusCheatEnabled);
		}

		/// <summary>
		/// Puts every reel of the current reel set on its big-win strip stop, then hands the same
		/// stops to the reel set's cheat so the next spin lands there.
		/// </summary>
		void TriggerBigWin(ButtonEvent e)
		{
			var pReelSet = pListReelSets.At(GetAppropriateReelSet());
			int i;
			// Five entries, one per reel; each holds one stop index.
			int[][] iCheatArray = new int[5][];
			for(i = 0; i < pReelSet.GetNumberOfReels(); i++)
			{
				iCheatArray[i] = new int[1];
			}

			iCheatArray[0][0] = (int)GCHDReelStrips38.Reel0_MySet_BigWin;
			iCheatArray[1][0] = (int)GCHDReelStrips38.Reel1_MySet_BigWin;
			iCheatArray[2][0] = (int)GCHDReelStrips38.Reel2_MySet_BigWin;
			iCheatArray[3][0] = (int)GCHDReelStrips38.Reel3_MySet_BigWin;
			iCheatArray[4][0] = (int)GCHDReelStrips38.Reel4_MySet_BigWin;

			// Reel i gets stop iCheatArray[i][0], for example reel 2 gets Reel2_MySet_BigWin.
			for(i = 0; i < pReelSet.GetNumberOfReels(); i++)
			{
				pReelSet.GetReel(i).SetReelPosition(iCheatArray[i][0]);
			}

			pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iCheatArray);
			pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
		}

		/// <summary>
		/// The number of adjacent bonus symbols counted from the first reel is passed to the math
		/// model, which turns it into the initial spin count.
		/// </summary>
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return (mathModel as GorillaChiefHDMathModel).GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, 1));
		}

		/// <summary>
		/// Gets the number of free spins awarded during a FS retrigger.
		/// </summary>
		/// <returns>The number of free spins awarded.</returns>
		protected override int GetNumberOfRetriggerSpinsAwarded()
		{
			// Same count and lookup as the first award, but taken on whichever reel set is in use
			// during free spins.
			return (mathModel as GorillaChiefHDMathModel).GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(GetAppropriateReelSet(), 1));
		}

		/// <summary>
		/// Chooses the reveal symbol for this spin, flags a retrigger when free spins are running
		/// and the trigger is met, and queues one reveal bonus if any reel shows a Reveal image.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int i;
			bool bNeedReveal = false;

			if (!bRevealABonusCheatEnabled)
			{
				// The choice is made here, before any bonus runs, so
				// GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel can count Reveal
				// cells that will turn into Bonus.
				iSymbolThatsGoingToReveal = (mathModel as GorillaChiefHDMathModel).GetRevealSymbol();
			}
			else
			{
				// With the cheat on, the reveal is forced to symbol index 12, the last index in
				// the 13-entry symbol tables.
				iSymbolThatsGoingToReveal = 12;
			}

			if (FreeSpinTriggerConditionsMet() && m_bDoingFreeSpins)
			{
				bHasRetriggered = true;
			}


			//Reveal
			for(i = 0; i < 5; i++)
			{
				if(pListReelSets.At(GetAppropriateReelSet()).GetNumberOfSymbolsOnReel(i, (int)SymbolImages.Reveal) > 0)
				{
					bNeedReveal = true;
					break;
				}
			}

			if(bNeedReveal)
			{
				BonusInformation pRevealInformation = new BonusInformation();

				pRevealInformation.bHideHUDItems = false;
				pRevealInformation.bNeedsToShowPaylineInfo = false;
				pRevealInformation.bNeedToShowTriggeredText = false;
				pRevealInformation.eTaskType = BonusRoundTasks.BONUS;
				pRevealInformation.iUniqueID = BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL;
				pRevealInformation.fTimeToShowTriggered = 10.0f;
				pRevealInformation.fTimeToTransitionOutOf = 10.0f;
				pRevealInformation.m_bUsePayoutTaskQueue = false;
				pRevealInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				AddBonusToQueue(pRevealInformation, theQueue);
			}

			// The base rounds are added after the reveal, so the reveal is placed in the queue
			// ahead of them.
			base.AddPrePayBonusRoundsToQueue(theQueue);
		}

		/// <summary>
		/// Pushed to the front of the task queue after the free-spins entry, so this transition
		/// runs before the free spins it leads into.
		/// </summary>
		protected virtual void AddTransInBonusFromRevealToQueue()
		{
			BonusInformation pTransInInformation = new BonusInformation();

			pTransInInformation.bHideHUDItems = false;
			pTransInInformation.bNeedsToShowPaylineInfo = false;
			pTransInInformation.bNeedToShowTriggeredText = true;
			pTransInInformation.eTaskType = BonusRoundTasks.BONUS;
			pTransInInformation.iUniqueID = BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL_TRANS_IN;
			pTransInInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pTransInInformation.iUniqueID);
			pTransInInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pTransInInformation.iUniqueID);
			pTransInInformation.m_bUsePayoutTaskQueue = false;
			pTransInInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			// Highlights the landed bonus cells for the transition; the line is kept on the bonus
			// info, but payline info stays hidden.
			SetWinningLinesForBonus(pTransInInformation, GetAppropriateReelSet());
			GetRelevantTaskQueue().PushFront(pTransInInformation);
		}

		/// <summary>
		/// Free-spins entry for a trigger found after a reveal; the spin count comes from the
		/// adjacent-bonus count once Reveal cells have turned into their new symbol.
		/// </summary>
		protected virtual void AddFreeSpinsBonusFromRevealToQueue()
		{
			BonusInformation pFreeSpinsInformation = new BonusInformation();

			pFreeSpinsInformation.bHideHUDItems = false;
			pFreeSpinsInformation.bNeedsToShowPaylineInfo = true;
			pFreeSpinsInformation.bNeedToShowTriggeredText = true;
			pFreeSpinsInformation.eTaskType = BonusRoundTasks.FREE_SPINS;
			pFreeSpinsInformation.iUniqueID = BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL_FREE_GAMES;
			pFreeSpinsInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pFreeSpinsInformation.iUniqueID);
			pFreeSpinsInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pFreeSpinsInformation.iUniqueID);
			pFreeSpinsInformation.m_bUsePayoutTaskQueue = true;
			pFreeSpinsInformation.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
			pFreeSpinsInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			// bNeedsToShowPaylineInfo is true here, so SetWinningLinesForBonus also adds the bonus
			// line to the reel set's winning lines.
			SetWinningLinesForBonus(pFreeSpinsInformation, GetAppropriateReelSet());
			GetRelevantTaskQueue().PushFront(pFreeSpinsInformation);
		}

		/// <summary>
		/// Click-to-continue step pushed to the front once free spins begin from a reveal, so it
		/// runs before the rounds already queued.
		/// </summary>
		protected virtual void AddClickToContinueBonusFromRevealToFreeSpinsQueue()
		{
			BonusInformation pClickForFreeSpinsInformation = new BonusInformation();

			pClickForFreeSpinsInformation.bHideHUDItems = false;
			pClickForFreeSpinsInformation.bNeedsToShowPaylineInfo = false;
			pClickForFreeSpinsInformation.bNeedToShowTriggeredText = false;
			pClickForFreeSpinsInformation.eTaskType = BonusRoundTasks.BONUS;
			pClickForFreeSpinsInformation.iUniqueID = BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL_CLICK_FOR_FREE_GAMES;
			pClickForFreeSpinsInformation.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(pClickForFreeSpinsInformation.iUniqueID);
			pClickForFreeSpinsInformation.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(pClickForFreeSpinsInformation.iUniqueID);
			pClickForFreeSpinsInformation.m_bUsePayoutTaskQueue = false;
			pClickForFreeSpinsInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			GetRelevantTaskQueue().PushFront(pClickForFreeSpinsInformation);
		}

		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();

			if (bTriggerBonusFromReveal)
			{
				AddClickToContinueBonusFromRevealToFreeSpinsQueue();
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			// Enters the first reveal phase; UpdateBonus acts on it once the dummy timer has no
			// pending actions.
			if(GetCurrentBonusID() == BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL)
			{
				pAssetMap_GCHD.pSample_MYSTERY_SYMBOL.Play();
				pAssetMap_GCHD.pSample_Leaves.Play();

				iSubGameState = 1;
			}
		}

		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();

			pAssetMap_GCHD.pSample_CYMROLL.Play();
			pAssetMap_GCHD.pSample_GONG.Play();

			// Ends the reveal-triggered path, so a later free-spin trigger without a reveal does
			// not add the click step.
			bTriggerBonusFromReveal = false;
		}

		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();

			float fCurTime = PhantomUtil.PhantomGetTimeMS();

			// Insta-spins queue nothing, so the dummy timer is already complete and
			// UpdateFSTransIn moves on at once.
			if (!this.bInstaSpinsEnabled)
			{
				// The overlay fades in over 250 ms, holds, then fades out from +500 ms; the dummy
				// action starts at +250 ms and lasts 1 ms.
				pSprite_TransitionAnim.QueueFade(fCurTime, 0f, 1.0f, 250f);
				pSprite_TransitionAnim.QueueFade(fCurTime + 500f, 1.0f, 0f, 250f);
				pSprite_TransitionAnim.QueuePlaySound(fCurTime, pAssetMap_GCHD.pSample_GC_Transition, false);

				fCurTime += 250f;//small pause

				pSprite_GC_DummyTimer.QueueDummyAction(fCurTime, 1f);
			}
		}

		protected override void UpdateFSTransIn()
		{
			base.UpdateFSTransIn();

			// When the timer ends, the push-to-start ambience loops from +500 ms and the hit plays
			// from +300 ms, and then the payout flow moves on.
			if (pSprite_GC_DummyTimer.ActionsComplete())
			{
				float fCurTime = PhantomUtil.PhantomGetTimeMS();

				if (!this.bInstaSpinsEnabled)
				{
					pSprite_GC_DummyTimer.QueuePlaySound(fCurTime + 500f, pAssetMap_GCHD.pSample_PUSH_TO_START_AMBIENCE, true);
					pSprite_ReelFrame.QueuePlaySound(fCurTime + 300f, pAssetMap_GCHD.pSample_TRANSITION_HIT);
				}

				CheckPayoutStatus();
			}
		}

		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();

			float fCurTime = PhantomUtil.PhantomGetTimeMS();

			// Free-spin music fades out over 500 ms whatever the insta-spin setting.
			pSlotCelebrationManager.StopFreeSpinMusic(500f);
			
			if (!this.bInstaSpinsEnabled)
			{
				pSprite_TransitionAnim.QueuePlaySound(fCurTime, pAssetMap_GCHD.pSample_GC_Transition, false);
				pSprite_TransitionAnim.QueueFade(fCurTime, 0f, 1.0f, 250f);
				// The dummy action lasts 300 ms, so the fade-out queued at +300 ms starts as the
				// timer ends.
				pSprite_GC_DummyTimer.QueueDummyAction(fCurTime, 300f);
				pSprite_TransitionAnim.QueueFade(fCurTime + 300f, 1.0f, 0f, 250f);
			}
		}

		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();

			if (pSprite_GC_DummyTimer.ActionsComplete())
			{
				// Normal spin settings are restored before the payout flow moves on from the free
				// spins.
				CalibrateNormalSpins();
				CheckPayoutStatus();
			}
		}

		protected override void UpdateFSTallyBonus()
		{
			// The base tally update is replaced, and this waits only for the tally text's queued
			// actions to finish.
			if (pSprite_TallyText.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected override void InitAfterTransitionBonus()
		{
			float fCurTime = PhantomUtil.PhantomGetTimeMS();

			if(!this.bInstaSpinsEnabled)
			{
				// A short 10 ms hold; with insta-spins nothing is queued and the next update moves
				// on at once.
				pSprite_GC_DummyTimer.QueueDummyAction(fCurTime, 10f);
			}
		}

		protected override void UpdateAfterTransitionBonus()
		{
			base.UpdateAfterTransitionBonus();

			if(pSprite_GC_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected override void DoClickToStartClicked()
		{
			base.DoClickToStartClicked();

			// Ambience fades over 250 ms while the free-spin music starts, so the two loops do not
			// play over each other for long.
			pAssetMap_GCHD.pSample_PUSH_TO_START_AMBIENCE.SetFadeOut(250f);
			pAssetMap_GCHD.pSample_HIT_GROWL.Play();

			pSlotCelebrationManager.StartFreeSpinMusic();
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// Phase 1: spawn animations and swap the symbols; phase 2, after the timer: check for
			// a trigger and clean up.
			if(GetCurrentBonusID() == BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL &&
			   pSprite_GC_DummyTimer.ActionsComplete() &&
				   iSubGameState == 1)
			{
				float fCurTime = PhantomUtil.PhantomGetTimeMS();

				int i, j, k;
				int iReveals = 0;
				int iReplacedSymbol = iSymbolThatsGoingToReveal;

				// Visible rows are indices 1 to 4; animations must be made before the swap below,
				// because both passes find cells by the Reveal image.
				for(i = 0; i < 5; i++)
				{
					for(j = 1; j < 5; j++)
					{
						if(GetSymbolImageIndex(GetAppropriateReelSet(), i, j) == (int)SymbolImages.Reveal)
						{
							iReveals++;

							// One animation sprite per Reveal cell, placed at that cell's centre
							// and started at frame 0.
							PhantomSprite pSprite = new PhantomSprite(pAssetMap_GCHD.pAEC_RevealAnim);
							pSprite.SetFadeLevel(1.0f);
							pSprite.SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), i, j));
							pSprite.SetCurrentTile(0);
							pList_RevealAnims.Add(pSprite);
						}
					}
				}

				for(k = 0; k < pList_RevealAnims.Size(); k++)
				{
					if (!this.bInstaSpinsEnabled)
					{
					    pList_RevealAnims.At(k).QueueStartAnimation(fCurTime);
				    }
				}

				for(i = 0; i < 5; i++)
				{
					for(j = 1; j < 5; j++)
					{
						if(GetSymbolImageIndex(GetAppropriateReelSet(), i, j) == (int)SymbolImages.Reveal)
						{
							iReveals++;
							// Each Reveal cell becomes the chosen symbol, so paylines and bonus
							// counts after this see the new symbol.
							SetSymbolType(GetAppropriateReelSet(), i, j, iReplacedSymbol);
						}
					}
				}

				//for a pause
				fCurTime += 1000f;

				// Phase 2 waits 1000 ms of pause plus a 100 ms action; with insta-spins the timer
				// is already complete.
				if (!this.bInstaSpinsEnabled)
				{
				    pSprite_GC_DummyTimer.QueueDummyAction(fCurTime, 100f);
			    }

                iSubGameState = 2;
			}
			else if (GetCurrentBonusID() == BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL && iSubGameState == 2 && pSprite_GC_DummyTimer.ActionsComplete())
			{
				// A reveal that completes a trigger starts free spins from the base game, or
				// counts as a retrigger if free spins are running.
				if (FreeSpinTriggerConditionsMet())
				{
					if (!m_bDoingFreeSpins)
					{
						bTriggerBonusFromReveal = true;
						// Free-spins is pushed first and the transition second, so the transition
						// ends up ahead of it in the queue.
						AddFreeSpinsBonusFromRevealToQueue();
						AddTransInBonusFromRevealToQueue();
					}
					else
					{
						bHasRetriggered = true;
					}
				}

				// Queued animation actions are cleared before the sprites are dropped, so no stale
				// sprites are drawn later.
				for(int i = 0; i < pList_RevealAnims.Size(); i++)
				{
					pList_RevealAnims.At(i).ClearActionsQueue();
				}

				pList_RevealAnims.Clear();
				iSubGameState = 0;
				CheckPayoutStatus();

				// The cheat lasts for one reveal only.
				bRevealABonusCheatEnabled = false;
			}

		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The dummy timer is updated here each render, and that is how its queued actions move
			// forward.
			pSprite_GC_DummyTimer.Update();

			pSprite_TransitionAnim.Update();
			pSprite_TransitionAnim.Draw();

			for(int i = 0; i < pList_RevealAnims.Size(); i++)
			{
				pList_RevealAnims.At(i).Update();
				pList_RevealAnims.At(i).Draw();
			}
		}

		protected override bool GameDoesAdjacentBonusTriggers() { return true; }

		protected override int GetNumberOfBonusSymbolsToTriggerFreeSpins()
		{
			return 5;
		}

		protected override int GetNumberOfBonusSymbolsNecessaryToShowAnticipation()
		{
			return 2;
		}

		/// <summary>
		/// Counts bonus symbols reel by reel from reel 0 on the reel set in use and stops at the
		/// first reel that breaks the run; iSetID and iCurReelID do not change the count.
		/// </summary>
		protected override int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(int iSetID, int iCurReelID)
		{
			int i, iCount = 0;

			for(i = 0; i < 5; i++)
			{
				// Example: reels 0 and 1 each hold one Bonus and reel 2 holds none, so the count
				// is 2 and reel 3 is never checked.
				if(GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, (int)GorillaChiefSymbolTypes.Bonus) > 0)
				{
					iCount += GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, (int)GorillaChiefSymbolTypes.Bonus);
				}
				else if(iSymbolThatsGoingToReveal == (int)GorillaChiefSymbolTypes.Bonus && GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, (int)SymbolImages.Reveal) > 0)
				{
					if(m_bDoingFreeSpins)
					{
						iCount += GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, (int)SymbolImages.Reveal);
					}
				}
				else
				{
					break;
				}
			}

			return iCount;
		}

		/// <summary>
		/// Builds one SPECIFIC_SYMBOLS line from every bonus cell on the unbroken run of bonus
		/// reels starting at reel 0, and assigns it to the bonus info.
		/// </summary>
		protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			PhantomArrayList<HydraSymbol> pList = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pCurSymbol = null;
			int i, j;

			int iSetID = iSetIDToQuery;

			WinningLineInfo winInfo = new WinningLineInfo();
			winInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			for (i = 0; i < pListReelSets[iSetID].GetNumberOfReels(); i++)
			{
				// The first reel without a Bonus ends the run; reels after it are skipped even if
				// they hold bonuses.
				if(GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, (int)GorillaChiefSymbolTypes.Bonus) == 0)
				{
					break;
				}

				// Rows run from 1 to the visible row count, the same range as the visible grid
				// used elsewhere.
				for(j = 1; j < pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(i) + 1; j++)
				{
					pCurSymbol = pListReelSets[iSetID].GetHydraSymbolImage(i, j);

					if (pCurSymbol.IsBonusSymbol() && GameDoesAdjacentBonusTriggers() && GetNumberOfBonusSymbolsOnReel(GetAppropriateReelSet(), i) != 0)
					{
						winInfo.AddSymbolOfInterest(i, j);
						// Each match replaces the winning symbol, so the line keeps the last bonus
						// symbol found.
						winInfo.SetWinningHydraSymbol(pCurSymbol);

						pList.Add(pCurSymbol);
					}
				}
			}

			winInfo.winningSymbolCount = pList.Size();
			winInfo.SetSymbolsInPayline(pList);
			// Orange paybox, RGB (253, 140, 0) scaled to the 0..1 range.
			winInfo.payboxColor = new PhantomColor(253f / 255f, 140f / 255f, 0f, 1f);

			if (pBonusInfo.bNeedsToShowPaylineInfo)
				pListReelSets[iSetID].AddWinningLine(winInfo);

			pBonusInfo.line = winInfo;
		}

		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			// Plays the trigger sound for this reel only if it is part of an unbroken bonus run
			// from reel 0; pSample_BonusTrigs is indexed by reel.
			if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0 && AllPreviousReelsHaveSymbol(iSetID, iReelID, (int)GorillaChiefSymbolTypes.Bonus))
			{
				pAssetMap_GCHD.pSample_BonusTrigs[iReelID].Play();
			}
		}

		/// <summary>
		/// Determines whether [is all previous reels have symbol] [the specified i set ID].
		/// </summary>
		/// <param name="iSetID">The i set ID.</param>
		/// <param name="iTargetReel">The i target reel.</param>
		/// <param name="iSymbol">The i symbol.</param>
		/// <returns>
		///   <c>true</c> if [is all previous reels have symbol] [the specified i set ID]; otherwise, <c>false</c>.
		/// </returns>
		public bool AllPreviousReelsHaveSymbol(int iSetID, int iTargetReel, int iSymbol)
		{
			// True only if the target reel and every reel to its left show iSymbol in rows 1..4.
			// Example: presence T,T,F,T,F gives true for reels 0 and 1 and false for reels 2, 3
			// and 4. The arrays are sized 5, matching iNumberOfReels set in InitPreAssetVariables.
			int i, j;
			int iEndReel = -1;
			bool[] bReelHasSymbol = new bool[5];
			bool[] bAfterReelDoesNotHaveSymbol = new bool[5];

			for(i = 0; i < 5; i++)
			{
				// A reel counts as having the symbol once any visible row matches; the break keeps
				// that true value.
				for(j = 1; j < 5; j++)
				{
					if(GetSymbolImageIndex(iSetID, i, j) == iSymbol)
					{
						bReelHasSymbol[i] = true;
						break;
					}
					else if(GetSymbolImageIndex(iSetID, i, j) != iSymbol)
					{
						bReelHasSymbol[i] = false;
					}
				}
			}

			// Marks reels up to the first gap, records the gap in iEndReel and stops, so later
			// reels stay false.
			for(i = 0; i < iNumberOfReels; i++)
			{
				if(bReelHasSymbol[i])
				{
					bAfterReelDoesNotHaveSymbol[i] = true;
				}
				else if(!bReelHasSymbol[i])
				{
					bAfterReelDoesNotHaveSymbol[i] = false;
					iEndReel = i;
					break;
				}
			}

			// With no gap (iEndReel is -1) nothing changes and every reel stays true.
			for(i = 0; i < iNumberOfReels; i++)
			{
				if (i > iEndReel && iEndReel != -1)
				{
					bAfterReelDoesNotHaveSymbol[i] = false;
				}
			}

			return bAfterReelDoesNotHaveSymbol[iTargetReel];
		}

		public override int GetMultiplierForPayout()
		{
			// Free-spin wins use the math model's multiplier; base-game wins use 1.
			if(m_bDoingFreeSpins)
			{
				return (mathModel as GorillaChiefHDMathModel).GetFreeSpinMultiplier();
			}

			return 1;
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			// The free-spin win display offset is set as the reveal's transition into free spins
			// starts.
			if(GetCurrentBonusID() == BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL_TRANS_IN)
			{
				SetFreeSpinWinOffset();
		    }
	    }

		public override void HandleShowPaycharts(SlotEvent e)
		{
			// Only the help sound plays here, and the base paychart display is not called.
			assetMap_HydraBase.pSample_help.Play();
		}
	}
}
