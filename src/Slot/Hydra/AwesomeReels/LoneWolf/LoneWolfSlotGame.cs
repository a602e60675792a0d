/*
 * A six-reel, four-row slot game that builds its reels, symbols, pay charts and celebrations from
 * two asset maps: the shared family map and the game's own map. The init steps rely on order: the
 * dimensions come first, then the asset maps, then the math model, whose pays and loader the
 * symbol and reel set steps read. Each reel set calls back into GetMultiplierForPayout when it
 * pays. A burst round is queued before the pays. It turns the math's chosen places into wilds,
 * then waits on a timer sprite before handing control back through CheckPayoutStatus.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf
{
	/// <summary>
	/// Six reels of four rows on the 80 lines of the 6x4 machines, on the awesome reels family's
	/// art. The math fills its multiplier clumps each spin; the multiplier symbols shown multiply
	/// the spin's line pays. A burst symbol bursts before the pays: the math places wilds on the
	/// places that show a plain symbol, as many as it draws for their count. Three or more bonus
	/// symbols give the math's free spins, which three more retrigger.
	/// </summary>
	public class LoneWolfSlotGame : HydraCommonSlotGame
	{
		#region CONST
		private const int NUM_REELS = 6;
		private const int NUM_ROWS = 4;
		private const int NUM_PAYLINES = 80;
		/// <summary>
		/// FreeSpinTriggerConditionsMet compares the bonus symbol count on the reel set in play
		/// against this minimum. The math then turns that same count into initial or retrigger
		/// spins.
		/// </summary>
		private const int BONUS_SYMBOLS_NEEDED = 3;

		/// <summary>
		/// The burst's bonus round id, made for this build.
		/// </summary>
		public const int BONUS_BURST = 1;

		/// <summary>
		/// The multiples of the 2x to 20x symbols.
		/// </summary>
		private static readonly int[] MULTIPLIERS = { 2, 3, 5, 10, 20 };
		#endregion

		private HydraAwesomeReelsAssetMap assetMap_AwesomeReels;
		private LoneWolfAssetMap assetMap_LoneWolf;
		/// <summary>
		/// Holds the same object as mathModel, kept under its own type so that InitBonus can reach
		/// GetWildPlacement.
		/// </summary>
		private LoneWolfMathModel pMath;

		private PhantomSprite pSprite_ReelFrame;
		/// <summary>
		/// A single timer is reused for every burst; InitBonus clears its queued actions before
		/// scheduling new ones.
		/// </summary>
		private PhantomSprite pSprite_BurstTimer = new PhantomSprite();
		/// <summary>
		/// Replaced by the math's list, or left cleared, on each burst, so it only ever holds the
		/// current burst's wild places.
		/// </summary>
		private List<SlotSymbolPosition> pList_BurstWilds = new List<SlotSymbolPosition>();

		public LoneWolfSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Lone Wolf";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_LoneWolf.pSample_WolfIntro;
		}

		#region INIT
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// The dimensions are set before the base class builds anything from them.
			iNumberOfReels = NUM_REELS;
			iNumberOfRows = NUM_ROWS;
			m_iNumberOfPaylines = NUM_PAYLINES;
			// The bet line count equals all 80 lines, so every line is always bet.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			fBaseReelStopTime = 200.0f;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			// The family map must exist before InitSymbolLists and InitReelSet run, because
			// GetReelRect reads its coordinate loader.
			assetMap_AwesomeReels = new HydraAwesomeReelsAssetMap(atlas);
			assetMapManager.Add(assetMap_AwesomeReels);
			assetMap_LoneWolf = new LoneWolfAssetMap(atlas);
			assetMapManager.Add(assetMap_LoneWolf);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = new LoneWolfMathModel();
			mathModel = pMath;
			// The loader is attached before InitMathVars, which reads the math from it.
			mathModel.SetMathLoader(assetMap_LoneWolf.mathLoader);
			mathModel.InitMathVars();
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_80_Lines_Blade_6x4();
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			// Symbol size comes from reel 0 alone: full reel width and a quarter of its height.
			// For example, a reel 400 units tall gives symbols 100 units tall.
			PhantomRect rReel = GetReelRect(0);
			pSymbols_Main = new HydraSymbol[LoneWolfSlotEnums.SYMBOL_COUNT];
			pSymbols_Free = new HydraSymbol[LoneWolfSlotEnums.SYMBOL_COUNT];
			// Main and free spin symbols share the same ids and pays and differ only in their
			// animations.
			for (int i = 0; i < LoneWolfSlotEnums.SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = CreateSymbol(i, assetMap_LoneWolf.pAnims_Main[i], rReel);
				pSymbols_Free[i] = CreateSymbol(i, assetMap_LoneWolf.pAnims_Free[i], rReel);
			}
		}

		private HydraSymbol CreateSymbol(int iSymbol, AnimatingTileMap pAnim, PhantomRect rReel)
		{
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, pAnim, rReel.w, rReel.h / NUM_ROWS);
			// Reads pays from mathModel, so InitMathModel must already have run.
			pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbol));
			pSymbol.SetWildBehavior(iSymbol == LoneWolfSlotEnums.SYMBOL_WILD);
			pSymbol.SetIsBonusSymbol(iSymbol == LoneWolfSlotEnums.SYMBOL_BONUS);
			return pSymbol;
		}

		/// <summary>
		/// The reels' places, the first lines of the family's coordinates.
		/// </summary>
		private PhantomRect GetReelRect(int iReelID)
		{
			return assetMap_AwesomeReels.coordLoader.GetRect(iReelID);
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			LoneWolfReelSet pReelSet = new LoneWolfReelSet(assetMap_LoneWolf.pPart_MoonAnim, assetMap_LoneWolf.pPart_WolfAnim);
			// These two delegates tie the reel set back to this game for landing events and for
			// the multiplier applied to its line pays.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new HydraAwesomeReelsPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable, assetMap_AwesomeReels.pAEComp_GoldFrame));

			for (int i = 0; i < iNumberOfReels; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetReelRect(i));
				pReel.SetReelStopSound(assetMap_AwesomeReels.pSample_Reelstop);
				pReelSet.Add(pReel);
			}

			// Only the main set starts active, visible and broadcasting line info; every other
			// set, such as the free spin set, starts hidden and idle.
			bool bIsBaseSet = (iSetID == HydraCommonSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_LoneWolf.pTexture_BSReelPlate;
			freeSpinReelPlateDrawable = assetMap_LoneWolf.pTexture_FSReelPlate;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			pSprite_ReelFrame = new PhantomSprite(assetMap_AwesomeReels.pTexture_ReelFrame);
			pSprite_ReelFrame.SetMidPosition(0.5f, 0.5f);
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			// Each page is the family's background with the game's pieces over it.
			PhantomRect pRect = new PhantomRect(0, 0, 1, 1);
			for (int iPage = 0; iPage < assetMap_LoneWolf.pList_PayChartTextures.Size(); iPage++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_AwesomeReels.pTexture_HelpBackground);
				PhantomTexture[] pPieces = assetMap_LoneWolf.pList_PayChartTextures.At(iPage);
				// The rect list may be shorter than the texture list. A page without rects, or a
				// piece past the end of its page's rects, falls back to the full-page rect (0, 0,
				// 1, 1).
				PhantomRect[] pRects = iPage < assetMap_LoneWolf.pList_PayChart_Rects.Size() ? assetMap_LoneWolf.pList_PayChart_Rects.At(iPage) : null;
				for (int i = 0; i < pPieces.Length; i++)
				{
					m_pPaychartObject.AddElementTexture(pPieces[i], pRects != null && i < pRects.Length ? pRects[i] : pRect, iPage, false, 1);
				}
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			HydraAwesomeReelsCelebrations pCelebrations = new HydraAwesomeReelsCelebrations(m_bShowAsCash);
			pCelebrations.InitBaseSamples(assetMap_AwesomeReels.pSamples_AwesomeBangupLoop, assetMap_AwesomeReels.pSamples_AwesomeBangupStinger);
			pCelebrations.InitializeBigWinCelebration(assetMap_AwesomeReels.pPart_BigWin, assetMap_AwesomeReels.pPart_BigWinCoinSpray, assetMap_AwesomeReels.pSample_AwesomeBigWinNew2, assetMap_AwesomeReels.pSample_AwesomeSuperBigWin);
			pCelebrations.InitializeWinningCelebration(assetMap_AwesomeReels.pAEComp_Winning, assetMap_AwesomeReels.pAEComp_WinningExit, assetMap_AwesomeReels.pPart_WinningCoinSpray, assetMap_AwesomeReels.pPart_BigWinSparkles, assetMap_AwesomeReels.pSample_AwesomeWinningNew2);
			pCelebrations.InitFreeSpinSamples(assetMap_LoneWolf.pSample_WolfFreeSpinLoop, assetMap_AwesomeReels.pSamples_AwesomeBangupLoop[0], assetMap_AwesomeReels.pSamples_AwesomeBangupStinger[0]);
			// One win step (wins in total bets) per bang-up sample, with its count-up time (ms):
			// values made for this build.
			pCelebrations.SetWinAmountsAndCountupDurations(new int[] { 0, 6, 12, 18, 25 }, new float[] { 2000f, 4000f, 6000f, 8000f, 10000f });
			pSlotCelebrationManager = pCelebrations;
		}
		#endregion

		#region MULTIPLIERS
		/// <summary>
		/// The multiplier symbols the reels show multiply the line pays together.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			// The result starts at 1, so a spin with no multiplier symbols leaves pays unchanged.
			int iMultiplier = 1;
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				// Rows are read from 1 through iNumberOfRows, the same range every scan in this
				// class uses.
				for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
				{
					int iSymbol = pSet.GetSymbolImageIndex(iReel, iRow);
					// This depends on the 2X through 20X ids being contiguous and in the same
					// order as MULTIPLIERS. Each one found multiplies the total, so a 3x and a 5x
					// give 15, and two 20x symbols give 400.
					if (iSymbol >= LoneWolfSlotEnums.SYMBOL_MULT_2X && iSymbol <= LoneWolfSlotEnums.SYMBOL_MULT_20X)
					{
						iMultiplier *= MULTIPLIERS[iSymbol - LoneWolfSlotEnums.SYMBOL_MULT_2X];
					}
				}
			}
			return iMultiplier;
		}
		#endregion

		#region FREE SPINS
		protected override bool OneTriggerSymbolPerReelMax()
		{
			// Answers true to the base class's one-trigger-symbol-per-reel question, which applies
			// to the bonus counts below.
			return true;
		}

		protected override bool FreeSpinTriggerConditionsMet()
		{
			// Counts on the reel set currently in play, so the same test serves base spins and
			// free spins.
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

		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			assetMap_LoneWolf.pSample_WolfFreeSpinIntro.Play();
			assetMap_AwesomeReels.pSample_AwesomeBonusTriggered.Play();
		}

		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			assetMap_LoneWolf.pSample_WolfFreeSpinOutro.Play();
		}
		#endregion

		#region BURST
		/// <summary>
		/// A burst symbol shown bursts before the pays.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			// One burst round is queued however many burst symbols show: two bursts still give a
			// single round.
			if (CountSymbolOnReels(GetAppropriateReelSet(), LoneWolfSlotEnums.SYMBOL_BURST) > 0)
			{
				AddBonusToQueue(CreateBonusInformation(BONUS_BURST, false, false), theQueue);
			}
		}

		private int CountSymbolOnReels(int iSetID, int iSymbol)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);
			int iCount = 0;
			// A plain count over every shown place. It is used here only to test for a burst
			// symbol at all.
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
				for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
					if (pSet.GetSymbolImageIndex(iReel, iRow) == iSymbol)
						iCount++;
			return iCount;
		}

		/// <summary>
		/// The places of plain pay symbols (neither wild, bonus nor awesome symbols), where the
		/// burst's wilds may land.
		/// </summary>
		private List<SlotSymbolPosition> GetBurstLocations(int iSetID)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);
			List<SlotSymbolPosition> pList = new List<SlotSymbolPosition>();
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
				{
					int iSymbol = pSet.GetSymbolImageIndex(iReel, iRow);
					// The id range lies strictly between wild and bonus. Places already wild, and
					// the bonus symbol's places, are never picked.
					if (iSymbol > LoneWolfSlotEnums.SYMBOL_WILD && iSymbol < LoneWolfSlotEnums.SYMBOL_BONUS)
					{
						pList.Add(new SlotSymbolPosition(iReel, iRow));
					}
				}
			}
			return pList;
		}

		public override void InitBonus()
		{
			base.InitBonus();
			// The base class sets up every bonus; only the burst continues past this point.
			if (GetCurrentBonusID() != BONUS_BURST)
			{
				return;
			}

			int iSetID = GetAppropriateReelSet();
			List<SlotSymbolPosition> pLocations = GetBurstLocations(iSetID);
			// Clearing first means that a burst with fewer than two plain places sets no wilds and
			// plays no wild sound, instead of reusing the previous burst's places.
			pList_BurstWilds.Clear();
			// The math has a table for two to twenty four places.
			if (pLocations.Count >= 2)
			{
				pList_BurstWilds = pMath.GetWildPlacement(iSetID, pLocations);
			}
			foreach (SlotSymbolPosition pPos in pList_BurstWilds)
			{
				// The wilds are written into the reel set before the pays are checked, so the line
				// pays count them as wilds.
				SetSymbolType(iSetID, pPos.reel, pPos.row, LoneWolfSlotEnums.SYMBOL_WILD);
			}

			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_BurstTimer.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				// With a start time T, the burst sound plays at T. The wild sound follows at T +
				// 500, and only when wilds were placed.
				pSprite_BurstTimer.QueuePlaySound(fTime, assetMap_AwesomeReels.pSample_AwesomeBurstNew2);
				if (pList_BurstWilds.Count > 0)
				{
					pSprite_BurstTimer.QueuePlaySound(fTime + 500.0f, assetMap_AwesomeReels.pSample_ExpandingWild);
				}
			}
			// The dummy action holds the round open for 1500 ms, or 10 ms with insta spins, which
			// also skip both sounds.
			pSprite_BurstTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 10.0f : 1500.0f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() == BONUS_BURST)
			{
				// Ticked on each update of the burst round; once every queued action has finished,
				// the round hands on to the payout check.
				pSprite_BurstTimer.Update();
				if (pSprite_BurstTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}
		#endregion

		#region RENDER
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			// Drawn after the base overlay, so the reel frame sits on top of it.
			pSprite_ReelFrame.Update();
			pSprite_ReelFrame.Draw();
		}
		#endregion
	}
}
