/*
 * Configures the Neptune's Quest reel game on top of the shared double-money-burst base: its
 * symbols, paylines, math model, reel sets, sprites, sounds and test cheats. Reel set 0 drives the
 * base game and reel set 1 drives free spins. In set 1, reels 0 and 1 are each split into two
 * stacked sub-reels, and reels 2 to 4 share one large clip area. The base class calls the
 * overridden Init* methods and reads the state they fill in. Pays, ranks and the asset map must
 * exist before InitSymbolLists builds the symbols, and the reel sets must exist before
 * InitPhantomSprites sizes its per-reel sprite arrays. During free spins, spin results are
 * rewritten into large-symbol and wild versions, a kraken animation is queued as bonus ID 0, and a
 * timer cycles the free-spin stinger sounds.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.NeptunesQuest
{
	public class NeptunesQuestSlotGame : HydraDoubleMoneyBurstSlotGame
	{
		/// <summary>
		/// Never drawn; it only serves as a timer. Its queued dummy action decides when the stinger
		/// index moves on in RenderSymbolOverlayLayer.
		/// </summary>
		private PhantomSprite pSprite_FreeSpinMusicTimer;
		/// <summary>
		/// Index into fStingerTimeInterval and pSample_FreeSpinStingers. It stays in 0..4 and is
		/// reset to 0 when free spins end.
		/// </summary>
		private int iCurrentStingerCount;
		private bool bIsMusicTimerActive;

		protected NeptunesQuestAssetMap assetMap_NeptunesQuest;
		/// <summary>
		/// Indexed by symbol ID (0..55). pSymbols_Main feeds reel set 0 and pSymbols_Free feeds
		/// reel set 1.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[56];
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[56];
		/// <summary>
		/// Indexed first by reel set and then by reel. Inner arrays are allocated in
		/// InitPhantomSprites once the reel sets exist.
		/// </summary>
		private PhantomSprite[][] pSprites_BonusHits = new PhantomSprite[2][];
		/// <summary>
		/// One row of sprites for each of reels 0 and 1. Index 0 is allocated but skipped when
		/// rendering, because rows are counted from 1.
		/// </summary>
		private PhantomSprite[][] pSprites_SubReelAnticipations = new PhantomSprite[2][];
		private PhantomSprite pSprite_LargeReelAnticipation;
		private PhantomSprite pSprite_FullKraken;

		protected HydraInfotext pInfotext_Base;
		private PhantomSprite[] pSprites_Bubble = new PhantomSprite[3];

		/// <summary>
		/// Symbol type that the next top or bottom cheat tries to land. It steps 0..11 and wraps
		/// back to 0.
		/// </summary>
		private int iTriggerCycleTop;
		private int iTriggerCycleBot;

		#region Functional Structure
		/// <summary>
		/// Wait times for each free-spin stinger, using the same millisecond clock as
		/// PhantomGetTimeMS. Entry 0 starts when the free-spin transition finishes, and each later
		/// entry is used as the index advances. After entry 4 the index wraps to 0, so the waits
		/// run 16000, 6000, 14000, 4000, 16000 and then repeat.
		/// </summary>
		private float[] fStingerTimeInterval = new float[]
		{
			16000.0f,
			6000.0f,
			14000.0f,
			4000.0f,
			16000.0f
		};
		#endregion Functional Structure

		public NeptunesQuestSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Neptune's Quest";
		}

		/// <summary>
		/// Runs as bonus ID 0 during free spins. It uses reel set 1's dummy paylines to see whether
		/// any winning symbol is a wild version (12..23, 48..53 or 55). If one is, and reel 4 shows
		/// symbol 48 or 53, it plays the full kraken animation and sound. UpdateKrakenBonus then
		/// waits for the animation to finish.
		/// </summary>
		private void InitKrakenBonus()
		{
			int iReelSetID = 1;
			int iReelID = 4;
			float fTimeElapsed = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet reelSet = pListReelSets.At(iReelSetID);
			PhantomArrayList<WinningLineInfo> killLines = reelSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
			bool bFirstSymbolIsKraken = false;
			WinningLineInfo wli;
			PhantomArrayList<HydraSymbol> symbolsInLines;
			int i;
			int j;
			int k;

			// Checks every winning symbol of every line, not just the first. A match anywhere sets
			// the flag.
			for (i = 0; i < killLines.Size(); i++)
			{
				wli = killLines.At(i);
				symbolsInLines = wli.GetSymbolsInPayline();

				for (j = 0; j < wli.winningSymbolCount; j++)
				{
					k = symbolsInLines.At(j).GetIndex();

					if (IsWildVersionOfSymbolOrKraken(k))
					{
						bFirstSymbolIsKraken = true;
					}
				}
			}

			if (bFirstSymbolIsKraken)
			{
				int iNumOfBonusSymbolsAbove = reelSet.GetNumberOfSymbolsOnReel(iReelID, 48);
				int iNumOfBonusSymbolsBelow = reelSet.GetNumberOfSymbolsOnReel(iReelID, 53);

				if (iNumOfBonusSymbolsBelow > 0 || iNumOfBonusSymbolsAbove > 0)
				{
					PhantomPoint largeReelMidPoint = GetRectForLargeReels(iReelSetID).Center();
					float fDifference;
					PhantomPoint bonusSymbolMidPoint;

					// The offset moves the sprite from the symbol's midpoint to the large area's
					// midpoint. Example for symbol 48: the large-reel mid y is 300 and row 1's mid
					// y is 150, so the difference is 150. With 48 shown at row 2 (mid y 250), the
					// sprite is placed at y 400.
					if (iNumOfBonusSymbolsAbove > 0)
					{
						fDifference = largeReelMidPoint.y - reelSet.GetHydraSymbolImage(iReelID, 1).GetMidPosition().y;
						bonusSymbolMidPoint = reelSet.GetHydraSymbolImage(iReelID, reelSet.GetSymbolRowOnReel(iReelID, 48)).GetMidPosition().Clone();
						bonusSymbolMidPoint.y += fDifference;
					}
					else
					{
						fDifference = reelSet.GetHydraSymbolImage(iReelID, 6).GetMidPosition().y - largeReelMidPoint.y;
						bonusSymbolMidPoint = reelSet.GetHydraSymbolImage(iReelID, reelSet.GetSymbolRowOnReel(iReelID, 53)).GetMidPosition().Clone();
						bonusSymbolMidPoint.y -= fDifference;
					}

					pSprite_FullKraken.SetFadeLevel(1.0f);
					pSprite_FullKraken.SetMidPositionXY(largeReelMidPoint.x, bonusSymbolMidPoint.y);
					// Plays every tile once at 16.0f. UpdateKrakenBonus waits on ActionsComplete
					// of this same sprite.
					pSprite_FullKraken.QueueTileMapAnimation(fTimeElapsed, 0, pSprite_FullKraken.GetNumberOfTiles() - 1, 16.0f);
					assetMap_NeptunesQuest.pSample_TheKraken.Play();
				}
			}
		}

		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
				case 0: return "Free Spins";
				default: return string.Empty;
			}
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_NeptunesQuest = new NeptunesQuestAssetMap(atlas);
			assetMapManager.Add(assetMap_NeptunesQuest);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Paylines and their bet count are both 100. Line bet starts at the shared default.
			m_iNumberOfPaylines = 100;
			m_iLinesPerBet = 2;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			m_iNumberOfPaycharts = 8;
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();

			// Adds one paychart page for each help texture, in array order.
			for (int i = 0; i < assetMap_NeptunesQuest.pTextures_HelpPage.Length; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_NeptunesQuest.pTextures_HelpPage[i]);
			}
		}

		public override void InitMathModel()
		{
			// The asset map must already be built, because its math loader is handed to the model
			// before InitMathVars.
			mathModel = new NeptunesQuestMathClass();
			mathModel.SetMathLoader(assetMap_NeptunesQuest.ml_NeptunesQuest);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// Each symbol ID gets a row of 5 pay values, which the math model fills.
			// InitSymbolLists later hands these rows to the symbols.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];

			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSymbolPay[i] = new int[5];
			}

			(mathModel as NeptunesQuestMathClass).InitSymbolPays(iSymbolPay);
		}

		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();

			// Only IDs 0..7 are ranked here. The ranks are applied to the base-game symbols only.
			iSymbolRank[0] = 0;
			iSymbolRank[1] = 1;
			iSymbolRank[2] = 2;
			iSymbolRank[3] = 3;
			iSymbolRank[4] = 4;
			iSymbolRank[5] = 5;
			iSymbolRank[6] = 6;
			iSymbolRank[7] = 7;
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			reelPlateDrawable = assetMap_NeptunesQuest.pTexture_ReelPlateDrawable;
			freeSpinReelPlateDrawable = assetMap_NeptunesQuest.pTexture_FreeSpinReelPlateDrawable;
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_100_LinesDoubleMoneyBurst();
		}

		protected override void InitSymbolLists()
		{
			int i = 0;

			for (i = 0; i < 56; i++)
			{
				// Both 56-symbol sets use the same size values and share each pay row. Only the
				// main set receives ranks.
				HydraSymbol symbol = new HydraSymbol(i, assetMap_NeptunesQuest.pAnimTilemap_Main[i], 0.09765625f, 0.13055556f);
				symbol.SetSymbolPay(iSymbolPay[i]);
				symbol.SetSymbolRank(iSymbolRank[i]);

				pSymbols_Main[i] = symbol;
			}

			for (i = 0; i < 56; i++)
			{
				HydraSymbol symbol = new HydraSymbol(i, assetMap_NeptunesQuest.pAnimTilemap_Free[i], 0.09765625f, 0.13055556f);
				symbol.SetSymbolPay(iSymbolPay[i]);

				pSymbols_Free[i] = symbol;
			}

			// IDs 0, 24 and 36 are wild in both sets. ID 54 is set as scatter and bonus with wild
			// turned off, and it is the ID the bonus code searches for.
			pSymbols_Main[0].SetWildBehavior(true, true);
			pSymbols_Main[24].SetWildBehavior(true, true);
			pSymbols_Main[36].SetWildBehavior(true, true);
			pSymbols_Main[0].SetToAnimateOnce();
			pSymbols_Main[54].SetIsScatterSymbol(true);
			pSymbols_Main[54].SetIsBonusSymbol(true);
			pSymbols_Main[54].SetRenderBehavior(true, true);
			pSymbols_Main[54].SetWildBehavior(false, false);
			pSymbols_Main[55].SetRenderBehavior(true, true);

			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[24].SetWildBehavior(true, true);
			pSymbols_Free[36].SetWildBehavior(true, true);
			pSymbols_Free[54].SetIsScatterSymbol(true);
			pSymbols_Free[54].SetIsBonusSymbol(true);
			pSymbols_Free[54].SetWildBehavior(false, false);
			pSymbols_Free[54].SetRenderBehavior(true, true);
			pSymbols_Free[55].SetRenderBehavior(true, true);

			// In the free set, IDs 25..35 and 48..52 are marked not adjustable.
			pSymbols_Free[25].SetIsAdjustable(false);
			pSymbols_Free[26].SetIsAdjustable(false);
			pSymbols_Free[27].SetIsAdjustable(false);
			pSymbols_Free[28].SetIsAdjustable(false);
			pSymbols_Free[29].SetIsAdjustable(false);
			pSymbols_Free[30].SetIsAdjustable(false);
			pSymbols_Free[31].SetIsAdjustable(false);
			pSymbols_Free[32].SetIsAdjustable(false);
			pSymbols_Free[33].SetIsAdjustable(false);
			pSymbols_Free[34].SetIsAdjustable(false);
			pSymbols_Free[35].SetIsAdjustable(false);
			pSymbols_Free[48].SetIsAdjustable(false);
			pSymbols_Free[49].SetIsAdjustable(false);
			pSymbols_Free[50].SetIsAdjustable(false);
			pSymbols_Free[51].SetIsAdjustable(false);
			pSymbols_Free[52].SetIsAdjustable(false);

			// These helpers only touch pSymbols_Free. They run after the flags above, so
			// SetupWildVersionSymbols also makes 48..53 and 55 wild.
			SetLargeSymbolsRenderOnSecondLayer();
			SetupTallSymbols();
			SetupWildVersionSymbols();
		}

		/// <summary>
		/// Free-spin IDs 12..23, 48..53 and 55 are the wild versions. This matches
		/// IsWildVersionOfSymbolOrKraken and the outputs of GetSymbolWildVersion.
		/// </summary>
		private void SetupWildVersionSymbols()
		{
			int i = 12;

			for (; i < 24; i++)
			{
				pSymbols_Free[i].SetWildBehavior(true, true);
			}

			pSymbols_Free[55].SetWildBehavior(true, true);

			i = 48;

			for (; i < 54; i++)
			{
				pSymbols_Free[i].SetWildBehavior(true, true);
			}
		}

		/// <summary>
		/// Links three 12-wide blocks into tall symbols, so each of IDs 0..11 is joined with the
		/// IDs 24 and 36 higher. For example, i = 5 links 5, 29 and 41, and each one lists the
		/// other two as pieces.
		/// </summary>
		private void SetupTallSymbols()
		{
			int i = 0;
			int iOffset = 12;
			int iTopSymbolOffset = iOffset * 2;
			int iBotSymbolOffset = iOffset * 3;

			for (i = 0; i < 12; i++)
			{
				pSymbols_Free[i].AddTallSymbolPiece(i + iTopSymbolOffset);
				pSymbols_Free[i].AddTallSymbolPiece(i + iBotSymbolOffset);

				pSymbols_Free[i + iTopSymbolOffset].AddTallSymbolPiece(i);
				pSymbols_Free[i + iTopSymbolOffset].AddTallSymbolPiece(i + iBotSymbolOffset);

				pSymbols_Free[i + iBotSymbolOffset].AddTallSymbolPiece(i + iTopSymbolOffset);
				pSymbols_Free[i + iBotSymbolOffset].AddTallSymbolPiece(i);
			}
		}

		/// <summary>
		/// Free-spin IDs 24..53 are given the same render behaviour as main symbols 54 and 55.
		/// </summary>
		private void SetLargeSymbolsRenderOnSecondLayer()
		{
			int i = 24;

			for (; i < 36; i++)
			{
				pSymbols_Free[i].SetRenderBehavior(true, true);
			}

			i = 36;

			for (; i < 48; i++)
			{
				pSymbols_Free[i].SetRenderBehavior(true, true);
			}

			i = 48;

			for (; i < 54; i++)
			{
				pSymbols_Free[i].SetRenderBehavior(true, true);
			}
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Both reel sets share one payline layout but get their own reel probabilities from
			// the math model.
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as NeptunesQuestMathClass).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as NeptunesQuestMathClass).GetReelProbsForSet(1));

			// In the free-spin set, reel 4 clips to the whole large-reel area and reel 1's
			// sub-reels clip to the top and bottom small areas. Reel 0 is locked.
			HydraReelSet reelSet = pListReelSets.At(1);
			reelSet.GetReel(4).SetSecondaryClipRect(GetRectForLargeReels(1));
			(reelSet.GetReel(1) as HydraStackedSlotReel).GetSubReel(0).SetSecondaryClipRect(GetRectForTopSmallerReels(1));
			(reelSet.GetReel(1) as HydraStackedSlotReel).GetSubReel(1).SetSecondaryClipRect(GetRectForBotSmallerReels(1));

			reelSet.GetReel(0).SetReelLocked(true);

			// The reel count is taken from set 0. ClearBonusHitAnimations uses it as the bound for
			// both sets.
			iNumberOfReels = pListReelSets.At(0).GetNumberOfReels();
		}

		/// <summary>
		/// Only reel set 1 builds its own stacked reel. It makes two 2-row sub-reels that share one
		/// strip, and both report landing through the same handler.
		/// </summary>
		protected override HydraStackedSlotReel GetStackedReel(int iSetID, int iReelID, HydraSymbol[] symbols, int[][] reelProbs)
		{
			if (iSetID != 1)
			{
				return base.GetStackedReel(iSetID, iReelID, symbols, reelProbs);
			}

			PhantomRect topReelRect = GetClipRectForReelOnSet(iSetID, iReelID, 1);
			PhantomRect botReelRect = GetClipRectForReelOnSet(iSetID, iReelID, 2);

			HydraSlotReel topReel = new HydraSlotReel(0, symbols, reelProbs[iReelID], 2, topReelRect, true);
			HydraSlotReel botReel = new HydraSlotReel(1, symbols, reelProbs[iReelID], 2, botReelRect, true);

			topReel.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iReelID));
			botReel.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iReelID));

			// The rect of the stacked reel needs to be kept the same as it was when it was one level because
			// it was used for coordinate information in the old stacked reel.
			float x = topReelRect.x;
			float y = topReelRect.y;
			float w = topReelRect.w;
			// The height runs from the top sub-reel's top to the bottom sub-reel's top, plus one
			// sub-reel height. For example, top y 100 with h 120 and bottom y 230 gives h 250.
			float h = botReelRect.y - topReelRect.y + topReelRect.h;
			PhantomRect rect = new PhantomRect(x, y, w, h);
			HydraStackedSlotReel returnReel = new HydraStackedSlotReel(iReelID, symbols, reelProbs[iReelID], 4, rect);
			returnReel.SetNumberOfStackedReels(2);
			returnReel.AttachSlotReel(0, topReel);
			returnReel.AttachSlotReel(1, botReel);
			returnReel.SetMappingForAttachedReels();

			return returnReel;
		}

		/// <summary>
		/// For set 1, reels 0 and 1 use rects 3..6 from the coordinate list according to row 1 or
		/// 2, and any other row gives an empty PhantomRect. Reels 2..4 ignore the row.
		/// </summary>
		protected override PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID, int iRowID)
		{
			if (iSetID != 1)
			{
				return base.GetClipRectForReelOnSet(iSetID, iReelID, iRowID);
			}

			PhantomRect returnValue = new PhantomRect();

			switch (iReelID)
			{
				case 0:
					switch (iRowID)
					{
						case 1:
							returnValue = assetMap_NeptunesQuest.cl_NeptunesQuest.GetRect(3);
							break;
						case 2:
							returnValue = assetMap_NeptunesQuest.cl_NeptunesQuest.GetRect(5);
							break;
					}
					break;
				case 1:
					switch (iRowID)
					{
						case 1:
							returnValue = assetMap_NeptunesQuest.cl_NeptunesQuest.GetRect(4);
							break;
						case 2:
							returnValue = assetMap_NeptunesQuest.cl_NeptunesQuest.GetRect(6);
							break;
					}
					break;
				case 2:
					returnValue = pRects_DoubleMoneyBurstCoords[8];
					break;
				case 3:
					returnValue = pRects_DoubleMoneyBurstCoords[9];
					break;
				case 4:
					returnValue = pRects_DoubleMoneyBurstCoords[10];
					break;
			}

			return returnValue;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			int i = 0;

			for (i = 0; i < pSprites_SubReelAnticipations.Length; i++)
			{
				// The row count comes from whichever reel set is current when this runs, plus 1 so
				// that rows can be indexed from 1.
				pSprites_SubReelAnticipations[i] = new PhantomSprite[pListReelSets.At(GetAppropriateReelSet()).GetNumberOfVisibleRowsForReel(i) + 1];

				for (int j = 0; j < pSprites_SubReelAnticipations[i].Length; j++)
				{
					pSprites_SubReelAnticipations[i][j] = new PhantomSprite();
					pSprites_SubReelAnticipations[i][j].CreateFromTileMap(assetMap_NeptunesQuest.pTileMap_BaseAnticpationSymbol);
					pSprites_SubReelAnticipations[i][j].SetMidPosition(pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(i, j));
					pSprites_SubReelAnticipations[i][j].SetFadeLevel(0.0f);
				}
			}

			for (i = 0; i < pSprites_BonusHits.Length; i++)
			{
				// One bonus-hit sprite is made for every reel of each set. Only reels 2 and above
				// are drawn or cleared.
				pSprites_BonusHits[i] = new PhantomSprite[pListReelSets.At(i).GetNumberOfReels()];

				for (int j = 0; j < pSprites_BonusHits[i].Length; j++)
				{
					pSprites_BonusHits[i][j] = new PhantomSprite();
					pSprites_BonusHits[i][j].CreateFromTileMap(assetMap_NeptunesQuest.pTileMap_BonusHit);
					pSprites_BonusHits[i][j].SetFadeLevel(0.0f);
				}
			}

			pSprite_LargeReelAnticipation = new PhantomSprite();
			pSprite_LargeReelAnticipation.CreateFromTileMap(assetMap_NeptunesQuest.pTileMap_BaseAnticipationReel);
			pSprite_LargeReelAnticipation.SetMidPosition(pListReelSets.At(0).GetClipRectForReel(4).Center());
			pSprite_LargeReelAnticipation.SetFadeLevel(0.0f);

			pSprite_FullKraken = new PhantomSprite();
			pSprite_FullKraken.CreateFromTileMap(assetMap_NeptunesQuest.pTileMap_FullKraken);
			pSprite_FullKraken.SetFadeLevel(0.0f);

			pSprite_FreeSpinMusicTimer = new PhantomSprite();

			pSprites_Bubble[0] = new PhantomSprite();
			pSprites_Bubble[0].CreateFromPhantomTexture(assetMap_NeptunesQuest.pTextures_Bubble[0]);
			pSprites_Bubble[0].SetFadeLevel(1.0f);

			pSprites_Bubble[1] = new PhantomSprite();
			pSprites_Bubble[1].CreateFromPhantomTexture(assetMap_NeptunesQuest.pTextures_Bubble[1]);
			pSprites_Bubble[1].SetFadeLevel(1.0f);

			pSprites_Bubble[2] = new PhantomSprite();
			// The third bubble reuses the first bubble texture.
			pSprites_Bubble[2].CreateFromPhantomTexture(assetMap_NeptunesQuest.pTextures_Bubble[0]);
			pSprites_Bubble[2].SetFadeLevel(1.0f);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// The first stinger is the initial free-spin stinger. The music timer later swaps in
			// the others.
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_NeptunesQuest.pSample_FreeSpinLoop, assetMap_NeptunesQuest.pSample_FreeSpinBangup, assetMap_NeptunesQuest.pSample_FreeSpinStingers[0]);
			(pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetBangup(assetMap_NeptunesQuest.pSample_BaseGameBangUp);
			(pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetStinger(assetMap_NeptunesQuest.pSample_BaseGameStinger);
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();

			PhantomSprite s1 = new PhantomSprite();
			s1.CreateFromTileMap(assetMap_NeptunesQuest.pTileMap_InfoText);
			s1.SetMidPosition(assetMap_NeptunesQuest.cl_NeptunesQuest.GetMidPoint(2));

			// Five entries all share sprite s1. ShowInfoText picks the tile that matches each
			// entry's index.
			pInfotext_Base = new HydraInfotext(1, 4);
			pInfotext_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(s1, new HydraInfotext.TransitionDelegate(ShowInfoText), new HydraInfotext.TransitionDelegate(HideInfoText));
			pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(s1, new HydraInfotext.TransitionDelegate(ShowInfoText), new HydraInfotext.TransitionDelegate(HideInfoText));
			pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(s1, new HydraInfotext.TransitionDelegate(ShowInfoText), new HydraInfotext.TransitionDelegate(HideInfoText));
			pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(s1, new HydraInfotext.TransitionDelegate(ShowInfoText), new HydraInfotext.TransitionDelegate(HideInfoText));
			pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(s1, new HydraInfotext.TransitionDelegate(ShowInfoText), new HydraInfotext.TransitionDelegate(HideInfoText));
		}

		private float ShowInfoText(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			// Shows the entry by switching s1's tile to the infotext index, and returns 0.0f.
			pSprite.SetCurrentTile(iInfotextIndex);
			return 0.0f;
		}

		private float HideInfoText(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			// Does nothing to the sprite and returns 0.0f.
			return 0.0f;
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// All four cheats act on whichever reel set is current. The two locked cheats do
			// nothing during free spins.
			pCheatWindow.AddCustomCheat("Top Four Locked", new HydraPhantomButton.HandleButtonEvent(TriggerTopFourLocked), false);
			pCheatWindow.AddCustomCheat("Bot Four Locked", new HydraPhantomButton.HandleButtonEvent(TriggerBotFourLocked), false);
			pCheatWindow.AddCustomCheat("3 Bonus Symbols", new HydraPhantomButton.HandleButtonEvent(TriggerThreeBonusSymbols), true);
			pCheatWindow.AddCustomCheat("Reset FS Trigs", new HydraPhantomButton.HandleButtonEvent(TriggerResetFSTriggers), false);
		}

		/// <summary>
		/// For stacked reels 0 and 1, the top cheat steers sub-reels with index below 2 to land
		/// iSymbolType, and the bottom cheat steers those with index 2 or above. All other reels
		/// keep their current stops. The positions are then passed to CheatAllReels for the next
		/// spin.
		/// </summary>
		private void SetupTopAndBotCheatReels(int iSymbolType, bool bIsTop)
		{
			int iReelSetID = GetAppropriateReelSet();
			int i = 0;
			int j = 0;
			HydraReelSet reelSet = pListReelSets.At(iReelSetID);

			int[][] iCheatReelsWithPositions = new int[reelSet.GetNumberOfReels()][];

			for (i = 0; i < reelSet.GetNumberOfReels(); i++)
			{
				if (i < 2)
				{
					HydraStackedSlotReel stackedReel = reelSet.GetReel(i) as HydraStackedSlotReel;
					iCheatReelsWithPositions[i] = new int[stackedReel.GetNumberOfStackedReels()];

					for (j = 0; j < stackedReel.GetNumberOfStackedReels(); j++)
					{
						iCheatReelsWithPositions[i][j] = (bIsTop && j < 2 || bIsTop == false && j >= 2) ? 
							stackedReel.GetSubReel(j).GetRandomReelStopForDesiredLandingSymbol(iSymbolType) : 
							stackedReel.GetSubReel(j).GetReelPosition();

						stackedReel.GetSubReel(j).SetReelPosition(iCheatReelsWithPositions[i][j]);
					}
				}
				else
				{
					iCheatReelsWithPositions[i] = new int[1];
					iCheatReelsWithPositions[i][0] = reelSet.GetReel(i).GetReelPosition();
					reelSet.GetReel(i).SetReelPosition(iCheatReelsWithPositions[i][0]);
				}
			}

			(reelSet as HydraStackedReelsReelSet).CheatAllReels(iCheatReelsWithPositions);
			(reelSet as HydraStackedReelsReelSet).SetReelsToCheat();
		}

		private void TriggerTopFourLocked(ButtonEvent e)
		{
			if (m_bDoingFreeSpins)
			{
				return;
			}

			SetupTopAndBotCheatReels(iTriggerCycleTop, true);
			// After symbol type 11 the next cheat goes back to type 0.
			iTriggerCycleTop = (iTriggerCycleTop + 1) % 12;
		}

		private void TriggerBotFourLocked(ButtonEvent e)
		{
			if (m_bDoingFreeSpins)
			{
				return;
			}

			SetupTopAndBotCheatReels(iTriggerCycleBot, false);
			iTriggerCycleBot = (iTriggerCycleBot + 1) % 12;
		}

		/// <summary>
		/// Reels 2 and above are each steered to land symbol 54. Reels 0 and 1 keep their current
		/// stops.
		/// </summary>
		private void TriggerThreeBonusSymbols(ButtonEvent e)
		{
			int iReelSetID = GetAppropriateReelSet();
			int i = 0;
			int j = 0;
			int iBonusSymbolID = (m_bDoingFreeSpins) ? 54 : 54;
			HydraReelSet reelSet = pListReelSets.At(iReelSetID);

			int[][] iCheatReelsWithPositions = new int[reelSet.GetNumberOfReels()][];

			for (i = 0; i < reelSet.GetNumberOfReels(); i++)
			{
				if (i < 2)
				{
					HydraStackedSlotReel stackedReel = reelSet.GetReel(i) as HydraStackedSlotReel;
					iCheatReelsWithPositions[i] = new int[stackedReel.GetNumberOfStackedReels()];

					for (j = 0; j < stackedReel.GetNumberOfStackedReels(); j++)
					{
						iCheatReelsWithPositions[i][j] = stackedReel.GetSubReel(j).GetReelPosition();
						stackedReel.GetSubReel(j).SetReelPosition(iCheatReelsWithPositions[i][j]);
					}
				}
				else
				{
					iCheatReelsWithPositions[i] = new int[1];
					iCheatReelsWithPositions[i][0] = reelSet.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(iBonusSymbolID);
					reelSet.GetReel(i).SetReelPosition(iCheatReelsWithPositions[i][0]);
				}
			}

			(reelSet as HydraStackedReelsReelSet).CheatAllReels(iCheatReelsWithPositions);
			(reelSet as HydraStackedReelsReelSet).SetReelsToCheat();
		}

		/// <summary>
		/// Re-randomizes the current set, clears its cheat state and restarts both cheat symbol
		/// cycles at 0.
		/// </summary>
		private void TriggerResetFSTriggers(ButtonEvent e)
		{
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			reelSet.RandomizeReels();
			reelSet.ResetCheatVariables();
			iTriggerCycleBot = 0;
			iTriggerCycleTop = 0;
		}

		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();

			// RemoveSlotEventListeners unregisters the same event with a new delegate for the same
			// method.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, new SlotEventDispatcher.EventHandler(HandleFreeSpinsEnded));
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();

			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, new SlotEventDispatcher.EventHandler(HandleFreeSpinsEnded));
		}

		/// <summary>
		/// Stops the stinger cycle and puts the first stinger back, so the next free spins start
		/// from entry 0.
		/// </summary>
		private void HandleFreeSpinsEnded(SlotEvent e)
		{
			bIsMusicTimerActive = false;
			iCurrentStingerCount = 0;
			pSlotCelebrationManager.SetFreeSpinStinger(assetMap_NeptunesQuest.pSample_FreeSpinStingers[0]);
		}

		/// <summary>
		/// Symbols on reel 4 of set 1 convert reels to their left on the same row. IDs 49 and 52
		/// convert reel 3, and IDs 50 and 51 convert reels 2 and 3.
		/// </summary>
		private void ReplaceKrakenCoveredSymbols()
		{
			int iRow;
			HydraReelSet reelSet = pListReelSets.At(1);

			for (iRow = 1; iRow < pListReelSets.At(1).GetNumberOfVisibleRowsForReel(4) + 1; iRow++)
			{
				switch (GetSymbolImageIndex(1, 4, iRow))
				{
					case 49:
					case 52:
						reelSet.SetSymbolType(3, iRow, GetSymbolWildVersion(GetSymbolImageIndex(1, 3, iRow)));
						break;
					case 50:
					case 51:
						reelSet.SetSymbolType(2, iRow, GetSymbolWildVersion(GetSymbolImageIndex(1, 2, iRow)));
						reelSet.SetSymbolType(3, iRow, GetSymbolWildVersion(GetSymbolImageIndex(1, 3, iRow)));
						break;
				}
			}
		}

		/// <summary>
		/// Symbol 54 maps to 55, and any other ID maps to ID + 12. For example, 3 becomes 15, which
		/// falls in the wild range set up in SetupWildVersionSymbols.
		/// </summary>
		private int GetSymbolWildVersion(int iSymbolInput)
		{
			if (iSymbolInput == 54)
			{
				return 55;
			}

			return iSymbolInput + 12; // Note: This will serve as an extremely simple means of obtaining symbol "wild versions"
		}

		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();

			if (m_bDoingFreeSpins)
			{
				// SetLargeSymbolTypes runs before ReplaceKrakenCoveredSymbols. Both run only in
				// free spins, after the base has set the symbol types.
				SetLargeSymbolTypes();
				ReplaceKrakenCoveredSymbols();
			}

			ClearBonusHitAnimations();
		}

		/// <summary>
		/// In set 1, copies each visible row of reel 1 into reel 0 for every row that
		/// bIsLockedSubSymbol does not mark as locked on reel 1.
		/// </summary>
		private void SetLargeSymbolTypes()
		{
			int iIndex = 1;
			int iReel = 1;

			HydraReelSet reelSet = pListReelSets.At(iIndex);
			int j = 1;

			for (; j < reelSet.GetNumberOfVisibleRowsForReel(iReel) + 1; j++)
			{
				int iUnalteredSymbol = reelSet.GetSymbolImageIndex(iReel, j);

				if (!bIsLockedSubSymbol[iReel][j])
				{
					reelSet.SetSymbolType(iReel - 1, j, iUnalteredSymbol);
				}
			}
		}

		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();

			if (m_bDoingFreeSpins == false)
			{
				// Outside free spins, every spin makes sure the ambience loop is fading in over
				// 100.
				AmbientMusicFadeIn(100.0f);
			}
		}

		private void AmbientMusicFadeIn(float fFadeDuration)
		{
			// Also restarts the fade-in while the loop is fading, so a fade-out in progress turns
			// back into a fade-in.
			if (!assetMap_NeptunesQuest.pSample_AmbienceLoop.IsPlaying() || assetMap_NeptunesQuest.pSample_AmbienceLoop.IsFading())
			{
				assetMap_NeptunesQuest.pSample_AmbienceLoop.SetFadeIn(fFadeDuration);
			}
		}

		private void AmbientMusicFadeOut()
		{
			if (assetMap_NeptunesQuest.pSample_AmbienceLoop.IsPlaying())
			{
				assetMap_NeptunesQuest.pSample_AmbienceLoop.SetFadeOut(4000.0f);
			}
		}

		protected override PhantomSample GetBonusTriggeredSample(int iBonusTriggered)
		{
			return assetMap_NeptunesQuest.pSample_WaterSplash;
		}

		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);

			if (!bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				// Finds the row where symbol 54 landed on this reel and places the hit sprite
				// there.
				int iW = pListReelSets.At(iSetID).GetSymbolRowOnReel(iReelID, 54);
				PhantomPoint hitPoint = pListReelSets.At(iSetID).GetSymbolMidPosition(iReelID, iW);

				// The hit starts 350 after the landing. Its sound is chosen by
				// iNumberOfBonusSymbolsLanded, which indexes pSamples_BonusTrigger.
				fTime += 350.0f;
				pSprites_BonusHits[iSetID][iReelID].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprites_BonusHits[iSetID][iReelID].SetMidPosition(hitPoint);
				pSprites_BonusHits[iSetID][iReelID].QueueTileMapAnimation(fTime, 0, pSprites_BonusHits[iSetID][iReelID].GetNumberOfTiles() - 1, 16.0f);
				pSprites_BonusHits[iSetID][iReelID].QueuePlaySound(fTime, assetMap_NeptunesQuest.pSamples_BonusTrigger[iNumberOfBonusSymbolsLanded], false);

				// The fade-out is timed at 62.5 per tile, which is 1000 / 16 and matches the 16.0f
				// animation rate. For example, 8 tiles fade out 500 after the animation starts.
				fTime += (62.5f * pSprites_BonusHits[iSetID][iReelID].GetNumberOfTiles());
				pSprites_BonusHits[iSetID][iReelID].QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			}
		}

		protected override void RenderAnticipationLayer()
		{
			base.RenderAnticipationLayer();

			for (int i = 0; i < pSprites_SubReelAnticipations.Length; i++)
			{
				for (int j = 1; j < pSprites_SubReelAnticipations[i].Length; j++)
				{
					pSprites_SubReelAnticipations[i][j].Update();
					pSprites_SubReelAnticipations[i][j].Draw();
				}
			}

			pSprite_LargeReelAnticipation.Update();
			pSprite_LargeReelAnticipation.Draw();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			for (int i = 0; i < pSprites_BonusHits.Length; i++)
			{
				// Bonus hits start at reel 2, the same range that ClearBonusHitAnimations resets.
				// Each sprite is moved onto the bonus symbol's current position before drawing.
				for (int j = 2; j < pSprites_BonusHits[i].Length; j++)
				{
					FollowBonusSymbol(i, j);
					pSprites_BonusHits[i][j].Update();
					pSprites_BonusHits[i][j].Draw();
				}
			}

			// The kraken is clipped to the large-reel area of whichever set is current.
			DrawUtils.SetClipRect(GetRectForLargeReels(GetAppropriateReelSet()));
			pSprite_FullKraken.Update();
			pSprite_FullKraken.Draw();
			DrawUtils.UnSetClipRect();

			// When the timer's current wait has run out, the index moves to the next stinger
			// (wrapping after 4) and a new wait from fStingerTimeInterval is queued.
			if (bIsMusicTimerActive && pSprite_FreeSpinMusicTimer.ActionsComplete())
			{
				iCurrentStingerCount++;

				if (iCurrentStingerCount > 4)
				{
					iCurrentStingerCount = 0;
				}

				pSprite_FreeSpinMusicTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fStingerTimeInterval[iCurrentStingerCount]);
				pSlotCelebrationManager.SetFreeSpinStinger(assetMap_NeptunesQuest.pSample_FreeSpinStingers[iCurrentStingerCount]);
			}
		}

		protected override bool DoesGameHaveReplicatingWilds()
		{
			return false;
		}

		protected override bool GameDoesDoTransIn()
		{
			return true;
		}

		protected override bool GameDoesDoTransOut()
		{
			return true;
		}

		protected override bool GameDoesTallyScreenBonus()
		{
			return true;
		}

		protected override bool GameDoesRetriggerFreeSpins()
		{
			return true;
		}

		protected override void PlaySubreelAnticipationGraphics(int iReelID, int iSubReelID)
		{
			base.PlaySubreelAnticipationGraphics(iReelID, iSubReelID);

			// Sub-reel 0 uses sprite row 1 and sub-reel 1 uses sprite row 2.
			int iRow = iSubReelID + 1;
			float fTimeElapsed = PhantomUtil.PhantomGetTimeMS();

			pSprites_SubReelAnticipations[iReelID][iRow].QueueFade(fTimeElapsed, 0.0f, 1.0f, 0.0f);
			pSprites_SubReelAnticipations[iReelID][iRow].QueueTileMapAnimation(fTimeElapsed, 0, 4, 16.0f, 500, 3);
		}

		protected override PhantomSample GetAnticipationSound()
		{
			return assetMap_NeptunesQuest.pSample_Anticipation;
		}

		protected override void ResetSubreelAnticipationGraphics()
		{
			int i, j;
			float fTimeElapsed = PhantomUtil.PhantomGetTimeMS();
			float fFadeTime = fTimeElapsed + 625.0f;

			for (i = 0; i < pSprites_SubReelAnticipations.Length; i++)
			{
				for (j = 0; j < pSprites_SubReelAnticipations[i].Length; j++)
				{
					// With insta-spins on, the sprites are left alone, but the anticipation sound
					// is still stopped.
					if (!bInstaSpinsEnabled)
					{
						pSprites_SubReelAnticipations[i][j].ClearActionsQueue();
						pSprites_SubReelAnticipations[i][j].QueueTileMapAnimation(fTimeElapsed, 0, 10, 16.0f);
						// Plays tiles 0..10 and then sets the fade to zero after 625.
						pSprites_SubReelAnticipations[i][j].QueueFade(fFadeTime, 0.0f, 0.0f, 0.0f);
					}
				}
			}

			StopAnticipationSound();
		}

		protected override void PlayLargeReelAnticipationGraphics()
		{
			float fTimeElapsed = PhantomUtil.PhantomGetTimeMS();

			pSprite_LargeReelAnticipation.QueueFade(fTimeElapsed, 0.0f, 1.0f, 0.0f);
			pSprite_LargeReelAnticipation.QueueTileMapAnimation(fTimeElapsed, 0, 4, 16.0f, 500, 3);
		}

		protected override void ResetLargeReelAnticipationGraphics()
		{
			float fTimeElapsed = PhantomUtil.PhantomGetTimeMS();

			pSprite_LargeReelAnticipation.ClearActionsQueue();
			pSprite_LargeReelAnticipation.QueueTileMapAnimation(fTimeElapsed, 0, 10, 16.0f);

			fTimeElapsed += 625.0f;
			pSprite_LargeReelAnticipation.QueueFade(fTimeElapsed, 1.0f, 0.0f, 0.0f);
		}

		protected void ClearBonusHitAnimations()
		{
			int j;
			int k;

			// Covers both reel sets. Reels 0 and 1 are skipped because their hit sprites are never
			// drawn.
			for (j = 0; j < 2; j++)
			{
				for (k = 2; k < iNumberOfReels; k++)
				{
					pSprites_BonusHits[j][k].ClearActionsQueue();
					pSprites_BonusHits[j][k].SetFadeLevel(0.0f);
				}
			}
		}

		/// <summary>
		/// Counts how many reels in a row, starting at reel 2, show symbol 54, and stops at the
		/// first reel without one. For example, if reels 2 and 4 have it but reel 3 does not, the
		/// count is 1.
		/// </summary>
		protected override int GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus()
		{
			int i;
			int totalNumberOfSymbols = 0;

			for (i = 2; i < 5; i++)
			{
				if (pListReelSets.At(GetAppropriateReelSet()).GetNumberOfSymbolsOnReel(i, 54) > 0)
				{
					totalNumberOfSymbols++;
				}
				else
				{
					break;
				}
			}

			return totalNumberOfSymbols;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// During free spins, the kraken round is queued first. A retrigger follows when three
			// or more symbol 54 are showing, and the base rounds are queued last.
			if (m_bDoingFreeSpins)
			{
				AddKrakenBonusToQueue(theQueue);
			}

			if (m_bDoingFreeSpins && pListReelSets.At(GetAppropriateReelSet()).GetTotalNumberOfSymbolsOnReels(54,true) > 2)
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}

			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Fires special event 1 only when a base-game spin triggers free spins and
			// GetNumberOfFreeSpinsAwarded(0) is exactly 20.
			if (!m_bDoingFreeSpins && DidTriggerFreeSpinBonus() && this.GetNumberOfFreeSpinsAwarded(0) == 20) // Free Spin Bonus only
			{
				// Achievement Broadcast: #25 Hit the 20 Free Spins Bonus.  Special Event, ID = 1, Incr. = 1
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1,1));
				Debug.Log("Achievement Broadcast: #25 Hit the 20 Free Spins Bonus.  Special Event, ID = 1, Incr. = 1");
			}
		}

		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();

			// The trigger award set in InitBonusTriggered is added to the free-spin win offset
			// before the ambience fades out.
			iFreeSpinWinOffset += m_i64BonusWinAmount;
			AmbientMusicFadeOut();
		}

		/// <summary>
		/// Rows 1 and 2 belong to sub-reel 0, and rows 3 and 4 to sub-reel 1. When hiding, only
		/// sub-reels holding a locked row on reels 0 or 1 are hidden. When showing, all of them are
		/// shown.
		/// </summary>
		private void SetLockedReelsVisibility(bool bVisible)
		{
			HydraReelSet reelSet = pListReelSets.At(1);
			int i = 0;
			int j = 0;
			int iSubReelIndex = 0;

			for (i = 0; i < 2; i++)
			{
				for (j = 1; j < 5; j++)
				{
					if (bIsLockedSubSymbol[i][j] || bVisible)
					{
						iSubReelIndex = (j < 3) ? 0 : 1;

						if (bVisible)
						{
							(reelSet.GetReel(i) as HydraStackedSlotReel).GetSubReel(iSubReelIndex).SetVisible();
						}
						else
						{
							(reelSet.GetReel(i) as HydraStackedSlotReel).GetSubReel(iSubReelIndex).SetInvisible();
						}
					}
				}
			}
		}

		protected override void UpdateFSTRansInB()
		{
			// Once the transition timer finishes, the locked sub-reels are hidden and the stinger
			// timer is started with entry 0. This happens before the base update runs.
			if (pSprite_DummyTimer.ActionsComplete())
			{
				SetLockedReelsVisibility(false);
				bIsMusicTimerActive = true;
				pSprite_FreeSpinMusicTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fStingerTimeInterval[0]);
			}

			base.UpdateFSTRansInB();
		}

		protected override void ClearLockedSymbolsStuff()
		{
			base.ClearLockedSymbolsStuff();
			// Restores every sub-reel that SetLockedReelsVisibility(false) may have hidden.
			SetLockedReelsVisibility(true);
		}

		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();

			if (pSprite_DummyTimer.ActionsComplete() == true)
			{
				// This may run on every update after the timer ends. AmbientMusicFadeIn only
				// starts a fade when the loop is stopped or already fading.
				AmbientMusicFadeIn(2000.0f);
			}
		}

		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();

			pSlotCelebrationManager.StopFreeSpinMusic(2000.0f);
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			// For bonus ID 93, the bonus win becomes GetTriggerAward and payboxes are shown on the
			// set that matches the current mode. For bonus ID 96, the bonus win becomes one total
			// bet and special event 0 is broadcast.
			if (GetCurrentBonusID() == 93)
			{
				m_i64BonusWinAmount = GetTriggerAward();

				if (m_bDoingFreeSpins)
				{
					pListReelSets.At(1).SetDisplayPayboxes(true);
				}
				else
				{
					pListReelSets.At(0).SetDisplayPayboxes(true);
				}
			}

			if (GetCurrentBonusID() == 96)
			{
				m_i64BonusWinAmount = GetTotalBetAmount(false);

				// Achievement Broadcast: #24 Retrigger the Bonus Round 5 Times. Special Event, ID = 0, Incr. = 1
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
				Debug.Log("Achievement Broadcast: #24 Retrigger the Bonus Round 5 Times. Special Event, ID = 0, Incr. = 1");
			}
		}

		protected override long GetTriggerAward()
		{
			// Multiplies the total bet by 1 when 5 free spins are awarded and by 100 otherwise.
			// For example, a total bet of 200 with 20 spins gives 20000.
			return GetTotalBetAmount(false) * ((GetNumberOfFreeSpinsAwarded(0) == 5) ? 1 : 100);
		}

		public override string GetBonusPaidText(long credits)
		{
			// The flag passed to the money formatter is on when the line bet is 100 or more.
			return "Trigger Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100, true);
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();

			int i = 0;

			for (i = 0; i < pSprites_Bubble.Length; i++)
			{
				// Bubbles keep updating during free spins but are only drawn in the base game. The
				// infotext is drawn in both.
				pSprites_Bubble[i].Update();

				if (!m_bDoingFreeSpins)
				{
					pSprites_Bubble[i].Draw();
				}
			}

			pInfotext_Base.Update();
			pInfotext_Base.Draw();
		}

		public override void InitBonus()
		{
			base.InitBonus();

			// Bonus ID 94 hides the base infotext, 95 shows it again, and 0 (the kraken round
			// queued by AddKrakenBonusToQueue) starts the kraken animation.
			if (GetCurrentBonusID() == 94)
			{
				pInfotext_Base.SetEnabled(false);
			}
			else if (GetCurrentBonusID() == 95)
			{
				pInfotext_Base.SetEnabled(true);
			}
			else if (GetCurrentBonusID() == 0)
			{
				InitKrakenBonus();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (GetCurrentBonusID() == 0)
			{
				UpdateKrakenBonus();
			}
		}

		/// <summary>
		/// Spans from reel 2's left edge to reel 4's right edge, using reel 2's top and height. For
		/// example, reel 2 at x 400 and reel 4 at x 800 with w 150 give w 550. Row 0 is used
		/// because reels 2..4 ignore the row.
		/// </summary>
		private PhantomRect GetRectForLargeReels(int iSetID)
		{
			PhantomRect topLeftRect = GetClipRectForReelOnSet(iSetID, 2, 0);
			PhantomRect botRightRect = GetClipRectForReelOnSet(iSetID, 4, 0);
			float x = topLeftRect.x;
			float y = topLeftRect.y;
			float h = topLeftRect.h;
			float rightEdge = botRightRect.x + botRightRect.w;
			float w = rightEdge - x;

			return new PhantomRect(x, y, w, h);
		}

		/// <summary>
		/// Joins the row 1 rects of reels 0 and 1 into one strip. GetRectForBotSmallerReels does
		/// the same with row 2.
		/// </summary>
		private PhantomRect GetRectForTopSmallerReels(int iSetID)
		{
			PhantomRect topLeftRect = GetClipRectForReelOnSet(iSetID, 0, 1);
			PhantomRect botRightRect = GetClipRectForReelOnSet(iSetID, 1, 1);
			float x = topLeftRect.x;
			float y = topLeftRect.y;
			float h = topLeftRect.h;
			float rightEdge = botRightRect.x + botRightRect.w;
			float w = rightEdge - x;

			return new PhantomRect(x, y, w, h);
		}

		private PhantomRect GetRectForBotSmallerReels(int iSetID)
		{
			PhantomRect topLeftRect = GetClipRectForReelOnSet(iSetID, 0, 2);
			PhantomRect botRightRect = GetClipRectForReelOnSet(iSetID, 1, 2);
			float x = topLeftRect.x;
			float y = topLeftRect.y;
			float h = topLeftRect.h;
			float rightEdge = botRightRect.x + botRightRect.w;
			float w = rightEdge - x;

			return new PhantomRect(x, y, w, h);
		}

		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			// When bit 4 is set in iBonusTriggerStyle, bonus 93 is shown for exactly one run of
			// symbol 54's animation.
			if (iBonusID == 93 && (iBonusTriggerStyle & 4) == 4)
			{
				return pSymbols_Main[54].GetAnimationDuration();
			}

			return base.GetTimeToShowTriggeredForBonus(iBonusID);
		}

		public override void HandleReelLandedEventForSecondReel(int iSubReelId)
		{
			if (!m_bDoingFreeSpins)
			{
				base.HandleReelLandedEventForSecondReel(iSubReelId);
				return;
			}

			// In the base game the base handler is used. In free spins, sub-reel 0 landing is what
			// triggers reel 2 to stop at once.
			if (iSubReelId == 0) // Need to spin last, want it to be ~ simultaneous with Reel 4
			{
				(pListReelSets.At(GetAppropriateReelSet()) as HydraStackedReelsReelSet).StopReel(2, 0.0f);
			}
		}

		private void FollowBonusSymbol(int iSetID, int iReelID)
		{
			HydraReelSet reelSet = pListReelSets.At(iSetID);

			int j = 0;

			// If several rows hold a bonus symbol, the lowest such row wins because it is checked
			// last.
			for (j = 1; j < reelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; j++)
			{
				HydraSymbol hs = reelSet.GetHydraSymbolImage(iReelID, j);

				if (hs.IsBonusSymbol())
				{
					pSprites_BonusHits[iSetID][iReelID].SetMidPosition(hs.GetMidPosition());
				}
			}
		}

		private void AddKrakenBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation kraken = new BonusInformation();

			kraken.bHideHUDItems = false; // This particular bonus does not hide HUD items because it is supposed to continue drawing on the bottom part of the screen
			kraken.bNeedsToShowPaylineInfo = true;
			kraken.bNeedToShowTriggeredText = false;
			kraken.eTaskType = BonusRoundTasks.BONUS;
			// iUniqueID 0 is how InitBonus and UpdateBonus recognise this round.
			kraken.iUniqueID = 0;
			kraken.fTimeToShowTriggered = 0;
			kraken.fTimeToTransitionOutOf = 0;
			kraken.m_bUsePayoutTaskQueue = false;
			kraken.bNeedsToShowPaylineInfo = false; // This one does not like to show the paylines otherwise the game freezes
			kraken.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(kraken, theQueue);
		}

		/// <summary>
		/// True for IDs 12..23, 48..53 and 55, the same set SetupWildVersionSymbols makes wild.
		/// </summary>
		private bool IsWildVersionOfSymbolOrKraken(int iSymbolType)
		{
			int i = 12;

			for (; i < 24; i++)
			{
				if (i == iSymbolType)
				{
					return true;
				}
			}

			i = 48;

			for (; i < 54; i++)
			{
				if (i == iSymbolType)
				{
					return true;
				}
			}

			return (iSymbolType == 55);
		}

		private void UpdateKrakenBonus()
		{
			// Ends the round when the animation finishes, or at once outside free spins. It hides
			// the kraken and then calls CheckPayoutStatus.
			if (pSprite_FullKraken.ActionsComplete() || !m_bDoingFreeSpins)
			{
				pSprite_FullKraken.SetFadeLevel(0.0f);
				CheckPayoutStatus();
			}
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			float fTimeElapsed = PhantomUtil.PhantomGetTimeMS();

			for (int i = 0; i < pSprites_Bubble.Length; i++)
			{
				AnimateBubble(fTimeElapsed, i);
			}

			pSprite_FreeSpinMusicTimer.Update();
		}

		private void AnimateBubble(float fTime, int iBubbleIndex)
		{
			// A bubble gets a new move only after its previous move has finished.
			if (!pSprites_Bubble[iBubbleIndex].ActionsComplete())
			{
				return;
			}

			PhantomPoint startPoint;
			PhantomPoint endPoint;
			int iStartIndex = -1;
			int iEndIndex = -1;

			// Bubble i travels from coordinate point 7 + i to point 10 + i. It waits a random
			// 5000..10000 before moving and takes a random 2000..4000 to cross.
			switch (iBubbleIndex)
			{
				case 0:
					iStartIndex = 7;
					iEndIndex = 10;
					break;
				case 1:
					iStartIndex = 8;
					iEndIndex = 11;
					break;
				case 2:
					iStartIndex = 9;
					iEndIndex = 12;
					break;
			}

			startPoint = assetMap_NeptunesQuest.cl_NeptunesQuest.GetMidPoint(iStartIndex);
			endPoint = assetMap_NeptunesQuest.cl_NeptunesQuest.GetMidPoint(iEndIndex);
			fTime += UnityEngine.Random.Range(5000.0f, 10000.0f);
			pSprites_Bubble[iBubbleIndex].QueueMove(fTime, startPoint, endPoint, UnityEngine.Random.Range(2000.0f, 4000.0f));
		}

		public override float GetPaylineCycleInterval()
		{
			return 500.00f;
		}

		public override void OnDestroy()
		{
			// The ambience loop is stopped before base teardown runs.
			assetMap_NeptunesQuest.pSample_AmbienceLoop.Stop();

			base.OnDestroy();
		}
	}
}
