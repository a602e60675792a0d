/*
 * Runs a five-reel slot game with a base reel set and a free-spin reel set, free spins and a
 * pick-style jackpot bonus, built on the HydraGARRETRASlotGame hooks. The init overrides load the
 * asset map first, then the math model, symbols, reel sets, dashboard and bonus helpers; most
 * later steps read assetMap_EEF or cast mathModel, so that order matters. After a spin,
 * SetupPostSpinVariables decides whether free spins or the pickem will trigger.
 * HandleReelLandedEvent uses shared per-reel flags and counters to pick sounds, gong overlays and
 * bat-bowl animations. The bonus-queue hooks then queue the rounds, and InitBonus and UpdateBonus
 * dispatch on the current bonus ID until CheckPayoutStatus ends each one, while
 * ResetSpinBasedVariables clears the per-spin state.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes
{
	/// <summary>
	/// Overrides the base game's init, spin, bonus and render hooks; the fields below are filled by
	/// the init hooks and shared between the spin, landing and bonus methods.
	/// </summary>
	public class EightyEightFortunesSlotGame : HydraGARRETRASlotGame
	{
		/// <summary>
		/// Set by InitializeAssetMaps; every other method reads textures, sounds, fonts and
		/// coordinates from it, so it must run first.
		/// </summary>
		protected EightyEightFortunesAssetMap assetMap_EEF;

		/// <summary>
		/// Jackpot meter display; its four strings are refreshed every frame in
		/// RenderGameLogoAndInfoBanners.
		/// </summary>
		protected EightyEightFortunesProgressiveMeters pCustomProgressiveMeter;

		/// <summary>
		/// Drives the pickem bonus; UpdateBonus reads its iBonusSubstate, bShouldEndBonus and
		/// iBabyWon fields to know when the round ends and which level was won.
		/// </summary>
		protected EightyEightFortunesBabyPickem pCustomBabyPickem;
		/// <summary>
		/// Bowl that wild bats fly into on landing; it also plays the lid and pot-burst sequence
		/// when the pickem triggers.
		/// </summary>
		protected EightyEightFortunesBatBowl pCustomBatBowl;

		protected PhantomSprite pSprite_ReelWaysL = new PhantomSprite();
		protected PhantomSprite pSprite_ReelWaysR = new PhantomSprite();
		protected PhantomSprite pSprite_FreeGamesIntro = new PhantomSprite();
		protected PhantomSprite pSprite_FreeGamesLoop = new PhantomSprite();
		/// <summary>
		/// Full-screen darkening layer, also used as the carrier for queued sounds in the trigger
		/// and free-games transition sequences.
		/// </summary>
		protected PhantomSprite pSprite_BlackBG = new PhantomSprite();
		/// <summary>
		/// Never drawn; its queued dummy actions act as a timer that UpdateFSTransIn,
		/// UpdateFSClickToContinue and UpdateFSRetrigger poll through ActionsComplete.
		/// </summary>
		protected PhantomSprite pSprite_TransDummy = new PhantomSprite();
		/// <summary>
		/// Never drawn; a very long dummy action queued on it marks that the gong overlays have
		/// already been started this spin, and ResetSpinBasedVariables clears that mark.
		/// </summary>
		protected PhantomSprite pSprite_OverlayDummy = new PhantomSprite();

		/// <summary>
		/// Gong overlays created during base-game spins; pList_FSBonusSymbolOverlays below holds
		/// the ones made during free spins, so each mode keeps and clears its own list.
		/// </summary>
		protected PhantomArrayList<PhantomSprite> pList_BonusSymbolOverlays = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pList_FSBonusSymbolOverlays = new PhantomArrayList<PhantomSprite>();

		/// <summary>
		/// Number of reels that have landed a wild this spin; it picks the bat reel-stop sound, so
		/// the first wild reel plays sample 0.
		/// </summary>
		protected int m_nWildBatCount = 0;
		/// <summary>
		/// Per-reel flags, one entry per reel, set as reels land and read by PlayLandingSounds; all
		/// three arrays are cleared before each spin.
		/// </summary>
		protected bool[] bPlayGongTrig = new bool[5] { false, false, false, false, false };
		protected bool[] bPlayGongBatTrig = new bool[5] { false, false, false, false, false };
		protected bool[] bPlayBatStop = new bool[5] { false, false, false, false, false };
		/// <summary>
		/// Toggled only by the "Trigger Pickem" cheat button. ResetSpinBasedVariables does not
		/// clear it, so once on it forces the pickem on every spin until it is toggled off.
		/// </summary>
		protected bool bHavePickemConditionsBeenMet = false;
		/// <summary>
		/// Counts wild landings across spins, since it is not reset per spin; every fifth one adds
		/// coins to the bowl.
		/// </summary>
		protected int iBatsFlyInBowlCount = 0;
		protected bool bBonusSymbolsPresentOnReels = false;

		/// <summary>
		/// Filled by SetupPostSpinVariables from the final reel stops; PlayLandingSounds treats
		/// three or more as a full trigger when choosing a bat sound.
		/// </summary>
		protected int iWildCountBeforeReelsLand = 0;
		/// <summary>
		/// Free-spin trigger decision for the current spin, computed by SetWillWeTriggerFreeSpins
		/// and returned by HaveFreeSpinsConditionsBeenMet.
		/// </summary>
		protected bool bWillWeTrigerFreespins = false;
		/// <summary>
		/// Pickem decision for the current spin; SetWillWeTriggerPickem sets it and
		/// ResetSpinBasedVariables clears it.
		/// </summary>
		protected bool bTriggerPickem = false;

		public EightyEightFortunesSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "88 Fortunes";
		}

		/// <summary>
		/// Adds a free-spin cheat with one fixed stop per reel for reel set 0, plus a button that
		/// toggles the pickem cheat flag.
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Add the free games and bonus cheat. 
			int i, j;
			// Indexed as [reel set][reel][match]. Only set 0 gets stops; set 1 keeps the zeroes
			// the arrays start with.
			int[][][] iReelMatches = new int[2][][];
			for (i = 0; i < 2; i++) {
				iReelMatches[i] = new int[iNumberOfReels][];
				for (j = 0; j < 5; j++) {
					iReelMatches[i][j] = new int[1];
				}
			}
			iReelMatches[0][0][0] = 21;
			iReelMatches[0][1][0] = 4;
			iReelMatches[0][2][0] = 51;
			iReelMatches[0][3][0] = 14;
			iReelMatches[0][4][0] = 43;
			pCheatWindow.ActivateFreeSpinCheat(iReelMatches);

			pCheatWindow.AddCustomCheat("Trigger Pickem", new HydraPhantomButton.HandleButtonEvent(TriggerPickem), true);
		}

		private void TriggerPickem (ButtonEvent e)
		{
			// Each press flips the flag, so a second press turns the forced pickem off again.
			bHavePickemConditionsBeenMet = !bHavePickemConditionsBeenMet;
			Debug.Log("Pickem Condition Met? " + bHavePickemConditionsBeenMet.ToString());
		}

		public override void Start()
		{
			base.Start();
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_EEF.pSample_88F_SLOT_INTRO;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_EEF = new EightyEightFortunesAssetMap(atlas);
			assetMapManager.Add(assetMap_EEF);
		}

		/// <summary>
		/// Needs assetMap_EEF to exist already, because the math loader is taken from it.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new EightyEightFortunesMathClass();
			mathModel.SetMathLoader(assetMap_EEF.pMaths);
			mathModel.InitMathVars();

			iSymbolPay = new int[13][];
			for (int i = 0; i < 13; i++)
			{
				iSymbolPay[i] = new int[5];
			}
			// The table filled by the loop above is replaced by the model's own pay array; the
			// rows from the model are what later code reads.
			iSymbolPay = mathModel.GetHydraSymbolPayArray();
		}

		/// <summary>
		/// Returns the raw value for a level from 0 to 3; callers scale it by bet per line. For
		/// example, a value of 500 at a bet per line of 3 gives 1500 pennies.
		/// </summary>
		public int GetProgressiveJackpotValue (int iProgressiveLevel) {
			return ((EightyEightFortunesMathClass)mathModel).GetProgressiveJackpotValue(iProgressiveLevel);
		}

		/// <summary>
		/// Runs before assets load. It sets 13 animating symbols, one payline and the default bet
		/// per line, and clears the per-reel landing flags.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			animatingSymbolCount = 13;
			m_iNumberOfPaylines = 1;
			m_iPaylinesBetCount = m_iNumberOfPaylines;

			m_iBetPerLine = CONFIG_defaultBetPerLine;

			for (int i = 0; i < 5; i++)
			{
				bPlayBatStop[i] = false;
				bPlayGongBatTrig[i] = false;
				bPlayGongTrig[i] = false;
			}
		}

		/// <summary>
		/// Builds two paylines that run straight across rows 1 and 2 of all five reels, each with
		/// its own colour, and then builds the helpers that need the loaded assets and the math
		/// model.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			paylines = new int[2][];
			paylines[0] = new int[] { 1, 1, 1, 1, 1 };
			paylines[1] = new int[] { 2, 2, 2, 2, 2 };

			paylineColors = new PhantomColor[] {
				new PhantomColor(1f, 0.63529414f, 0f, 1f),
				new PhantomColor(1f, 0.37254903f, 0.105882354f, 1f)
			};

			pCustomProgressiveMeter = new EightyEightFortunesProgressiveMeters();
			pCustomProgressiveMeter.InitAssets(assetMap_EEF, CONFIG_UsingInGameDashboard);

			// The pickem keeps a reference to the math model, so InitMathModel must have run
			// before this.
			pCustomBabyPickem = new EightyEightFortunesBabyPickem(assetMap_EEF, assetMap_HydraBase, bInstaSpinsEnabled,
				(EightyEightFortunesMathClass)this.mathModel, bInstaSpinsEnabled);
			pCustomBatBowl = new EightyEightFortunesBatBowl(assetMap_EEF);
		}

		/// <summary>
		/// Sets up a paychart with three navigation buttons (previous, return to game, next) and
		/// four help pages, added in display order.
		/// </summary>
		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(assetMap_EEF.pCoords.GetRect(211));

			// Only slot 1 gets a click sound, so only one of the three buttons plays feedback,
			// judging by the index.
			PhantomSample[] buttonFeedback = new PhantomSample[3];
			buttonFeedback[1] = assetMap_EEF.pSample_ServiceButton_Click;

			m_pPaychartObject.ActivateNavigationButton(0, assetMap_EEF.pTexture_PaychartNavigationButtons_Previous,
				assetMap_EEF.pCoords.GetRect(214), assetMap_EEF.pCoords.GetMidPoint(214), buttonFeedback);
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_EEF.pTexture_PaychartNavigationButtons_ReturnToGame,
				assetMap_EEF.pCoords.GetRect(212), assetMap_EEF.pCoords.GetMidPoint(212), buttonFeedback);
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_EEF.pTexture_PaychartNavigationButtons_Next,
				assetMap_EEF.pCoords.GetRect(213), assetMap_EEF.pCoords.GetMidPoint(213), buttonFeedback);
			m_pPaychartObject.SetPaychartOpenSound(assetMap_EEF.pSample_ServiceButton_Click);

			m_pPaychartObject.AddPaychartPage(assetMap_EEF.pTextures_HelpPages[0]);
			m_pPaychartObject.AddPaychartPage(assetMap_EEF.pTextures_HelpPages[1]);
			m_pPaychartObject.AddPaychartPage(assetMap_EEF.pTextures_HelpPages[2]);
			m_pPaychartObject.AddPaychartPage(assetMap_EEF.pTextures_HelpPages[3]);
		}

		/// <summary>
		/// Puts the credit, bet and win labels and meters on the dashboard, using the same texture
		/// and position for both index 0 and index 1.
		/// </summary>
		protected override void InitDashboard()
		{
			base.InitDashboard();

			// Starts
			PhantomRect crect = assetMap_EEF.pCoords.GetRect(194);
			PhantomRect brect = assetMap_EEF.pCoords.GetRect(193);
			PhantomRect wrect = assetMap_EEF.pCoords.GetRect(195);
			PhantomRect crrect = assetMap_EEF.pCoords.GetRect(203);
			PhantomRect brect2 = assetMap_EEF.pCoords.GetRect(204);
			PhantomRect wrect2 = assetMap_EEF.pCoords.GetRect(205);

			// The help button and message meter exist only with the in-game dashboard. Without it,
			// all six rects are moved down by one fixed offset so the labels and meters keep their
			// relative layout.
			if (CONFIG_UsingInGameDashboard)
			{
				pDashboard.ActivateButton(0, 2, assetMap_EEF.pTexture_UIButtons_Help,
					assetMap_EEF.pCoords.GetRect(206), assetMap_EEF.pCoords.GetMidPoint(206));
				pDashboard.ActivateMeter(0, 5, GetGARRETRAMessageFont(), assetMap_EEF.pCoords.GetRect(192));
			}
			else
			{
				float sizingChange = 0.048611112f;
				crect = new PhantomRect(crect.x, crect.y + sizingChange, crect.w, crect.h);
				brect = new PhantomRect(brect.x, brect.y + sizingChange, brect.w, brect.h);
				wrect = new PhantomRect(wrect.x, wrect.y + sizingChange, wrect.w, wrect.h);
				crrect = new PhantomRect(crrect.x, crrect.y + sizingChange, crrect.w, crrect.h);
				brect2 = new PhantomRect(brect2.x, brect2.y + sizingChange, brect2.w, brect2.h);
				wrect2 = new PhantomRect(wrect2.x, wrect2.y + sizingChange, wrect2.w, wrect2.h);
			}

			pDashboard.ActivateDashElement(0, 7, assetMap_EEF.pTexture_Credits, crect.Center());
			pDashboard.ActivateDashElement(1, 7, assetMap_EEF.pTexture_Credits, crect.Center());

			pDashboard.ActivateDashElement(0, 8, assetMap_EEF.pTexture_Bet, brect.Center());
			pDashboard.ActivateDashElement(1, 8, assetMap_EEF.pTexture_Bet, brect.Center());

			pDashboard.ActivateDashElement(0, 9, assetMap_EEF.pTexture_Win, wrect.Center());
			pDashboard.ActivateDashElement(1, 9, assetMap_EEF.pTexture_Win, wrect.Center());

			pDashboard.ActivateMeter(0, 2, assetMap_EEF.pFont_MeterFont, crrect);
			pDashboard.ActivateMeter(1, 2, assetMap_EEF.pFont_MeterFont, crrect);

			pDashboard.ActivateMeter(0, 3, assetMap_EEF.pFont_MeterFont, brect2);
			pDashboard.ActivateMeter(1, 3, assetMap_EEF.pFont_MeterFont, brect2);

			pDashboard.ActivateMeter(0, 8, assetMap_EEF.pFont_MeterFont, wrect2);
			pDashboard.ActivateMeter(1, 8, assetMap_EEF.pFont_MeterFont, wrect2);
		}

		/// <summary>
		/// Replaces the celebration manager made by the base with this game's own type; the casts
		/// below depend on that assignment.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager = new EightyEightFortunesCelebrations(m_bShowAsCash);
			((EightyEightFortunesCelebrations)pSlotCelebrationManager).SetBangups(assetMap_EEF.pSamples_Bangups);
			((EightyEightFortunesCelebrations)pSlotCelebrationManager).SetBigWinSample(assetMap_EEF.pSample_win16);
			((EightyEightFortunesCelebrations)pSlotCelebrationManager).AddMainParticleSystem(assetMap_EEF.pParticle_BigWin, 1);
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
		}

		/// <summary>
		/// Gives symbols 0 to 7 a rank equal to their index; symbols 8 to 12 are left with whatever
		/// rank they already had.
		/// </summary>
		protected void SetAchievementRank(HydraSymbol pSymbol)
		{
			switch (pSymbol.GetIndex())
			{
				case 0:
					pSymbol.SetSymbolRank(0);
					break;
				case 1:
					pSymbol.SetSymbolRank(1);
					break;
				case 2:
					pSymbol.SetSymbolRank(2);
					break;
				case 3:
					pSymbol.SetSymbolRank(3);
					break;
				case 4:
					pSymbol.SetSymbolRank(4);
					break;
				case 5:
					pSymbol.SetSymbolRank(5);
					break;
				case 6:
					pSymbol.SetSymbolRank(6);
					break;
				case 7:
					pSymbol.SetSymbolRank(7);
					break;
			}
		}

		/// <summary>
		/// Builds two sets of 13 symbols from the same tilemaps and pays, so base and free-spin
		/// symbols behave alike. Animation is turned off on all of them and then turned back on
		/// only for symbols 0 and 12.
		/// </summary>
		protected override void InitSymbolLists()
		{
			int i = 0;
			pSymbols_Main = new HydraSymbol[13];
			pSymbols_Free = new HydraSymbol[13];

			for (i = 0; i < 13; i++)
			{
				HydraSymbol toInit = new HydraSymbol(i, assetMap_EEF.pAnimTilemap_Main[i], 0.1046875f, 0.18611111f);
				toInit.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				SetAchievementRank(toInit);
				pSymbols_Main[i] = toInit;
			}

			for (i = 0; i < 13; i++)
			{
				HydraSymbol toInit = new HydraSymbol(i, assetMap_EEF.pAnimTilemap_Main[i], 0.1046875f, 0.18611111f);
				toInit.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				SetAchievementRank(toInit);
				pSymbols_Free[i] = toInit;
			}

			for (i = 0; i < 13; i++)
			{
				pSymbols_Main[i].SetAnimationEnabled(false);
				pSymbols_Free[i].SetAnimationEnabled(false);
			}

			// Symbol 0 is the wild (GetWildSymbol returns 0), and it also counts as a bonus
			// scatter whose hits must sit on adjacent reels.
			pSymbols_Main[0].SetWildBehavior(true, false);
			pSymbols_Free[0].SetWildBehavior(true, false);

			pSymbols_Main[0].SetAnimationEnabled(true);
			pSymbols_Free[0].SetAnimationEnabled(true);

			pSymbols_Main[0].SetIsBonusSymbol(true);
			pSymbols_Free[0].SetIsBonusSymbol(true);
			pSymbols_Main[0].SetIsScatterSymbol(true);
			pSymbols_Free[0].SetIsScatterSymbol(true);
			pSymbols_Main[0].SetScattersMustBeAdjacentBehavior(true);
			pSymbols_Free[0].SetScattersMustBeAdjacentBehavior(true);

			// Symbol 12 is the second bonus scatter; SetWillWeTriggerFreeSpins and
			// SetWinningLinesForBonus treat 0 and 12 alike when counting reels.
			pSymbols_Main[12].SetIsBonusSymbol(true);
			pSymbols_Free[12].SetIsBonusSymbol(true);

			pSymbols_Main[12].SetRenderBehavior(true, true);
			pSymbols_Free[12].SetRenderBehavior(true, true);
			pSymbols_Main[12].SetAnimationEnabled(true);
			pSymbols_Free[12].SetAnimationEnabled(true);

			pSymbols_Main[12].SetIsScatterSymbol(true);
			pSymbols_Free[12].SetIsScatterSymbol(true);
			pSymbols_Main[12].SetScattersMustBeAdjacentBehavior(true);
			pSymbols_Free[12].SetScattersMustBeAdjacentBehavior(true);
		}

		/// <summary>
		/// Reel set 0 uses the base symbols and set 1 the free-spin symbols, each with its own reel
		/// odds from the math model. Only set 0 starts active and visible, and the free-spin test
		/// mode swaps straight to set 1.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, paylines, paylineColors,
				((EightyEightFortunesMathClass)mathModel).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, paylines, paylineColors,
				((EightyEightFortunesMathClass)mathModel).GetReelProbsForSet(1));

			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);

			pListReelSets.At(1).SetIsActive(false);
			pListReelSets.At(1).SetIsVisible(false);
			pListReelSets.At(1).SetDoBroadcastLineInfo(false);
			if (bTestFreeSpins) CalibrateFreeSpins();

		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_EEF.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable = assetMap_EEF.pTexture_FSReelPlateDrawable;
		}

		/// <summary>
		/// Both reel plates share one centre point. The free-games intro, the loop and the black
		/// background start fully faded out, and the transition sequences fade them in later.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// spriteReelPlate
			spriteReelPlate.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(190));
			spriteFreeSpinReelPlate.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(190));

			pSprite_ReelWaysL.CreateFromPhantomTexture(assetMap_EEF.pTexture_ReelWayL);
			pSprite_ReelWaysL.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(208));
			pSprite_ReelWaysL.SetFadeLevel(1f);

			pSprite_ReelWaysR.CreateFromPhantomTexture(assetMap_EEF.pTexture_ReelWayR);
			pSprite_ReelWaysR.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(207));
			pSprite_ReelWaysR.SetFadeLevel(1f);

			//	free
			pSprite_FreeGamesIntro.CreateFromTileMap(assetMap_EEF.pTileMap_FreeGames);
			pSprite_FreeGamesIntro.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(196));
			pSprite_FreeGamesIntro.SetFadeLevel(0.0f);

			pSprite_FreeGamesLoop.CreateFromAnimatingTileMap(assetMap_EEF.pAnim_FreeGamesLoop);
			pSprite_FreeGamesLoop.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(197));
			pSprite_FreeGamesLoop.SetFadeLevel(0.0f);

			pSprite_BlackBG.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			pSprite_BlackBG.SetMidPosition(assetMap_EEF.pCoords.GetMidPoint(190));
			// Scales the small coloured box up so it covers the whole reel area as a darkening
			// layer.
			pSprite_BlackBG.SetScale(75f);
			pSprite_BlackBG.SetFadeLevel(0.0f);
		}


		//==========================================================================================
		// Bonus Helper Functions
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (HaveFreeSpinsConditionsBeenMet() && !bTestBaseGameOnly && !bTestFreeSpins)
			{
				assetMap_EEF.pSample_feature_trigger.Play();
				if (m_bDoingFreeSpins)
				{
					AddRetriggerBonusToQueue(theQueue);
				}
				else
				{
					AddTransIntoFSToQueue(theQueue);
					AddClickToContinueBonusToFreeSpinsQueue(theQueue);
					AddFreeSpinsBonusToQueue(theQueue);
				}
			}
		}

		/// <summary>
		/// Runs after pays. It queues the pickem when the spin's decision or the cheat flag asks
		/// for it, except in the test modes.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (ShouldWeTriggerPickem() || bHavePickemConditionsBeenMet)
			{
				if (!(bTestBaseGameOnly || bTestFreeSpins))
				{
					float fTimeToShow = 0;

					// These add up to 5312.5 ms, which covers the InitBonusTriggered sequence: lid
					// at +500, burst at +1250, coin sound at +4750.
					fTimeToShow += 750; // barrel lowering
					fTimeToShow += 3562.5f; // pot burst
					fTimeToShow += 1000; // pot out

					BonusInformation bonusPick = new BonusInformation();
					bonusPick.bHideHUDItems = false;
					bonusPick.bNeedsToShowPaylineInfo = false;
					bonusPick.bNeedToShowTriggeredText = false;

					bonusPick.eTaskType = BonusRoundTasks.BONUS;
					bonusPick.iUniqueID = (int)BonusRoundID.BONUS_PICK;
					bonusPick.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : fTimeToShow;
					bonusPick.fTimeToTransitionOutOf = 10;
					bonusPick.m_bUsePayoutTaskQueue = false;

					bonusPick.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					bonusPick.bAddPaylinePayoutsEvent = false;
					bonusPick.bAddBonusOnlyPayoutEvent = true;

					AddBonusToQueue(bonusPick, theQueue);
				}
			}
		}

		/// <summary>
		/// Counts consecutive reels from the leftmost that show symbol 0 or 12 in a visible row
		/// (rows 1 to N), and stops at the first reel that has neither. For example, hits on reels
		/// 0 and 1, a miss on reel 2 and a hit on reel 3 give 2, which is no trigger; three or more
		/// reels trigger.
		/// </summary>
		protected void SetWillWeTriggerFreeSpins()
		{
			int nBatsOnReel = 0;
			HydraReelSet pReelSet;
			int i, j;
			bool bBatFound = false;

			pReelSet = pListReelSets.At(GetAppropriateReelSet());

			for (i = 0; i < pReelSet.GetNumberOfReels(); i++)
			{
				bBatFound = false;
				for (j = 1; j <= pReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					if (pReelSet.GetSymbolImageIndex(i, j) == 0 || pReelSet.GetSymbolImageIndex(i, j) == 12)
					{
						nBatsOnReel++;
						bBatFound = true;
						break;
					}
				}
				if (!bBatFound)
					break;

			}

			bWillWeTrigerFreespins = (nBatsOnReel >= 3) ? true : false;

		}

		/// <summary>
		/// Any visible wild on any reel lets the math model decide whether the pickem triggers.
		/// With no wild, bTriggerPickem keeps its current value, which ResetSpinBasedVariables sets
		/// to false.
		/// </summary>
		protected void SetWillWeTriggerPickem()
		{
			HydraReelSet pReelSet;
			int i, j;
			bool bWildFound = false;

			pReelSet = pListReelSets.At(GetAppropriateReelSet());
			for (i = 0; i < pReelSet.GetNumberOfReels(); i++)
			{
				for (j = 1; j <= pReelSet.GetNumberOfVisibleRowsForReel(i); j++)
				{
					if (pReelSet.GetSymbolImageIndex(i, j) == 0)
					{
						bWildFound = true;
					}
				}
			}

			if (bWildFound)
				bTriggerPickem = ((EightyEightFortunesMathClass)mathModel).ShouldWeTriggerPickem();
		}

		protected override bool HaveFreeSpinsConditionsBeenMet()
		{
			return bWillWeTrigerFreespins;
		}

		protected bool ShouldWeTriggerPickem()
		{
			return bTriggerPickem;
		}

		/// <summary>
		/// Fixed at 10 for both the first award and each retrigger; the reel set ID is not used.
		/// </summary>
		protected virtual int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return 10;
		}

		/// <summary>
		/// Uses the literal ID 1, which InitBonus and UpdateBonus compare against directly to route
		/// this round to the trans-in handlers.
		/// </summary>
		protected virtual void AddTransIntoFSToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation freeSpinsTransIn = new BonusInformation();
			freeSpinsTransIn.bHideHUDItems = false;
			freeSpinsTransIn.bNeedsToShowPaylineInfo = false;
			freeSpinsTransIn.bNeedToShowTriggeredText = true;

			freeSpinsTransIn.eTaskType = BonusRoundTasks.BONUS;
			freeSpinsTransIn.iUniqueID = 1;
			freeSpinsTransIn.fTimeToShowTriggered = 10f;
			freeSpinsTransIn.fTimeToTransitionOutOf = 10;
			freeSpinsTransIn.m_bUsePayoutTaskQueue = false;

			freeSpinsTransIn.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus(freeSpinsTransIn, GetAppropriateReelSet());

			AddBonusToQueue(freeSpinsTransIn, theQueue);
		}

		/// <summary>
		/// The only round built here that sets bNeedsToShowPaylineInfo, so it is the only one whose
		/// bonus symbol highlights are added to the reel set's winning lines.
		/// </summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation freeSpins = new BonusInformation();
			freeSpins.bHideHUDItems = false;
			freeSpins.bNeedsToShowPaylineInfo = true;
			freeSpins.bNeedToShowTriggeredText = true;

			freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			freeSpins.iUniqueID = (int)BonusRoundID.FREE_SPINS;
			freeSpins.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : 1000f;
			freeSpins.fTimeToTransitionOutOf = 10;
			freeSpins.m_bUsePayoutTaskQueue = true;

			freeSpins.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());

			freeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus(freeSpins, GetAppropriateReelSet());

			AddBonusToQueue(freeSpins, theQueue);
		}

		protected virtual void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation clickToContinue = new BonusInformation();
			clickToContinue.bHideHUDItems = false;
			clickToContinue.bNeedsToShowPaylineInfo = false;
			clickToContinue.bNeedToShowTriggeredText = false;

			clickToContinue.eTaskType = BonusRoundTasks.BONUS;
			clickToContinue.iUniqueID = (int)BonusRoundID.BONUS_CLICK_TO_CONTINUE;
			clickToContinue.fTimeToShowTriggered = 10;
			clickToContinue.fTimeToTransitionOutOf = 10;
			clickToContinue.m_bUsePayoutTaskQueue = false;

			clickToContinue.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(clickToContinue, theQueue);
		}

		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation retrigger = new BonusInformation();
			retrigger.bHideHUDItems = false;
			retrigger.bNeedsToShowPaylineInfo = false;
			retrigger.bNeedToShowTriggeredText = true;

			retrigger.eTaskType = BonusRoundTasks.BONUS;
			retrigger.iUniqueID = (int)BonusRoundID.BONUS_RETRIGGER;
			retrigger.fTimeToShowTriggered = 10f;
			retrigger.fTimeToTransitionOutOf = 10;
			retrigger.m_bUsePayoutTaskQueue = false;

			retrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			SetWinningLinesForBonus(retrigger, GetAppropriateReelSet());

			AddBonusToQueue(retrigger, theQueue);
		}

		/// <summary>
		/// For the pickem, when insta spins are off, queues the bowl lid 500 ms from now, the pot
		/// burst 750 ms after that, and the coin-burst sound 3500 ms after the burst.
		/// </summary>
		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			if (GetCurrentBonusID() == (int)BonusRoundID.BONUS_PICK)
			{
				float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

				if (!bInstaSpinsEnabled)
				{
					fCurrentTime += 500;
					pCustomBatBowl.PutLidOnBowl(fCurrentTime);
					fCurrentTime += 750;
					pCustomBatBowl.StartPotBurstAnimation(fCurrentTime);
					pSprite_BlackBG.QueuePlaySound(fCurrentTime + 3500, assetMap_EEF.pSample_coin_burst, false);
				}
			}
		}

		/*
		 * This function brute forces the pickem stuff into paying.
		 */
		protected void HackyPickemPaysFunction()
		{
			PhantomArrayList<HydraSymbol> theList = new PhantomArrayList<HydraSymbol>();
			theList.Add(pSymbols_Main[(int)EightyEightFortuneSymbols.SYM_WILD].Clone (false));

			WinningLineInfo pickemPay = new WinningLineInfo();
			pickemPay.creditsWon = m_i64BonusWinAmount;
			pickemPay.text = "FuBat Pickem pays " +
				PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_i64BonusWinAmount, (m_iBetPerLine) * 88 >= 100, true, 1);
			pickemPay.winningSymbolCount = 1;
			pickemPay.payboxColor = new PhantomColor(0, 0, 0, 1);
			pickemPay.SetSymbolsInPayline(theList);
			pickemPay.SetWinningHydraSymbol(pSymbols_Main[(int)EightyEightFortuneSymbols.SYM_WILD].Clone (false));

			pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(pickemPay);
			
		}

		/// <summary>
		/// Builds a highlight line from the symbol 0 and 12 hits on the reels counted so far by
		/// m_nBonusTriggerSoundsPlayed. With a count of 3, only reels 0, 1 and 2 are highlighted.
		/// The line is always stored on the bonus, but it is added to the reel set only when the
		/// bonus shows payline info.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			PhantomArrayList<HydraSymbol> lineOfSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pSymbol = null;
			int theReelSetID = iSetIDToQuery;
			int i, j;

			WinningLineInfo bonusHighlights = new WinningLineInfo();
			bonusHighlights.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			for (i = 0; i < pListReelSets[theReelSetID].GetNumberOfReels(); i++)
			{
				int nBonusSymbolPlayed = m_nBonusTriggerSoundsPlayed;

				for (j = 1; j < pListReelSets[theReelSetID].GetNumberOfVisibleRowsForReel(i) + 1; j++)
				{
					pSymbol = pListReelSets[theReelSetID].GetHydraSymbolImage(i, j);

					if (pSymbol.GetIndex() == 12 || pSymbol.GetIndex() == 0)
					{
						// A reel is included only when its index is below the landing counter, so
						// hits on reels after the first gap are left out.
						if (i <= nBonusSymbolPlayed - 1)
						{
							bonusHighlights.AddSymbolOfInterest(i, j);

							bonusHighlights.SetWinningHydraSymbol(pSymbol);
							lineOfSymbols.Add(pSymbol);
						}
					}
				}
			}

			bonusHighlights.winningSymbolCount = lineOfSymbols.Size();
			bonusHighlights.SetSymbolsInPayline(lineOfSymbols);
			bonusHighlights.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0f, 1f);

			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pListReelSets[theReelSetID].AddWinningLine(bonusHighlights);
			}

			pBonusInfo.line = bonusHighlights;

		}

		/// <summary>
		/// Starts the current round by bonus ID. For the pickem it shifts the reel region, zeroes
		/// the credits on the existing winning lines, and passes the four scaled jackpot amounts to
		/// the pickem display.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();

			if (GetCurrentBonusID() == (int)BonusRoundID.BONUS_PICK)
			{
				pCustomBabyPickem.InitBonus();

				float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

				pHydraActionQueue.AddAction(new HydraSlotGameActionShiftSubRegionRect(fCurrentTime, bInstaSpinsEnabled ? 10f : 1000f, 0));

				CleanWinningLines();

				string sMiniJackpotString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(0) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1);
				string sMinorJackpotString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(1) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1);
				string sMajorJackpotString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(2) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1);
				string sGrandJackpotString = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(3) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1);

				pCustomBabyPickem.SetJackpotStrings(sMiniJackpotString, sMinorJackpotString, sMajorJackpotString, sGrandJackpotString);
			}
			else if (GetCurrentBonusID() == 1)
			{
				InitFSTransIn();
			}
			else if (GetCurrentBonusID() == (int)BonusRoundID.BONUS_CLICK_TO_CONTINUE)
			{
				InitFSClickToContinue();
			}
			else if (GetCurrentBonusID() == (int)BonusRoundID.BONUS_RETRIGGER)
			{
				InitFSRetrigger();
			}

		}

		/// <summary>
		/// Sets the free-spin win offset and, unless insta spins are on, plays the waiting sound,
		/// fades in the intro, then at +1000 ms half-darkens the screen and starts the loop. A
		/// short dummy action at +3000 ms marks the end of the sequence for UpdateFSTransIn.
		/// </summary>
		protected virtual void InitFSTransIn()
		{
			float fTime;

			fTime = PhantomUtil.PhantomGetTimeMS();

			SetFreeSpinWinOffset();

			if (!bInstaSpinsEnabled)
			{
				//animated graphic in assets
				pSprite_BlackBG.QueuePlaySound(fTime, assetMap_EEF.pSample_feature_wait, true);
				pSprite_FreeGamesIntro.QueueFade(fTime, 0, 1, 250);
				pSprite_FreeGamesIntro.QueueTileMapAnimation(fTime, 0, 17, 16);

				fTime += 1000;
				pSprite_BlackBG.QueueFade(fTime, 0, 0.5f, 250);

				pSprite_FreeGamesLoop.QueueFade(fTime, 0, 1, 10);
				pSprite_FreeGamesLoop.QueueStartAnimation(fTime);

				fTime += 2000;

				pSprite_TransDummy.QueueDummyAction(fTime, 10);

			}

		}

		protected virtual void InitFSClickToContinue()
		{
		}

		/// <summary>
		/// Adds another 10 spins at once; when insta spins are off, a 2000 ms dummy action holds
		/// the round open until UpdateFSRetrigger sees it finish.
		/// </summary>
		protected virtual void InitFSRetrigger()
		{
			AdjustNumberOfFreeSpins(GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet()), true);

			if (!bInstaSpinsEnabled)
			{
				pSprite_TransDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000);

			}
		}

		/// <summary>
		/// Keeps the current lines for display but sets their credits to zero; it is called when
		/// the pickem starts and when free spins trigger.
		/// </summary>
		public void CleanWinningLines() {
			int i;
			PhantomArrayList<WinningLineInfo> winningLines = pListReelSets.At(GetAppropriateReelSet()).GetCurrentWinningLines();
			for (i = 0; i < winningLines.Size(); i++)
				winningLines.At(i).creditsWon = 0;
		}

		/// <summary>
		/// Advances the current round each frame. For the pickem it watches the pickem's substate:
		/// 4 resets the bowl, and 5 together with the end flag pays the chosen jackpot level once
		/// and returns the reel region.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (GetCurrentBonusID() == (int)BonusRoundID.BONUS_PICK)
			{
				pCustomBabyPickem.UpdateBonus();

				float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

				if (pCustomBabyPickem.iBonusSubstate == 4 && !bInstaSpinsEnabled)
				{
					pCustomBatBowl.ResetBowl();
				}

				if (pCustomBabyPickem.iBonusSubstate == 5 && pCustomBabyPickem.bShouldEndBonus)
				{
					pCustomBabyPickem.bShouldEndBonus = false;
					// Setting the substate to -1 and clearing the flag stops this block from
					// paying again on the next frame.
					pCustomBabyPickem.iBonusSubstate = -1;

					// Levels 0 to 3 pay jackpot value times bet per line. Any other value leaves
					// m_i64BonusWinAmount as it was before the line below reports it.
					if (pCustomBabyPickem.iBabyWon == 0)	//if MINI jackpot
					{
						m_i64BonusWinAmount = GetProgressiveJackpotValue(0) * m_iBetPerLine;
					}
					else if (pCustomBabyPickem.iBabyWon == 1)	//if MINOR jackpot
					{
						m_i64BonusWinAmount = GetProgressiveJackpotValue(1) * m_iBetPerLine;
					}
					else if (pCustomBabyPickem.iBabyWon == 2)	//if MAJOR jackpot
					{
						m_i64BonusWinAmount = GetProgressiveJackpotValue(2) * m_iBetPerLine;
					}
					else if (pCustomBabyPickem.iBabyWon == 3)	//if GRAND jackpot
					{
						m_i64BonusWinAmount = GetProgressiveJackpotValue(3) * m_iBetPerLine;
					}

					HackyPickemPaysFunction();
					pCustomBabyPickem.iBabyWon = -1;

					pHydraActionQueue.AddAction(new HydraSlotGameActionShiftSubRegionRect(fCurrentTime, bInstaSpinsEnabled ? 10f : 1000f, 1));

					CheckPayoutStatus();
				}
			}
			else if (GetCurrentBonusID() == 1)
			{
				UpdateFSTransIn();
			}
			else if (GetCurrentBonusID() == (int)BonusRoundID.BONUS_CLICK_TO_CONTINUE)
			{
				UpdateFSClickToContinue();
			}
			else if (GetCurrentBonusID() == (int)BonusRoundID.BONUS_RETRIGGER)
			{
				UpdateFSRetrigger();
			}
		}

		/// <summary>
		/// Ends the trans-in round once the dummy timer's actions are done; under insta spins
		/// nothing is queued, so it ends at once.
		/// </summary>
		protected virtual void UpdateFSTransIn()
		{
			if (pSprite_TransDummy.ActionsComplete()) CheckPayoutStatus();
		}
		/// <summary>
		/// Waits for the timer and then for a mouse-button release, or continues at once under
		/// insta spins, fading out the intro, loop and darkening over 250 ms.
		/// </summary>
		protected virtual void UpdateFSClickToContinue()
		{
			if (pSprite_TransDummy.ActionsComplete())
			{
				if ((PhantomUtil.IsMouseButtonUp()) || (bInstaSpinsEnabled))
				{
					float fTime = PhantomUtil.PhantomGetTimeMS();

					if (!bInstaSpinsEnabled)
					{
						assetMap_EEF.pSample_feature_wait.SetFadeOut(500);
						pSprite_FreeGamesIntro.QueueFade(fTime, 1, 0, 250);
						pSprite_FreeGamesLoop.QueueFade(fTime, 1, 0, 250);
						pSprite_BlackBG.QueueFade(fTime, 1, 0, 250);
					}

					CheckPayoutStatus();
				}
			}
		}

		protected virtual void UpdateFSRetrigger()
		{
			if (pSprite_TransDummy.ActionsComplete()) CheckPayoutStatus();
		}

		/// <summary>
		/// The message font exists only with the in-game dashboard; otherwise this returns null.
		/// </summary>
		protected override PhantomFont GetGARRETRAMessageFont()
		{
			if (CONFIG_UsingInGameDashboard)
			{
				return assetMap_EEF.pFont_MessageBarFont;
			}
			return null;
		}

		protected override PhantomRect GetGARRETRAMessageFontRect()
		{
			return assetMap_EEF.pCoords.GetRect(191);
		}

		protected override PhantomTileMap GetBlankSymbolPaysTileMap()
		{
			return assetMap_EEF.pTileMap_EmptyPayingSymbols;
		}

		protected override int GetFirstSymbolIndex()
		{
			return 0;
		}

		protected override int GetHighestAnywayPayingSymbolIndex()
		{
			return 12;
		}

		protected override int GetWildSymbol()
		{
			return 0;
		}

		protected override PhantomSample GetReelStopSound()
		{
			return assetMap_EEF.pSample_reel_stop;
		}

		/// <summary>
		/// Reels 0 to 4 take coordinate entries 0 to 4 in both reel sets; any other index gets a
		/// unit rect at the origin.
		/// </summary>
		protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			switch (iReelID) {
				case 0: return assetMap_EEF.pCoords.GetRect(0);
				case 1: return assetMap_EEF.pCoords.GetRect(1);
				case 2: return assetMap_EEF.pCoords.GetRect(2);
				case 3: return assetMap_EEF.pCoords.GetRect(3);
				case 4: return assetMap_EEF.pCoords.GetRect(4);
				default: return new PhantomRect (0, 0, 1, 1);
			}
		}

		/// <summary>
		/// Redraws the full reel scene after the base bonus render, so the reels, meters and
		/// overlays stay on screen under a bonus.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			RenderReelStuff();
		}

		protected virtual void RenderReelStuff()
		{
			RenderReelPlateLayer();
			RenderDashboard();
			RenderGameLogoAndInfoBanners();

			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();

			RenderCreditAndBetInformation();
			RenderDashboardInformationText();

			RenderSkittles();
			RenderGameOverlay();
			RenderCelebrations();
		}

		/// <summary>
		/// Rebuilds the four jackpot strings every frame from value times bet per line, so the
		/// meters follow bet changes at once.
		/// </summary>
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();

			pSprite_ReelWaysL.Update();
			pSprite_ReelWaysL.Draw();
			pSprite_ReelWaysR.Update();
			pSprite_ReelWaysR.Draw();

			pCustomProgressiveMeter.UpdateObject();

			pCustomProgressiveMeter.SetMiniJackpotString(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(0) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1));
			pCustomProgressiveMeter.SetMinorJackpotString(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(1) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1));
			pCustomProgressiveMeter.SetMajorJackpotString(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(2) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1));
			pCustomProgressiveMeter.SetGrandJackpotString(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetProgressiveJackpotValue(3) * m_iBetPerLine, (m_iBetPerLine) * 88 >= 100, true, 1));
			pCustomProgressiveMeter.Draw(m_bDoingFreeSpins);
		}

		/// <summary>
		/// Draws, in this order, the bowl, the gong overlays for the current mode, the pickem, and
		/// then the darkening layer with the free-games intro and loop. Both dummy sprites are
		/// updated here so their timers advance.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			
			pSprite_TransDummy.Update();
			pSprite_OverlayDummy.Update();
						
			pCustomBatBowl.Draw(m_bDoingFreeSpins);

			if (!m_bDoingFreeSpins)
			{
				if (pList_BonusSymbolOverlays != null)
				{
					for (int i = 0; i < pList_BonusSymbolOverlays.Size(); i++)
					{
						pList_BonusSymbolOverlays[i].Update();
						pList_BonusSymbolOverlays[i].Draw();
					}
				}
			}
			else
			{
				if (pList_FSBonusSymbolOverlays != null)
				{
					for (int i = 0; i < pList_FSBonusSymbolOverlays.Size(); i++)
					{
						pList_FSBonusSymbolOverlays[i].Update();
						pList_FSBonusSymbolOverlays[i].Draw();
					}
				}
			}

			pCustomBabyPickem.RenderBonus();

			pSprite_BlackBG.Update();
			pSprite_BlackBG.Draw();

			pSprite_FreeGamesIntro.Update();
			pSprite_FreeGamesIntro.Draw();

			pSprite_FreeGamesLoop.Update();
			pSprite_FreeGamesLoop.Draw();
		}

		/// <summary>
		/// Clears the per-spin counters, decisions and landing flags, and the overlay-started mark.
		/// Only the overlay list for the current mode is emptied, so the base-game list is left as
		/// it is during free spins.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			pSprite_OverlayDummy.ClearActionsQueue();
			m_nBonusTriggerSoundsPlayed = 0;
			m_nWildBatCount = 0;
			iWildCountBeforeReelsLand = 0;
			bWillWeTrigerFreespins = false;
			bTriggerPickem = false;


			if (!m_bDoingFreeSpins)
			{
				pList_BonusSymbolOverlays.Clear();
			}
			else
			{
				pList_FSBonusSymbolOverlays.Clear();
			}

			for (int i = 0; i < 5; i++)
			{
				bPlayBatStop[i] = false;
				bPlayGongBatTrig[i] = false;
				bPlayGongTrig[i] = false;
			}
		}

		/// <summary>
		/// Picks one sound for a landed reel. A bat on a reel that is part of the trigger (three or
		/// more counted wilds, or a gong chain) plays the gong-bat-fly sound and advances the
		/// landing counter. A gong alone plays the gong sound for the current count, and a bat
		/// alone plays the bat stop sound for the wild count.
		/// </summary>
		protected virtual void PlayLandingSounds(int iReelID)
		{
			if ((bPlayBatStop[iReelID] && (iWildCountBeforeReelsLand >= 3)) || (bPlayBatStop[iReelID] && bPlayGongTrig[iReelID]))
			{
				m_nBonusTriggerSoundsPlayed++;
				assetMap_EEF.pSamples_GongBatFlyTrigs[m_nBonusTriggerSoundsPlayed - 1].Play();
			}
			else if (bPlayGongTrig[iReelID])
			{
				assetMap_EEF.pSamples_GongTrigs[m_nBonusTriggerSoundsPlayed - 1].Play();
			}
			else if (bPlayBatStop[iReelID])
			{
				assetMap_EEF.pSamples_BatReelStop[m_nWildBatCount - 1].Play();
			}
		}

		/// <summary>
		/// Updates the left-to-right chain as each reel lands. A reel joins the chain only when the
		/// counter equals its index, meaning every reel before it joined. For example, if reels 0
		/// and 1 join, the counter is 2, so reel 3 cannot join after reel 2 misses. Wilds also
		/// start the bat animation and extend the gong chain.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 12) > 0)
			{
				if (iReelID == 0)
				{
					m_nBonusTriggerSoundsPlayed++;
					CreateBonusSymbolOverlay(iSetID, iReelID, GetSymbolRowOnReel(iSetID, iReelID, (int)EightyEightFortuneSymbols.SYM_GONG_TOP));
					bPlayGongTrig[iReelID] = true;
				}
				else if (iReelID >= 1)
				{
					//if Gongs on this reel, and the count on the first reel is correct
					//if reel 1 is bad there is no gong, if reel 2 is bad then reel 3 has gong, etc
					if (m_nBonusTriggerSoundsPlayed == iReelID)
					{
						m_nBonusTriggerSoundsPlayed++;
						CreateBonusSymbolOverlay(iSetID, iReelID, GetSymbolRowOnReel(iSetID, iReelID, (int)EightyEightFortuneSymbols.SYM_GONG_TOP));
						bPlayGongTrig[iReelID] = true;
					}
				}
			}

			if (GetNumberOfSymbolsOnReel(iSetID, iReelID, (int)EightyEightFortuneSymbols.SYM_WILD) > 0)
			{
				if (!bInstaSpinsEnabled)
				{
					pCustomBatBowl.SetMidPositionOnBats(GetSymbolMidPosition(GetAppropriateReelSet(),
						iReelID, GetSymbolRowOnReel(GetAppropriateReelSet(), iReelID, (int)EightyEightFortuneSymbols.SYM_WILD)), iReelID);
					pCustomBatBowl.StartBatAnim(PhantomUtil.PhantomGetTimeMS(), iReelID);
				}

				bPlayBatStop[iReelID] = true;
				
				m_nWildBatCount++;
				iBatsFlyInBowlCount++;
				// Every fifth wild landing, counted across spins, adds coins to the bowl, for
				// example on the 5th and the 10th.
				if (iBatsFlyInBowlCount % 5 == 0 && !bInstaSpinsEnabled)
				{
					pCustomBatBowl.AddCoinsToBowl();
				}

				//if Bats on this reel, and the count on the zero reel is correct
				//if reel 1 is bad there is no bats, if reel 2 is bad then reel 3 has bats, etc
				if (GetNumberOfSymbolsOnReel(iSetID, 0, (int)EightyEightFortuneSymbols.SYM_GONG_TOP) > 0)
				{
					if (iReelID == 1)
					{
						if (bPlayGongTrig[iReelID - 1])
						{
							bPlayGongTrig[iReelID] = true;
						}
					}
					else if (iReelID > 1)
					{
						if (GetNumberOfSymbolsOnReel(iSetID, 1, (int)EightyEightFortuneSymbols.SYM_GONG_TOP) > 0 && bPlayBatStop[iReelID - 1])
						{
							bPlayGongTrig[iReelID] = true;
						}
						if (GetNumberOfSymbolsOnReel(iSetID, 1, (int)EightyEightFortuneSymbols.SYM_WILD) > 0 && bPlayBatStop[iReelID - 1])
						{
							bPlayGongTrig[iReelID] = true;
						}
					}
				}
			}

			PlayLandingSounds(iReelID);
		}

		/// <summary>
		/// The overlay starts invisible at tile 0 over the given symbol, and
		/// SetTriggeredBonusSymbolsToAnimate fades it in once free spins trigger.
		/// </summary>
		protected virtual void CreateBonusSymbolOverlay(int iSet, int iReel, int iRow)
		{
			PhantomSprite wildBonusOverlay = new PhantomSprite();
			wildBonusOverlay.CreateFromAnimatingTileMap(assetMap_EEF.pAnim_GongTop);
			wildBonusOverlay.SetMidPosition(GetSymbolMidPosition(iSet, iReel, iRow));
			wildBonusOverlay.SetFadeLevel(0.0f);
			wildBonusOverlay.SetCurrentTile(0);
			if (!m_bDoingFreeSpins)
			{
				pList_BonusSymbolOverlays.Add(wildBonusOverlay);
			}
			else
			{
				pList_FSBonusSymbolOverlays.Add(wildBonusOverlay);
			}
		}


		/// <summary>
		/// Total bet is always 88 times bet per line, whatever includeFeatureBet says; for example,
		/// a bet per line of 5 gives 440.
		/// </summary>
		public override long GetTotalBetAmount(bool includeFeatureBet)
		{
			return m_iBetPerLine * 88;
		}

		public override long GetMaxTotalBetAmount(bool includeFeatureBet)
		{
			return GetMaxBetPerLine() * 88;
		}

		/// <summary>
		/// Switches play to the free-spin reel set by deactivating set 0 and activating set 1 after
		/// randomising its reels; CalibrateNormalSpins below swaps them back.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			pListReelSets.At(0).SetIsActive(false);
			pListReelSets.At(0).SetIsVisible(false);
			pListReelSets.At(0).SetDoBroadcastLineInfo(false);

			pListReelSets.At(1).RandomizeReels();
			pListReelSets.At(1).SetIsActive(true);
			pListReelSets.At(1).SetIsVisible(true);
			pListReelSets.At(1).SetDoBroadcastLineInfo(true);

		}

		public override void CalibrateNormalSpins()
		{
			pListReelSets.At(1).SetIsActive(false);
			pListReelSets.At(1).SetIsVisible(false);
			pListReelSets.At(1).SetDoBroadcastLineInfo(false);

			pListReelSets.At(0).SetIsActive(true);
			pListReelSets.At(0).SetIsVisible(true);
			pListReelSets.At(0).SetDoBroadcastLineInfo(true);
		}

		/// <summary>
		/// Starts the gong overlays when free spins trigger. The 2,000,000 ms dummy action makes
		/// later calls in the same spin skip this block until ResetSpinBasedVariables clears it.
		/// Under insta spins no action is queued and the overlays stay hidden.
		/// </summary>
		protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
		{
			base.SetTriggeredBonusSymbolsToAnimate(line);

			if (HaveFreeSpinsConditionsBeenMet() && pSprite_OverlayDummy.ActionsComplete())
			{
				float fTime;

				fTime = PhantomUtil.PhantomGetTimeMS();
				if (!bInstaSpinsEnabled)
				{
					pSprite_OverlayDummy.QueueDummyAction(fTime, 2000000);
				}
				if (!m_bDoingFreeSpins)
				{
					for (int i = 0; i < pList_BonusSymbolOverlays.Size(); i++)
					{
						if (!bInstaSpinsEnabled)
						{
							pList_BonusSymbolOverlays.At(i).QueueFade(fTime, 0, 1, 10);
							pList_BonusSymbolOverlays.At(i).QueueStartAnimation(fTime);
						}
					}
				}
				else
				{
					for (int i = 0; i < pList_FSBonusSymbolOverlays.Size(); i++)
					{
						if (!bInstaSpinsEnabled)
						{
							pList_FSBonusSymbolOverlays.At(i).QueueFade(fTime, 0, 1, 10);
							pList_FSBonusSymbolOverlays.At(i).QueueStartAnimation(fTime);
						}
					}
				}
			}
		}

		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			CleanWinningLines();
		}

		public override string GetEncouragementText()
		{
			if (m_bDoingFreeSpins)
			{
				return "Free Games Remaining: " + m_iNumberOfFreeSpins;
			}
			return "Good Luck!";
		}

		public override void DoMaxBet()
		{
			assetMap_EEF.pSample_allup.Play();
			base.DoMaxBet();
		}

		/// <summary>
		/// Refuses during free spins and while any bonus is active or queued. In tournament mode it
		/// only waits for the count-up and spin to finish; otherwise credits must also cover 88
		/// times the maximum bet per line.
		/// </summary>
		public override bool OkToFireMaxBet()
		{
			bool bVal = false;

			if (m_bDoingFreeSpins) return false;
			if (m_CurrentBonusStack.Size() > 0) return false;
			if (m_BonusQueue.Size() > 0) return false;

			if (m_bTournamentMode)
			{
				bVal = IsCountupAndSpinCompleted();
			}
			else
			{
				long i64MaxBet = GetMaxTotalBetAmount(true);
				if (m_iCredits >= i64MaxBet && IsCountupAndSpinCompleted())
					bVal = true;
			}

			return bVal;

		}

		/// <summary>
		/// Runs both trigger checks, then counts symbols 0 and 12 in the three strip positions
		/// after each reel's final stop, but only while reel 0 shows symbol 12 and each reel in
		/// turn shows a 0 or 12. The result feeds PlayLandingSounds.
		/// </summary>
		public override void SetupPostSpinVariables()
		{
			int i, j, iOffset, iReelSymbolID, iNumReelSymbols;
			HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());

			SetWillWeTriggerFreeSpins();
			SetWillWeTriggerPickem();

			for (i = 0; i < 5; i++)
			{
				iNumReelSymbols = pReelSet.GetReel(i).iMaxReelStop;
				iOffset = pReelSet.GetReel(i).iFinalReelStop;
				for (j = 1; j < 4; j++)
				{
					// Wraps around the strip. For example, with 40 stops and a final stop of 38, j
					// of 1, 2 and 3 read positions 39, 0 and 1.
					if ((iOffset + j) >= iNumReelSymbols)
						iReelSymbolID = pReelSet.GetReel(i).GetSymbolIDAtReelStop((iOffset + j) - iNumReelSymbols);
					else
						iReelSymbolID = pReelSet.GetReel(i).GetSymbolIDAtReelStop(iOffset + j);

					if (GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), 0, 12) > 0)
					{
						if (GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, 12) > 0 
							|| GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, 0) > 0)
						{
							if (iReelSymbolID == 0 || iReelSymbolID == 12)
							{
								iWildCountBeforeReelsLand++;
							}
						}
						else if (GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, 12) == 0 
							|| GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), i, 0) == 0)
						{
							// Setting i past the last reel, together with the break, ends both
							// loops at the first reel without a 0 or 12, so only consecutive reels
							// from the left are counted.
							i = 12;
							break;
						}
					}

				}
			}
		}
	}
}
