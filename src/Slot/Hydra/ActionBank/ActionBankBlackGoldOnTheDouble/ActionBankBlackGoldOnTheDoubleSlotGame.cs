using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank.ActionBankBlackGoldOnTheDouble
{
	/// <summary>
	/// Five reels of three rows on 30 lines, on the action bank family's art. Three or more action
	/// bank symbols open the action bank: the player picks one of three boxes, which shows the
	/// first of the math's three prizes, the feature played (the others show in grey; the order of
	/// the four features is made for this build): credits, the hot zones
	/// (the math's pattern of blocks drops on the reels and turns the symbols under it into hot
	/// zone wilds before the pays), the jackpot pick (picks go on until one jackpot has three
	/// ticks, which pays) or the action bank free games (the action bank reels spin the math's
	/// "ActionBank" strips; a game with the mini game's action bank symbol on its pay bar climbs
	/// the ladder a step, and the step reached pays its ladder prize). Three or more free games
	/// symbols give the math's free spins.
	/// </summary>
	public class ActionBankBlackGoldOnTheDoubleSlotGame : HydraCommonSlotGame
	{
		#region CONST
		private const int NUM_REELS = HydraReelSet.TOTAL_REELS;
		private const int NUM_ROWS = HydraReelSet.TOTAL_VISIBLE_ROWS;
		private const int NUM_PAYLINES = 30;
		private const int BONUS_SYMBOLS_NEEDED = 3;

		/// <summary>
		/// The action bank's bonus round ids, made for this build.
		/// </summary>
		public const int BONUS_ACTION_BANK_CREDITS = 1;
		public const int BONUS_HOT_ZONE = 2;
		public const int BONUS_JACKPOT = 3;

		/// <summary>
		/// The prize types of the math's action bank selection.
		/// </summary>
		public const int FEATURE_CREDITS = 0;
		public const int FEATURE_HOT_ZONE = 1;
		public const int FEATURE_JACKPOT = 2;
		public const int FEATURE_LADDER = 3;

		/// <summary>
		/// The family coords of the jackpot pick's buttons.
		/// </summary>
		private const int COORDS_JACKPOT_BUTTON_FIRST = 20;
		private const float PRIZE_SHOW_DURATION = 1500.0f;

		/// <summary>
		/// The action bank free games spin the math's "ActionBank" strips; their number is made
		/// for this build, one fewer than the ladder's five steps (3X to 15X) so the last game can
		/// reach the top. The pay bar is the middle row.
		/// </summary>
		public const int REEL_SET_ACTION_BANK = 2;
		public const int ACTION_BANK_FREE_GAMES = 4;
		private const int PAY_BAR_ROW = 2;
		#endregion

		private HydraActionBankAssetMap assetMap_ActionBank;
		private ActionBankBlackGoldOnTheDoubleAssetMap assetMap_Game;
		private ActionBankBlackGoldOnTheDoubleMathModel pMath;

		private PhantomSprite pSprite_Background;
		private PhantomSprite pSprite_ReelFrame;
		private PhantomSprite pSprite_ActionBankTimer = new PhantomSprite();

		private HydraActionBankHotZonesLogic pHotZones;
		private List<SlotSymbolPosition> pList_HotZoneWilds = new List<SlotSymbolPosition>();
		private bool bShowHotZones;

		private HydraPhantomButtonPalette pPalette_Jackpot;
		private HydraActionBankJackpotMediaController mc_Jackpot;
		private HydraPickemBonus pickemBonus_Jackpot;

		private HydraPhantomButtonPalette pPalette_Boxes;
		private HydraActionBankPickMediaController mc_Boxes;
		private HydraPickemBonus pickemBonus_Boxes;
		private PhantomPickemPrizeList pPrizes_ActionBank;
		private bool bBoxPicked;

		private int iActionBankFeature = -1;
		private bool bActionBankPaid;

		private HydraSymbol[] pSymbols_ActionBank;
		private NewGameInGame pGame_ActionBank;
		private int iActionBankGamesLeft;
		private int iLadderStep;
		private bool bActionBankSpinning;

		public ActionBankBlackGoldOnTheDoubleSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Action Bank Black Gold On The Double";
		}

		/// <summary>
		/// Its asset map holds no help pages: the pay table's pages come on demand from the game's
		/// folder on the streaming asset server.
		/// </summary>
		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("ActionBankBlackGoldOnTheDouble");
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_Game.sample_ABTB7_GameIntro;
		}

		/// <summary>
		/// The feature the last action bank played (FEATURE_*), -1 before any.
		/// </summary>
		public int GetActionBankFeature()
		{
			return iActionBankFeature;
		}

		public List<SlotSymbolPosition> GetHotZoneWilds()
		{
			return pList_HotZoneWilds;
		}

		public HydraActionBankJackpotMediaController GetJackpotMediaController()
		{
			return mc_Jackpot;
		}

		public HydraActionBankPickMediaController GetBoxPickMediaController()
		{
			return mc_Boxes;
		}

		/// <summary>
		/// The ladder step the last action bank free games reached, 0 (3X) to 4 (15X).
		/// </summary>
		public int GetLadderStep()
		{
			return iLadderStep;
		}

		#region INIT
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			iNumberOfReels = NUM_REELS;
			iNumberOfRows = NUM_ROWS;
			m_iNumberOfPaylines = NUM_PAYLINES;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			fBaseReelStopTime = 200.0f;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_ActionBank = new HydraActionBankAssetMap(atlas);
			assetMapManager.Add(assetMap_ActionBank);
			assetMap_Game = new ActionBankBlackGoldOnTheDoubleAssetMap(atlas);
			assetMapManager.Add(assetMap_Game);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = new ActionBankBlackGoldOnTheDoubleMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap_Game.mathLoader);
			mathModel.InitMathVars();
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.PaylineConfiguration_30_Lines_RoyalSeries();
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect rReel = GetReelRect(HydraCommonSlotEnums.REEL_SET_MAIN, 0);
			pSymbols_Main = new HydraSymbol[ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_COUNT];
			pSymbols_ActionBank = new HydraSymbol[ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_COUNT];
			for (int i = 0; i < ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = CreateSymbol(i, rReel);
				pSymbols_Free[i] = CreateSymbol(i, rReel);
				pSymbols_ActionBank[i] = CreateSymbol(i, rReel);
			}
		}

		private HydraSymbol CreateSymbol(int iSymbol, PhantomRect rReel)
		{
			HydraSymbol pSymbol = new HydraActionBankSymbol(iSymbol, GetSymbolAnimation(iSymbol), rReel.w, rReel.h / NUM_ROWS);
			pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbol));
			pSymbol.SetWildBehavior(iSymbol == ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_WILD || iSymbol == ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_HOT_ZONE_WILD);
			pSymbol.SetIsBonusSymbol(iSymbol == ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_BONUS_FREE_GAMES);
			return pSymbol;
		}

		/// <summary>
		/// The game's symbol compositions; the symbols it has none for take the family's.
		/// </summary>
		private AnimatingTileMap GetSymbolAnimation(int iSymbol)
		{
			if (iSymbol < assetMap_Game.aeComps_Symbol.Length && assetMap_Game.aeComps_Symbol[iSymbol] != null)
				return assetMap_Game.aeComps_Symbol[iSymbol];
			switch (iSymbol)
			{
				case ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_BONUS_ACTION_BANK:
					return assetMap_ActionBank.aeComp_SYM_ABank_Trigger;
				case ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_HOT_ZONE_WILD:
					return assetMap_ActionBank.aeComp_SYM_HZ_Wild;
				case ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_MINI_GAME_ACTION_BANK:
					return assetMap_ActionBank.aeComp_SYM_ABank_Wild;
				default:
					return assetMap_ActionBank.tileMap_AB_Blank;
			}
		}

		/// <summary>
		/// The reels' places in the game's coords; the action bank set's reel 3 has its own.
		/// </summary>
		private PhantomRect GetReelRect(int iSetID, int iReelID)
		{
			int[] iCoords = { ActionBankBlackGoldOnTheDoubleSlotEnums.COORDS_Reel1, ActionBankBlackGoldOnTheDoubleSlotEnums.COORDS_Reel2, ActionBankBlackGoldOnTheDoubleSlotEnums.COORDS_Reel3, ActionBankBlackGoldOnTheDoubleSlotEnums.COORDS_Reel4, ActionBankBlackGoldOnTheDoubleSlotEnums.COORDS_Reel5 };
			if (iSetID == REEL_SET_ACTION_BANK && iReelID == 2)
				return assetMap_Game.Coords.GetRect(ActionBankBlackGoldOnTheDoubleSlotEnums.COORDS_Reel3_AB);
			return assetMap_Game.Coords.GetRect(iCoords[iReelID]);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			InitReelSet(REEL_SET_ACTION_BANK, m_iBetPerLine, pSymbols_ActionBank, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), pMath.GetReelProbsForSet(REEL_SET_ACTION_BANK));
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.SetNumberOfReels(NUM_REELS);
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

			for (int i = 0; i < NUM_REELS; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, GetReelRect(iSetID, i));
				pReel.SetReelStopSound(assetMap_ActionBank.samples_Set3_ReelStop[i]);
				pReelSet.Add(pReel);
			}

			bool bIsBaseSet = (iSetID == HydraCommonSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			PhantomPoint pCenter = new PhantomPoint(0.5f, 0.5f);
			pSprite_Background = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_Game.aeComp_PLT_Bkg, pCenter, 1.0f);
			pSprite_ReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap_Game.aeComp_PLT_Frm, pCenter, 1.0f);
		}

		/// <summary>
		/// The hot zones over the base reels and the jackpot pick's fifteen buttons in the family's
		/// places, the pick waiting until a jackpot pick starts.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			pHotZones = new HydraActionBankHotZonesLogic(assetMap_ActionBank, pListReelSets.At(HydraCommonSlotEnums.REEL_SET_MAIN));

			pPalette_Jackpot = new HydraPhantomButtonPalette();
			for (int i = 0; i < HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS; i++)
			{
				PhantomRect pRect = assetMap_ActionBank.Coords.GetRect(COORDS_JACKPOT_BUTTON_FIRST + i);
				HydraPhantomButton pButton = new HydraPhantomButton(pRect, pRect.Center(), null, null, null, null);
				pButton.SetEventID(i);
				pPalette_Jackpot.AddButton(pButton);
			}
			pPalette_Jackpot.SetAllChildrenActive(false);
			pPalette_Jackpot.SetActive(false);

			// Mega, Maxi, Major, Minor, Mini.
			PhantomColor[] pColors = { new PhantomColor(1f, 0.2f, 0.2f, 1f), new PhantomColor(1f, 0.5f, 0f, 1f), new PhantomColor(1f, 0.84f, 0f, 1f), new PhantomColor(0.2f, 0.8f, 0.2f, 1f), new PhantomColor(0.2f, 0.6f, 1f, 1f) };
			mc_Jackpot = new HydraActionBankJackpotMediaController(assetMap_ActionBank, pColors, assetMap_ActionBank.Coords.GetMidPoint(0));
			pickemBonus_Jackpot = new HydraPickemBonus(mc_Jackpot, pPalette_Jackpot, bInstaSpinsEnabled, bInstaSpinsEnabled);

			pPalette_Boxes = new HydraPhantomButtonPalette();
			for (int i = 0; i < HydraActionBankPickMediaController.TOTAL_BOXES; i++)
			{
				PhantomRect pRect = assetMap_ActionBank.Coords.GetRect(HydraActionBankPickMediaController.BOX_COORDS[i]);
				HydraPhantomButton pButton = new HydraPhantomButton(pRect, pRect.Center(), null, null, null, null);
				pButton.SetEventID(i);
				pPalette_Boxes.AddButton(pButton);
			}
			pPalette_Boxes.SetAllChildrenActive(false);
			pPalette_Boxes.SetActive(false);
			mc_Boxes = new HydraActionBankPickMediaController(assetMap_ActionBank, assetMap_ActionBank.Coords.GetMidPoint(0));
			pickemBonus_Boxes = new HydraPickemBonus(mc_Boxes, pPalette_Boxes, bInstaSpinsEnabled, bInstaSpinsEnabled);

			pGame_ActionBank = new NewGameInGame(pListReelSets.At(REEL_SET_ACTION_BANK), pMath, HandleActionBankGameLanded, bInstaSpinsEnabled, fBaseReelStopTime);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap_ActionBank.samples_Set3_BG_CR, null);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_Game.sample_ABTB7_FG_Loop, assetMap_Game.sample_aFGCreditSync, assetMap_Game.sample_aFGCreditStop);
		}
		#endregion

		#region FREE SPINS
		protected override bool OneTriggerSymbolPerReelMax()
		{
			return true;
		}

		protected override bool FreeSpinTriggerConditionsMet()
		{
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= BONUS_SYMBOLS_NEEDED;
		}

		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}
		#endregion

		#region ACTION BANK
		/// <summary>
		/// Three or more action bank symbols open the action bank before the pays; the first prize
		/// of the math's selection, which the picked box shows, gives the feature it plays.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (CountSymbolOnReels(GetAppropriateReelSet(), ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_BONUS_ACTION_BANK) < BONUS_SYMBOLS_NEEDED)
			{
				return;
			}

			pPrizes_ActionBank = pMath.GetActionBankSelectionPrizeList();
			iActionBankFeature = pPrizes_ActionBank.CheckNext().iPrizeType;
			int iBonusID = iActionBankFeature == FEATURE_HOT_ZONE ? BONUS_HOT_ZONE : (iActionBankFeature == FEATURE_JACKPOT ? BONUS_JACKPOT : BONUS_ACTION_BANK_CREDITS);
			BonusInformation pInfo = CreateBonusInformation(iBonusID, false, true);
			// The hot zones change the symbols the lines pay; the other features pay a prize.
			pInfo.bAddBonusOnlyPayoutEvent = (iBonusID != BONUS_HOT_ZONE);
			AddBonusToQueue(pInfo, theQueue);
		}

		private int CountSymbolOnReels(int iSetID, int iSymbol)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);
			int iCount = 0;
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
				for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
					if (pSet.GetSymbolImageIndex(iReel, iRow) == iSymbol)
						iCount++;
			return iCount;
		}

		public override void InitBonus()
		{
			base.InitBonus();
			int iBonusID = GetCurrentBonusID();
			if (iBonusID != BONUS_ACTION_BANK_CREDITS && iBonusID != BONUS_HOT_ZONE && iBonusID != BONUS_JACKPOT)
			{
				return;
			}

			bActionBankPaid = false;
			iActionBankGamesLeft = 0;
			m_i64BonusWinAmount = 0;
			pSprite_ActionBankTimer.ClearActionsQueue();
			// The three-box pick comes first; its picked box starts the feature.
			bBoxPicked = false;
			mc_Boxes.SetSessionInfo(pPrizes_ActionBank);
			pickemBonus_Boxes.ResetState();
		}

		private void InitActionBankFeature(int iBonusID)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (iBonusID == BONUS_ACTION_BANK_CREDITS && iActionBankFeature == FEATURE_LADDER)
			{
				StartActionBankFreeGames();
			}
			else if (iBonusID == BONUS_ACTION_BANK_CREDITS)
			{
				m_i64BonusWinAmount = pMath.GetActionBankCreditAward() * m_iBetPerLine;
				if (!bInstaSpinsEnabled)
					pSprite_ActionBankTimer.QueuePlaySound(fTime, assetMap_ActionBank.sample_ABTB7_AB_CreditWinFixed);
				pSprite_ActionBankTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 10.0f : PRIZE_SHOW_DURATION);
			}
			else if (iBonusID == BONUS_HOT_ZONE)
			{
				InitHotZones(fTime);
			}
			else
			{
				mc_Jackpot.SetSessionInfo(pMath.GetJackpotMatchPrizeList(), 0.0f, 500.0f);
				pickemBonus_Jackpot.ResetState();
			}
		}

		/// <summary>
		/// The math's pattern of blocks drops on the reels, and the wild hits play as they land.
		/// </summary>
		private void InitHotZones(float fTime)
		{
			pList_HotZoneWilds = pMath.GetHotZoneWildLocations();
			pHotZones.CreateHotZones(pList_HotZoneWilds);
			bShowHotZones = true;
			if (bInstaSpinsEnabled)
			{
				pSprite_ActionBankTimer.QueueDummyAction(fTime, 10.0f);
				return;
			}
			pSprite_ActionBankTimer.QueuePlaySound(fTime, assetMap_ActionBank.sample_ABTB7_AB_HotZoneDrop);
			float fDuration = pHotZones.TriggerDropAnimations(fTime) + pHotZones.TriggerWildHitAnimations(fTime);
			pSprite_ActionBankTimer.QueueDummyAction(fTime, fDuration);
		}

		/// <summary>
		/// The action bank reels take the main reels' place; the ladder starts on its first step.
		/// </summary>
		private void StartActionBankFreeGames()
		{
			iLadderStep = 0;
			iActionBankGamesLeft = ACTION_BANK_FREE_GAMES;
			bActionBankSpinning = false;
			ShowActionBankReels(true);
			if (!bInstaSpinsEnabled)
				assetMap_ActionBank.sample_ABTB7_AB_TransIn.Play();
		}

		private void ShowActionBankReels(bool bShow)
		{
			pListReelSets.At(HydraCommonSlotEnums.REEL_SET_MAIN).SetIsVisible(!bShow);
			pListReelSets.At(REEL_SET_ACTION_BANK).SetIsActive(bShow);
			pListReelSets.At(REEL_SET_ACTION_BANK).SetIsVisible(bShow);
		}

		private void SpinActionBankFreeGame()
		{
			bActionBankSpinning = true;
			pGame_ActionBank.Spin(bInstaSpinsEnabled ? 0.0f : 500.0f);
		}

		/// <summary>
		/// A free game showing the mini game's action bank symbol on its pay bar climbs the ladder
		/// a step; after the last game the step's prize is paid times the bet per line.
		/// </summary>
		private void HandleActionBankGameLanded()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			bActionBankSpinning = false;
			iActionBankGamesLeft--;
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				if (GetSymbolImageIndex(REEL_SET_ACTION_BANK, iReel, PAY_BAR_ROW) == ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_MINI_GAME_ACTION_BANK)
				{
					iLadderStep++;
					if (!bInstaSpinsEnabled)
						pSprite_ActionBankTimer.QueuePlaySound(fTime, assetMap_ActionBank.samples_AB_Multiplier[iLadderStep - 1]);
					break;
				}
			}
			if (iActionBankGamesLeft == 0)
			{
				m_i64BonusWinAmount = pMath.GetActionBankFreeGamesLadderPrize(iLadderStep) * m_iBetPerLine;
				ShowActionBankReels(false);
				if (!bInstaSpinsEnabled)
					pSprite_ActionBankTimer.QueuePlaySound(fTime, assetMap_ActionBank.sample_ABTB7_AB_CreditWinFixed);
			}
			pSprite_ActionBankTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 10.0f : PRIZE_SHOW_DURATION);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			int iBonusID = GetCurrentBonusID();
			if (bActionBankPaid || (iBonusID != BONUS_ACTION_BANK_CREDITS && iBonusID != BONUS_HOT_ZONE && iBonusID != BONUS_JACKPOT))
			{
				return;
			}

			if (!bBoxPicked)
			{
				pickemBonus_Boxes.Update();
				pickemBonus_Boxes.UpdateBonus();
				if (!pickemBonus_Boxes.IsFinished())
				{
					return;
				}
				bBoxPicked = true;
				mc_Boxes.HidePickemAssets(PhantomUtil.PhantomGetTimeMS(), 300.0f);
				InitActionBankFeature(iBonusID);
			}

			pSprite_ActionBankTimer.Update();
			if (iActionBankGamesLeft > 0)
			{
				if (!bActionBankSpinning && pSprite_ActionBankTimer.ActionsComplete())
					SpinActionBankFreeGame();
				return;
			}
			if (iBonusID == BONUS_JACKPOT)
			{
				pickemBonus_Jackpot.Update();
				pickemBonus_Jackpot.UpdateBonus();
				if (!pickemBonus_Jackpot.IsFinished())
				{
					return;
				}
				// The level with three ticks pays its jackpot.
				m_i64BonusWinAmount = pMath.GetJackpotValue(mc_Jackpot.iWinningPrize) * m_iBetPerLine;
				mc_Jackpot.HidePickemAssets(PhantomUtil.PhantomGetTimeMS(), 500.0f);
			}
			else if (!pSprite_ActionBankTimer.ActionsComplete())
			{
				return;
			}
			else if (iBonusID == BONUS_HOT_ZONE)
			{
				int iSetID = GetAppropriateReelSet();
				foreach (SlotSymbolPosition pPos in pList_HotZoneWilds)
				{
					SetSymbolType(iSetID, pPos.reel, pPos.row, ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_HOT_ZONE_WILD);
				}
				pHotZones.FadeBlockLayer(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 300.0f);
			}
			bActionBankPaid = true;
			CheckPayoutStatus();
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			int iBonusID = GetCurrentBonusID();
			if (iBonusID == BONUS_ACTION_BANK_CREDITS || iBonusID == BONUS_HOT_ZONE || iBonusID == BONUS_JACKPOT)
			{
				// The pick updates its boxes itself; once picked they fade out here.
				if (bBoxPicked)
					mc_Boxes.Update();
				mc_Boxes.Draw();
			}
			if (bBoxPicked && iBonusID == BONUS_JACKPOT)
			{
				pickemBonus_Jackpot.Draw();
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bShowHotZones = false;
		}
		#endregion

		#region RENDER
		public override void RenderReelPlateLayer()
		{
			pSprite_Background.Update();
			pSprite_Background.Draw();
			base.RenderReelPlateLayer();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			if (bShowHotZones)
			{
				pHotZones.UpdateBlockGraphcs();
				pHotZones.DrawBlockGraphics();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_ReelFrame.Update();
			pSprite_ReelFrame.Draw();
		}
		#endregion
	}
}
