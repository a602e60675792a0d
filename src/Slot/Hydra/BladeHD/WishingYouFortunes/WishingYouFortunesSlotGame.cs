using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WishingYouFortunes
{
	/// <summary>
	/// Wishing You Fortunes: five reels of four rows on the Blade 40 lines. The math's wild
	/// feature turns a few of the landed symbols (never on the first reel) wild each spin. A coin
	/// landing in the base game starts the Winning Fortunes bar (WinningFortunesAssetMap): the
	/// horizontal reel spins to the math's stop; a wild there places the math's wilds (a bonus
	/// symbol keeping its role), a plain symbol turns the wheel to the spin's progressive, paid
	/// times the total bet. Three or
	/// more bonus symbols start the pick: five coloured cards, each a free spin scenario (25, 15,
	/// 10, 8 or 5 spins, the math's free spin options); the picked one gives its spins, its colour's
	/// tiger wild and the red envelope's credits (the math's combo pay of the scenario, richer for a
	/// four or five symbol trigger), paid with the first free spin. Each free spin draws the
	/// scenario's multiplier of all its line pays. A free spin round that wins less than the bonus
	/// guarantee (times the total bet) is topped up to it.
	/// </summary>
	public class WishingYouFortunesSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		// The symbols as the asset map lists them (the wild, A to K, the bonus, the coin and the
		// special wild and bonus the bar places).
		private const int SYMBOL_COUNT = WishingYouFortunesSlotEnums.SYMBOL_COUNT;
		private const int REEL_COUNT = WishingYouFortunesSlotEnums.NUM_REELS;
		private const int ROW_COUNT = WishingYouFortunesSlotEnums.NUM_ROWS;

		// Places in the game's coord file (WishingYouFortuneCoords), made for this build, but for
		// the names the asset map reads (the reel clip, the pick cards and the pick's titles).
		private const int COORD_SYMBOL = 7;
		private const int COORD_WINSTACK_PANEL = 8;
		private const int COORD_WINSTACK_REEL_1 = 9;
		private const int COORD_WINSTACK_LINE_TEXT = 14;
		private const int COORD_WINSTACK_PAYS_TEXT = 15;
		private const int COORD_WINSTACK_PAYS_ICON = 16;
		private const int COORD_WINSTACK_MINI_TEXT = 17;
		private const int COORD_BONUS_TRIGGERED = 18;
		private const int COORD_FREE_SPINS = 19;
		private const int COORD_FREE_SPINS_COUNT = 20;
		private const int COORD_TOUCH_TO_START = 21;
		private const int COORD_MULTIPLIER = 22;

		// The wheel's progressive is paid as a line of this index (made for this build, apart from
		// the red envelope's).
		private const int WHEEL_PAYLINE_ID = WishingYouFortunesSlotEnums.RED_ENVELOPE_PAYLINE_ID - 1;

		// The steps of the way into the free spins: the trigger, the cards shown, the pick, the award.
		private const int TRANS_IN_TRIGGERED = 0;
		private const int TRANS_IN_PICKING = 1;
		private const int TRANS_IN_PICKED = 2;
		private const int TRANS_IN_AWARD = 3;

		protected WishingYouFortunesAssetMap assetMap_WYF;
		protected WinningFortunesAssetMap assetMap_WF;

		private WishingYouFortunesPickmMediaController pPickController;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_Multiplier;
		private PhantomSprite pSprite_PickTransition;

		private int iTransInStep;
		private bool bShowingPick = false;
		private int iScenario = WishingYouFortunesSlotEnums.FS_SCENARIO_25_SPINS;
		private int iTriggerBonusSymbols;
		private long i64RedEnvelopeCredits;
		private long i64WheelCredits;
		private int iLinePayMultiplier = 1;
		private List<SlotSymbolPosition> pList_RandomWilds = new List<SlotSymbolPosition>();

		public WishingYouFortunesSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Wishing You Fortunes";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_WYF.pSample_WishingYouIntro;
		}

		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			return assetMap_WYF = new WishingYouFortunesAssetMap(atlas);
		}

		/// <summary>The Winning Fortunes bar and wheel's own asset map, after the game's.</summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_WF = new WinningFortunesAssetMap(atlas, bInstaSpinsEnabled);
			assetMapManager.Add(assetMap_WF);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new WishingYouFortunesMathModel();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_WYF.pMathLoader_WishingYouFortunes;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_WYF.pCoordLoader_WishingYouFortunes;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			return assetMap_WYF.GetShadowTextureForPaylinerenderer(!m_bDoingFreeSpins);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader c = GetCoordLoader();
			PhantomFont font = assetMap_WYF.pFont_RetriggerFont;

			pSprite_ReelPlate = assetMap_WYF.pSprite_ReelPlate;
			pSprite_BonusTriggered = PhantomSpriteFactory.CreateFontSprite(font, c.GetMidPoint(COORD_BONUS_TRIGGERED), 0f, "BONUS TRIGGERED", c.GetRect(COORD_BONUS_TRIGGERED).w);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateFontSprite(font, c.GetMidPoint(COORD_FREE_SPINS), 0f, "FREE SPINS", c.GetRect(COORD_FREE_SPINS).w);
			pSprite_FreeSpinsCount = PhantomSpriteFactory.CreateFontSprite(font, c.GetMidPoint(COORD_FREE_SPINS_COUNT), 0f, "0", c.GetRect(COORD_FREE_SPINS_COUNT).w);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateFontSprite(font, c.GetMidPoint(COORD_TOUCH_TO_START), 0f, "TOUCH TO START", c.GetRect(COORD_TOUCH_TO_START).w);
			pSprite_Multiplier = PhantomSpriteFactory.CreateFontSprite(assetMap_WYF.pFont_AllLinePayMultiFont, c.GetMidPoint(COORD_MULTIPLIER), 0f, "1X", c.GetRect(COORD_MULTIPLIER).w);
			pSprite_Celebration = PhantomSpriteFactory.CreateAnimatingAECompSprite(new AnimatingAEComposition(), _CENTER, 0f);

			pPickController = new WishingYouFortunesPickmMediaController(assetMap_WYF, mathModel as WishingYouFortunesMathModel);
			pSprite_PickTransition = PhantomSpriteFactory.CreateTextureSprite(assetMap_HydraBase.pTexture_whiteBox, _CENTER, 0f);
			pPickController.TranstionSprite = pSprite_PickTransition;

			WishingYouFortunesMathModel math = mathModel as WishingYouFortunesMathModel;
			assetMap_WF.iIndexOfProgSymbol = WishingYouFortunesSlotEnums.SYMBOL_PROG;
			assetMap_WF.iIndexOfSpecialWildSymbol = WishingYouFortunesSlotEnums.SYMBOL_WILD_SPECIAL;
			assetMap_WF.iIndexOfSpecialBonusSymbol = WishingYouFortunesSlotEnums.SYMBOL_BONUS_SPECIAL;
			assetMap_WF.CheckPayoutStatus = CheckPayoutStatus;
			assetMap_WF.SetUpSpinningBarBonus(math.GetHorizontalReelProbs());
			assetMap_WF.SetupWheelFeature(bInstaSpinsEnabled);
			assetMap_WF.SetUpDictionaryForWildPlacement(WishingYouFortunesSlotEnums.SYMBOL_BONUS, assetMap_WYF.pAeComp_SymbolBonusWildAECompData);
			assetMap_WF.SetProgressivePrizes(math.GetProgressivePrizes(), GetTotalBetAmount(false), m_iBetPerLine);
		}

		/// <summary>The bar places its wilds on the base reels.</summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();
			assetMap_WF.pSet_Base = pListReelSets.At(HydraBladeSlotGameEnums.REEL_SET_MAIN);
			assetMap_WF.pSet_Free = pListReelSets.At(HydraBladeSlotGameEnums.REEL_SET_FREE);
		}

		protected override void InitSymbolLists()
		{
			AnimatingTileMap[] main = new AnimatingTileMap[SYMBOL_COUNT];
			AnimatingTileMap[] free = new AnimatingTileMap[SYMBOL_COUNT];
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				// The asset map gives no still art to the symbols the reels never show (and the free
				// set none past the wild): a blank one, or the base symbol's.
				main[i] = assetMap_WYF.pAnimTileMap_MainStaticSymbols[i] ?? new AnimatingTileMap(null);
				free[i] = i < assetMap_WYF.pAnimTileMap_FreeStaticSymbols.Length && assetMap_WYF.pAnimTileMap_FreeStaticSymbols[i] != null ? assetMap_WYF.pAnimTileMap_FreeStaticSymbols[i] : main[i];
			}
			InitSymbolLists(GetCoordLoader().GetRect(COORD_SYMBOL), SYMBOL_COUNT, main, free, WishingYouFortunesSlotEnums.SYMBOL_WILD, WishingYouFortunesSlotEnums.SYMBOL_BONUS);

			HydraSymbol[][] sets = new HydraSymbol[][] { pSymbols_Main, pSymbols_Free };
			foreach (HydraSymbol[] syms in sets)
			{
				syms[WishingYouFortunesSlotEnums.SYMBOL_WILD_SPECIAL].SetWildBehavior(true, false);
				syms[WishingYouFortunesSlotEnums.SYMBOL_WILD_SPECIAL].SetAECompAsSymbolAnimation(assetMap_WF.pAeComp_WildSymbol);
				syms[WishingYouFortunesSlotEnums.SYMBOL_BONUS_SPECIAL].SetWildBehavior(true, false);
				syms[WishingYouFortunesSlotEnums.SYMBOL_BONUS_SPECIAL].SetIsBonusSymbol(true);
				syms[WishingYouFortunesSlotEnums.SYMBOL_BONUS_SPECIAL].SetIsScatterSymbol(true);
				syms[WishingYouFortunesSlotEnums.SYMBOL_BONUS_SPECIAL].SetScattersMustBeAdjacentBehavior(false);
				syms[WishingYouFortunesSlotEnums.SYMBOL_BONUS_SPECIAL].SetAECompAsSymbolAnimation(assetMap_WYF.pAeComp_SymbolBonusWildAECompData);
				syms[WishingYouFortunesSlotEnums.SYMBOL_PROG].SetAECompAsSymbolAnimation(assetMap_WF.pAeComp_SymbolProgressiveBonus);
			}
			pSymbols_Main[WishingYouFortunesSlotEnums.SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_WYF.pAeComp_SymbolWildAECompData);
			pSymbols_Main[WishingYouFortunesSlotEnums.SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_WYF.pAeComp_SymbolBonusAECompData);
			pSymbols_Free[WishingYouFortunesSlotEnums.SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_WYF.GetTigerAEForFSScenario(iScenario));
			pSymbols_Free[WishingYouFortunesSlotEnums.SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap_WYF.pAeComp_SymbolFSBonusAECompData);
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
		}

		/// <summary>The win stack: a mini reel a reel over a blank panel, its line number and pays in the game's fonts.</summary>
		protected override void InitWinstack()
		{
			CoordLoader c = GetCoordLoader();
			PhantomArrayList<PhantomRect> pRects = GetCoordRects(COORD_WINSTACK_REEL_1, REEL_COUNT);
			pWinstack = new HydraWinstack(assetMap_HydraBase.pTexture_whiteBox, c.GetRect(COORD_WINSTACK_PANEL), 1f);
			pWinstack.InitGridWithPhantomFont(assetMap_HydraBase.pTexture_whiteBox, c.GetRect(COORD_SYMBOL), pRects, ROW_COUNT, assetMap_WYF.pFont_RetriggerFont, 1f, c.GetRect(COORD_WINSTACK_MINI_TEXT), 0, 1, 2);
			pWinstack.InitLineText(assetMap_WYF.pFont_RetriggerFont, c.GetRect(COORD_WINSTACK_LINE_TEXT), 0.5f);
			pWinstack.InitWinningSymbolArea(pRects, 0.3f, c.GetRect(COORD_WINSTACK_LINE_TEXT), c.GetRect(COORD_WINSTACK_LINE_TEXT));
			pWinstack.InitPaysAreaForFonts(assetMap_WYF.pFont_RetriggerFont, c.GetRect(COORD_WINSTACK_PAYS_TEXT), 1f, assetMap_WYF.pFont_RetriggerFont, c.GetRect(COORD_WINSTACK_PAYS_ICON));
			for (int i = 0; i < SYMBOL_COUNT; i++)
			{
				pWinstack.SetWinstackAnimatingTilemapForSymbol(i, (assetMap_WYF.pAnimTileMap_MainStaticSymbols[i] ?? new AnimatingTileMap(null)).Clone(), 0);
			}
		}

		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("WishingYouFortunes");
		}

		public override void InitCelebrations()
		{
			HydraBladeSlotCelebrationsHD cels = new HydraBladeSlotCelebrationsHD(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			pSlotCelebrationManager = cels;
		}

		public override void UpdateGame()
		{
			base.UpdateGame();
			pPickController.Update();
			assetMap_WF.pSpinningBar.Update();
		}

		public override void RenderReelPlateLayer()
		{
			UpdateAndDraw(pSprite_ReelPlate, assetMap_WYF.pSprite_FSReelPlate, assetMap_WYF.pSprite_ReelFrame, assetMap_WYF.pSprite_FSReelFrame);
			pWinstack.Draw();
			assetMap_WF.RenderReelPlateLayer();
			base.RenderReelPlateLayer();
		}

		/// <summary>The bar, its info text and the progressive meters under the base game's symbols.</summary>
		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			assetMap_WF.RenderPreSymbolLayer(!m_bDoingFreeSpins);
		}

		/// <summary>The wilds the bar places, over the symbols.</summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			assetMap_WF.UpdateAndDrawSymbolOverlayLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			UpdateAndDraw(assetMap_WYF.pSprite_AllLinePayInfoText, pSprite_Multiplier, assetMap_WYF.pSprite_Retrigger, pSprite_BonusTriggered, pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart);
		}

		/// <summary>The pick is drawn over the game while it shows.</summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			assetMap_WF.UpdateAndDrawTranstion();
			if (bShowingPick)
			{
				pPickController.Draw();
			}
			pSprite_PickTransition.Update();
			pSprite_PickTransition.Draw();
		}

		//////////////////////////////////////////////////////////////////
		//// Random wilds and the line pay multiplier                   ////
		//////////////////////////////////////////////////////////////////

		/// <summary>Each free spin draws the scenario's multiplier of its line pays.</summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			assetMap_WF.ResetWinningFortunesSpinBasedVariables();
			assetMap_WF.UpdateInfoTextFontForChangeOfBet(GetTotalBetAmount(false), m_iBetPerLine);
			i64WheelCredits = 0;
			pList_RandomWilds.Clear();
			iLinePayMultiplier = m_bDoingFreeSpins ? (mathModel as WishingYouFortunesMathModel).GetWildMultiplier(iScenario) : 1;
			pSprite_Multiplier.SetText(iLinePayMultiplier + "X");
			pSprite_Multiplier.SetFadeLevel(m_bDoingFreeSpins ? 1f : 0f);
			if (m_bDoingFreeSpins && iLinePayMultiplier > 1 && !bInstaSpinsEnabled)
			{
				assetMap_WYF.pSample_MultiplierSelectTones[System.Math.Min(iLinePayMultiplier, assetMap_WYF.pSample_MultiplierSelectTones.Length) - 1].Play();
			}
		}

		public override int GetMultiplierForPayout()
		{
			return iLinePayMultiplier;
		}

		/// <summary>
		/// The math's wild feature is drawn as the first reel lands (the math has set the spin's
		/// stops by then); each reel turns its drawn places wild as it lands, before the pays.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			if (iReelID == 0)
			{
				pList_RandomWilds = (mathModel as WishingYouFortunesMathModel).GetRandomWildPositions(m_bDoingFreeSpins);
			}
			foreach (SlotSymbolPosition pos in pList_RandomWilds)
			{
				if (pos.reel == iReelID)
				{
					pListReelSets.At(iSetID).GetReel(iReelID).SetSymbolType(pos.row, WishingYouFortunesSlotEnums.SYMBOL_WILD);
				}
			}
			base.HandleReelLandedEvent(iSetID, iReelID);
		}

		//////////////////////////////////////////////////////////////////
		//// The Winning Fortunes bar and wheel                         ////
		//////////////////////////////////////////////////////////////////

		/// <summary>
		/// A coin in the base game queues the bar ahead of the pays (so that the wilds it places
		/// pay): the math's stop, its wild places and the spin's progressive for the wheel.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (m_bDoingFreeSpins || GetNumberOfSymbolsOnReels(WishingYouFortunesSlotEnums.SYMBOL_PROG) == 0)
			{
				return;
			}
			WishingYouFortunesMathModel math = mathModel as WishingYouFortunesMathModel;
			assetMap_WF.AddSpinningBarBonusToQueue(AddBonusToQueue, theQueue, math.GetNextHorizontalReelStop(), math.GetRandomWildPositions(false), WishingYouFortunesSlotEnums.SYMBOL_PROG, math.GetFinalProgressivePrize());
			i64WheelCredits = assetMap_WF.GetBonusWinAmountForWheel(GetTotalBetAmount(false));
		}

		private int GetNumberOfSymbolsOnReels(int iSymbol)
		{
			HydraReelSet reelSet = pListReelSets.At(HydraBladeSlotGameEnums.REEL_SET_MAIN);
			int iCount = 0;
			for (int iReel = 0; iReel < REEL_COUNT; iReel++)
			{
				for (int iRow = 1; iRow <= ROW_COUNT; iRow++)
				{
					if (reelSet.GetHydraSymbolImage(iReel, iRow).GetIndex() == iSymbol)
					{
						iCount++;
					}
				}
			}
			return iCount;
		}

		private bool IsWinningFortunesBonus()
		{
			BonusInformation pInfo = m_CurrentBonusStack.Last();
			return pInfo == assetMap_WF.pBonus_SpinningBar || pInfo == assetMap_WF.pBonus_WildPlacement || pInfo == assetMap_WF.pBonus_WheelFeature;
		}

		public override void InitBonus()
		{
			base.InitBonus();
			if (IsWinningFortunesBonus())
			{
				assetMap_WF.InitBonus(GetCurrentBonusID());
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (IsWinningFortunesBonus())
			{
				assetMap_WF.UpdateBonus(GetCurrentBonusID());
			}
		}

		/// <summary>
		/// The wheel's progressive (times the total bet) and the red envelope's credits (with the
		/// first free spin) are paid as lines of their own.
		/// </summary>
		protected override void DoPaylinePayouts()
		{
			base.DoPaylinePayouts();
			if (i64WheelCredits > 0)
			{
				WinningLineInfo wheel = new WinningLineInfo();
				wheel.winningLineType = WinningLineTypes.BONUS;
				wheel.paylineIndex = WHEEL_PAYLINE_ID;
				wheel.creditsWon = i64WheelCredits;
				wheel.text = "PROGRESSIVE PAYS " + wheel.creditsWon;
				wheel.payboxColor = GetColorForBonusPaybox();
				pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(wheel);
				i64WheelCredits = 0;
			}
			if (!m_bDoingFreeSpins || i64RedEnvelopeCredits == 0)
			{
				return;
			}
			WinningLineInfo line = new WinningLineInfo();
			line.winningLineType = WinningLineTypes.BONUS;
			line.paylineIndex = WishingYouFortunesSlotEnums.RED_ENVELOPE_PAYLINE_ID;
			line.creditsWon = i64RedEnvelopeCredits;
			line.text = "RED ENVELOPE PAYS " + line.creditsWon;
			line.payboxColor = GetColorForBonusPaybox();
			pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(line);
			i64RedEnvelopeCredits = 0;
		}

		//////////////////////////////////////////////////////////////////
		//// Free spins                                                 ////
		//////////////////////////////////////////////////////////////////

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			assetMap_WYF.pSprite_FSReelPlate.SetFadeLevel(1f);
			assetMap_WYF.pSprite_FSReelFrame.SetFadeLevel(1f);
			assetMap_WYF.pSprite_AllLinePayInfoText.SetFadeLevel(1f);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			assetMap_WYF.pSprite_FSReelPlate.SetFadeLevel(0f);
			assetMap_WYF.pSprite_FSReelFrame.SetFadeLevel(0f);
			assetMap_WYF.pSprite_AllLinePayInfoText.SetFadeLevel(0f);
			pSprite_Multiplier.SetFadeLevel(0f);
			iLinePayMultiplier = 1;
		}

		/// <summary>The free spins are the picked card's: its count replaces the one queued at the trigger.</summary>
		public override void TriggerFreeSpins()
		{
			m_CurrentBonusStack.Last().iFreeSpinCount = pPickController.NumberOfFreeSpins;
			base.TriggerFreeSpins();
		}

		/// <summary>The trigger: the bonus triggered banner, then the pick comes in over the game.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			float fStartTime = ShowBonusTriggered();
			iTransInStep = TRANS_IN_TRIGGERED;
			iTriggerBonusSymbols = GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet());
			pPickController.ResetGFX();
			pSprite_Timer.QueueDummyAction(fStartTime, bInstaSpinsEnabled ? 10f : 1000f + pPickController.PlayIntro(fStartTime));
		}

		/// <summary>
		/// The cards come in; a touch picks the card under it (or the nearest); the picked card's
		/// scenario sets the free spins' wild, multipliers and red envelope, then the award shows
		/// until a touch.
		/// </summary>
		protected override void UpdateFSTransIn()
		{
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			switch (iTransInStep)
			{
			case TRANS_IN_TRIGGERED:
				bShowingPick = true;
				pSprite_BonusTriggered.QueueFade(fStartTime, 1f, 0f, 250f);
				pPickController.PlayActivateButtons(fStartTime);
				iTransInStep = TRANS_IN_PICKING;
				break;
			case TRANS_IN_PICKING:
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					int iPick = bInstaSpinsEnabled ? UnityEngine.Random.Range(0, WishingYouFortunesSlotEnums.FS_SCENARIO_COUNT) : GetPickedCard(PhantomUtil.GetCurrentMouseCoord());
					PickScenario(iPick);
					float fPicked = pPickController.PlayShowPicked(fStartTime, iPick) + pPickController.PlayShowUnpicked(fStartTime);
					pSprite_Timer.QueueDummyAction(fStartTime, bInstaSpinsEnabled ? 10f : fPicked);
					iTransInStep = TRANS_IN_PICKED;
				}
				break;
			case TRANS_IN_PICKED:
				pSprite_Timer.QueueDummyAction(fStartTime, bInstaSpinsEnabled ? 10f : pPickController.PlayOutro(fStartTime));
				iTransInStep = TRANS_IN_AWARD;
				break;
			default:
				bShowingPick = false;
				base.UpdateFSTransIn();
				break;
			}
		}

		/// <summary>The card a touch picks: the one under it, else the nearest.</summary>
		private int GetPickedCard(PhantomPoint touch)
		{
			int iPick = 0;
			float fBest = float.MaxValue;
			for (int i = 0; i < WishingYouFortunesSlotEnums.FS_SCENARIO_COUNT; i++)
			{
				PhantomPoint mid = assetMap_WYF.GetButtonRect(i).Center();
				float fDistance = (mid.x - touch.x) * (mid.x - touch.x) + (mid.y - touch.y) * (mid.y - touch.y);
				if (PhantomUtil.IsPointInRect(touch, assetMap_WYF.GetButtonRect(i)))
				{
					return i;
				}
				if (fDistance < fBest)
				{
					fBest = fDistance;
					iPick = i;
				}
			}
			return iPick;
		}

		/// <summary>The picked scenario: its colour's tiger wild on the free reels and its red envelope.</summary>
		private void PickScenario(int iPick)
		{
			iScenario = iPick;
			WishingYouFortunesMathModel math = mathModel as WishingYouFortunesMathModel;
			pSymbols_Free[WishingYouFortunesSlotEnums.SYMBOL_WILD].SetAECompAsSymbolAnimation(assetMap_WYF.GetTigerAEForFSScenario(iScenario));
			i64RedEnvelopeCredits = math.GetRedEnvelopeCredits(iTriggerBonusSymbols >= 4, iScenario) * m_iBetPerLine;
		}

		protected override void ShowFreeSpinsAward(float fStartTime)
		{
			pSprite_FreeSpinsCount.SetText(pPickController.NumberOfFreeSpins.ToString());
			base.ShowFreeSpinsAward(fStartTime);
		}

		protected override PhantomSprite[] GetAwardSprites()
		{
			return new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_TouchToStart };
		}

		/// <summary>The retrigger's banner over the free spins' one.</summary>
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			assetMap_WYF.pSprite_Retrigger.QueueFade(fStartTime, 0f, 1f, 250f);
			assetMap_WYF.pSprite_Retrigger.QueueFade(fStartTime + 1500f, 1f, 0f, 250f);
		}

		/// <summary>The end of the free spins: the guarantee checked, the outro, the base reels back.</summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			PlayFreeSpinsEnding(assetMap_WYF.pSample_FortuneOutro, 1500f);
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			return (mathModel as WishingYouFortunesMathModel).GetBonusGuaranteeCredits() * GetTotalBetAmount(false);
		}
	}
}
