/*
 * Builds one Hydra reel game and runs its game in game bonus. Setup follows the base class's
 * order: asset map, math model with its loader, symbols, then one main reel set whose landed
 * events stop the reels one after another. Each pay pass rebuilds pList_GIGs from the feature
 * symbols on screen and queues the bonus when there are three or more. The bonus then walks that
 * list with a small state machine (eGIGState, iCurrentGIG) that advances only when
 * pSprite_DummyTimer's queued waits are over, summing each game in game's win into the bonus win.
 */
using RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevensHotShotProgressive
{
	/// <summary>
	/// Five reels of three rows on 30 lines. Three or more game in game scatters (7 to 11) start
	/// the game in game bonus: each landed scatter, reel by reel and row by row, spins the three
	/// small reels of its own set (scatter - 6) in place and pays what the math gives for the line
	/// they show. When none of them pays, they play again (another chance) until one does.
	/// </summary>
	public class BlazingSevensHotShotProgressiveSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Wait passed to StopReel for the next reel each time a reel lands, so the reels stop in
		/// turn, 150 apart, rather than together.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;
		private const int NUM_ROWS = 3;
		private const int NUM_PAYLINES = 30;
		/// <summary>
		/// Size of the stop-to-tile table that CreateGIG builds; it covers stops 0 to 21.
		/// </summary>
		private const int GIG_TILE_COUNT = 22;

		private BlazingSevensHotShotProgressiveAssetMap assetMap_BSHSP;
		private BlazingSevensHotShotProgressiveMathModel pMath;
		/// <summary>
		/// Indexed by symbol id, so symbol i's pays, animation and sound all sit at index i.
		/// </summary>
		private HydraSymbol[] pSymbols_Main = new HydraSymbol[BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_COUNT];
		private PhantomSprite[] pSprites_ProgressiveMeter;
		/// <summary>
		/// Never drawn: its queued dummy actions serve as the timer that UpdateGIGBonus waits on
		/// between states.
		/// </summary>
		private PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		/// <summary>
		/// Rebuilt by SetupGIGFeature on every pay pass and played in its order; iCurrentGIG
		/// indexes it, and bHasOneGIGFeatureWon records whether any entry has paid since InitBonus.
		/// </summary>
		private PhantomArrayList<HotShotProgressiveGameInGame> pList_GIGs = new PhantomArrayList<HotShotProgressiveGameInGame>();
		private int iCurrentGIG;
		private int eGIGState;
		private bool bHasOneGIGFeatureWon;

		public BlazingSevensHotShotProgressiveSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Blazing Sevens Hot Shot Progressive";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_BSHSP.pSample_BSHSP_SLOT_INTRO;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// Every line is always bet: the bet count is pinned to all 30 lines.
			m_iNumberOfPaylines = NUM_PAYLINES;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_BSHSP = new BlazingSevensHotShotProgressiveAssetMap(atlas);
			assetMapManager.Add(assetMap_BSHSP);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Entry 0 of the base coordinates becomes this game's reel plate rect.
			pList_HydraBaseCoords.ReplaceAt(0, assetMap_BSHSP.cl_HSP.GetRect(BlazingSevensHotShotProgressiveSlotEnums.COORDS_ReelPlate));
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = new BlazingSevensHotShotProgressiveMathModel();
			mathModel = pMath;
			// The loader is attached before InitMathVars runs; pMath keeps the typed reference
			// that InitReelSets and CreateGIG use for their strips.
			mathModel.SetMathLoader(assetMap_BSHSP.ml_HSP);
			mathModel.InitMathVars();
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("BlazingSevensHotShotProgressivePaylineConfig"));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect rSymbolSize = assetMap_BSHSP.cl_HSP.GetRect(BlazingSevensHotShotProgressiveSlotEnums.COORDS_SymbolSize);
			for (int i = 0; i < pSymbols_Main.Length; i++)
			{
				// The single bar is the one symbol drawn from a tile map; the others are compositions.
				AnimatingTileMap pAnim = (assetMap_BSHSP.pAnims_Main[i] != null) ? assetMap_BSHSP.pAnims_Main[i] : assetMap_BSHSP.aeComps_SymbolAnimations[i];
				// Each symbol gets its own clone, so its animation state is not shared; it is
				// sized to the SymbolSize rect and given the math model's pays for the same id.
				pSymbols_Main[i] = new HydraSymbol(i, pAnim.Clone(), rSymbolSize.w, rSymbolSize.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Main[i].SetToAnimateOnce();
			}
			// Only the bell has a winning sound of its own.
			pSymbols_Main[BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_BELL].SetWinningSound(assetMap_BSHSP.pSample_Bell);
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			InitReelSet(BlazingSevensHotShotProgressiveSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(BlazingSevensHotShotProgressiveSlotEnums.REEL_SET_MAIN));
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pSet = new HydraReelSet();
			// This delegate is what chains the reel stops (see HandleReelLandedEvent).
			pSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pSet.SetReelSetID(iSetID);
			pSet.AttachPaylineShapes(paylines);
			pSet.AttachPaylineColors(paylineColors);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pSet.SetShouldAnimateAllWinningSymbolsAtOnce(true);

			for (int i = 0; i < BlazingSevensHotShotProgressiveSlotEnums.REEL_COUNT; i++)
			{
				// Reel i takes the rect at COORDS_Reel1 + i, so the reel rect ids must be
				// consecutive.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap_BSHSP.cl_HSP.GetRect(BlazingSevensHotShotProgressiveSlotEnums.COORDS_Reel1 + i), true);
				pReel.SetReelStopSound(assetMap_BSHSP.pSample_ReelStop);
				pSet.Add(pReel);
			}

			pSet.AttachPaylineRenderer(new BlazingSevensHotShotProgressivePaylineRenderer(assetMap_BSHSP.pTexture_LinePayline, assetMap_HydraBase.payboxDrawable, assetMap_BSHSP.pTexture_PayGlow));
			pSet.SetIsActive(true);
			pSet.SetIsVisible(true);
			pSet.SetDoBroadcastLineInfo(true);
			pSet.Init();
			pListReelSets.Add(pSet);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_BSHSP.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = reelPlateDrawable;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// One progressive meter a game in game set, in the order of the sets.
			pSprites_ProgressiveMeter = new PhantomSprite[BlazingSevensHotShotProgressiveSlotEnums.REEL_COUNT];
			for (int i = 0; i < pSprites_ProgressiveMeter.Length; i++)
			{
				pSprites_ProgressiveMeter[i] = new PhantomSprite();
				pSprites_ProgressiveMeter[i].CreateFromAnimatingTileMap(assetMap_BSHSP.aeComps_ProgressiveMeter[i]);
				// Meter i sits at the midpoint of COORDS_ProMeterBlazing + i, so those ids must be
				// consecutive too.
				pSprites_ProgressiveMeter[i].SetMidPosition(assetMap_BSHSP.cl_HSP.GetMidPoint(BlazingSevensHotShotProgressiveSlotEnums.COORDS_ProMeterBlazing + i));
			}
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();
			for (int i = 0; i < assetMap_BSHSP.pTextures_HelpScreen.Length; i++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_BSHSP.pTextures_HelpScreen[i]);
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap_BSHSP.pSamples_rollup, assetMap_BSHSP.pSamples_rollupSnap);
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);
			// Landing reel n stops reel n + 1 after the delay, and the last reel stops nothing:
			// with five reels, reel 0 landing stops reel 1, and reel 4 landing ends the chain.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		private static bool IsFeatureSymbol(int iSymbol)
		{
			// Inclusive range, so every feature scatter id must lie between the first and the last
			// one.
			return iSymbol >= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS && iSymbol <= BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS_SEVEN_TIMES_PAY;
		}

		/// <summary>
		/// A game in game for each feature symbol on the main reels, reel by reel and row by row,
		/// each on its symbol's place and playing the set its scatter names.
		/// </summary>
		private void SetupGIGFeature()
		{
			HydraReelSet pSet = pListReelSets.At(BlazingSevensHotShotProgressiveSlotEnums.REEL_SET_MAIN);
			// Cleared first so no game in game from an earlier spin carries over.
			pList_GIGs.Clear();
			for (int reel = 0; reel < pSet.GetNumberOfReels(); reel++)
			{
				// Rows 1 to NUM_ROWS are the visible rows; this reel-then-row order is the order
				// in which the bonus plays them.
				for (int row = 1; row <= NUM_ROWS; row++)
				{
					int iSymbol = pSet.GetSymbolImageIndex(reel, row);
					if (IsFeatureSymbol(iSymbol))
					{
						// The variant is the scatter's offset from the first scatter, so the first
						// scatter gives variant 0.
						pList_GIGs.Add(CreateGIG(iSymbol - BlazingSevensHotShotProgressiveSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS, reel, row));
					}
				}
			}
		}

		private HotShotProgressiveGameInGame CreateGIG(int iVariant, int reel, int row)
		{
			// Game in game set ids run one past the variant: variant 0 plays set 1, variant 2
			// plays set 3.
			int iSetID = iVariant + 1;
			int[][] iStrips = pMath.GetReelProbsForSet(iSetID);
			// A stop shows the tile of the same number (the strips are no longer than the tiles).
			int[] iTiles = new int[GIG_TILE_COUNT];
			for (int i = 0; i < iTiles.Length; i++)
			{
				iTiles[i] = i;
			}
			// The jackpot tiles show the set's top symbol, the first of its block.
			int iTopSymbol = iStrips[0][0];
			PhantomArrayList<int>[] pJackpotTiles = new PhantomArrayList<int>[iStrips.Length];
			for (int reelIdx = 0; reelIdx < iStrips.Length; reelIdx++)
			{
				pJackpotTiles[reelIdx] = new PhantomArrayList<int>();
				for (int stop = 0; stop < iStrips[reelIdx].Length; stop++)
				{
					// Any stop whose symbol id is at most the top symbol's counts: if the first
					// strip starts with 3, a strip {3, 5, 3, 1} marks stops 0, 2 and 3.
					if (iStrips[reelIdx][stop] <= iTopSymbol)
					{
						pJackpotTiles[reelIdx].Add(stop);
					}
				}
			}

			// Only the diamond variant draws its line with the diamond payline texture, and the
			// game in game is placed on the mid point of the scatter that started it.
			HotShotProgressiveGameInGame pGIG = new HotShotProgressiveGameInGame(assetMap_BSHSP.pTileMaps_GIGReels[iVariant],
				assetMap_HydraBase.pTexture_coloredBox,
				(iVariant == BlazingSevensHotShotProgressiveSlotEnums.REEL_DIAMOND) ? assetMap_BSHSP.pTexture_DiamondPayline : assetMap_BSHSP.pTexture_LinePayline,
				assetMap_BSHSP.pFont_MeterNumber,
				GetSymbolMidPosition(BlazingSevensHotShotProgressiveSlotEnums.REEL_SET_MAIN, reel, row),
				pMath);
			pGIG.SetSetID(iSetID);
			pGIG.SetSlotSymbolPosition(reel, row);
			pGIG.SetWillBeActive(true);
			// Each starts on tile 0 and maps stop k to tile k through iTiles.
			pGIG.SetStartTile(0);
			pGIG.SetReelStopRosettaStone(iTiles);
			pGIG.SetJackpotTiles(pJackpotTiles);
			pGIG.SetBangupAndStingerSample(assetMap_BSHSP.pSamples_rollup[0], null);
			pGIG.SetReelStopSamples(assetMap_BSHSP.pSample_gig_stop, assetMap_BSHSP.pSamples_gig_ant);
			pGIG.SetSpinSample(assetMap_BSHSP.pSample_gig_norvatix);
			pGIG.SetJackpotSample(assetMap_BSHSP.pSamples_progressive_winbell[iVariant]);
			pGIG.SetAnticipationSample(assetMap_BSHSP.pSample_wind_up_7sec);
			return pGIG;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Runs on every pay pass, so pList_GIGs always matches the current picture even when
			// no bonus is queued; only visible entries are drawn.
			SetupGIGFeature();
			// Three or more feature symbols anywhere on the reels start the bonus.
			if (pList_GIGs.Size() > 2)
			{
				BonusInformation pBonusInfo = new BonusInformation();
				pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
				pBonusInfo.iUniqueID = BlazingSevensHotShotProgressiveSlotEnums.BONUS_GIG;
				pBonusInfo.bNeedsToShowPaylineInfo = false;
				// The triggered state lasts 10 with insta spins and 1250 otherwise.
				pBonusInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : 1250f;
				pBonusInfo.fTimeToTransitionOutOf = 0f;
				AddBonusToQueue(pBonusInfo, theQueue);
			}
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();
			if (GetCurrentBonusID() == BlazingSevensHotShotProgressiveSlotEnums.BONUS_GIG)
			{
				assetMap_BSHSP.pSample_bonus_trigger_hot_shot.Play();
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == BlazingSevensHotShotProgressiveSlotEnums.BONUS_GIG)
			{
				// Resets the bonus win and the walk; clearing the timer keeps waits left over from
				// an earlier bonus from delaying the first step.
				m_i64BonusWinAmount = 0L;
				bHasOneGIGFeatureWon = false;
				iCurrentGIG = 0;
				eGIGState = BlazingSevensHotShotProgressiveSlotEnums.GIG_INITIAL;
				pSprite_DummyTimer.ClearActionsQueue();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() == BlazingSevensHotShotProgressiveSlotEnums.BONUS_GIG)
			{
				UpdateGIGBonus();
			}
		}

		/// <summary>
		/// Advances at most one state per call, and only once the timer's waits are done. INITIAL
		/// shows the current game in game. SPIN starts it and waits its feature time. PAY counts up
		/// any win and waits. CONTINUE_OR_LEAVE moves on, replays or goes to PAYOUT, which tears
		/// down the list and hands back to the payout.
		/// </summary>
		private void UpdateGIGBonus()
		{
			pSlotCelebrationManager.UpdateAccumulator();
			pSprite_DummyTimer.Update();
			if (!pSprite_DummyTimer.ActionsComplete())
			{
				return;
			}

			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			// PAYOUT is handled before indexing, because by then iCurrentGIG equals the list size.
			if (eGIGState == BlazingSevensHotShotProgressiveSlotEnums.GIG_PAYOUT)
			{
				for (int i = 0; i < pList_GIGs.Size(); i++)
				{
					pList_GIGs.At(i).TurnOffEverything(fCurTime);
				}
				pList_GIGs.Clear();
				CheckPayoutStatus();
				return;
			}
			HotShotProgressiveGameInGame pGIG = pList_GIGs.At(iCurrentGIG);
			switch (eGIGState)
			{
				case BlazingSevensHotShotProgressiveSlotEnums.GIG_INITIAL:
					pGIG.SetIsVisible(fCurTime, true);
					pGIG.SetIsActive(true);
					eGIGState = BlazingSevensHotShotProgressiveSlotEnums.GIG_SPIN;
					break;

				case BlazingSevensHotShotProgressiveSlotEnums.GIG_SPIN:
					// Math vars are set from the total bet before the feature starts, and
					// StartFeature's return is how long to wait.
					pGIG.SetupMathVars(GetTotalBetAmount(true));
					pSprite_DummyTimer.QueueDummyAction(fCurTime, pGIG.StartFeature(fCurTime));
					eGIGState = BlazingSevensHotShotProgressiveSlotEnums.GIG_PAY;
					break;

				case BlazingSevensHotShotProgressiveSlotEnums.GIG_PAY:
					float fCountup = 0f;
					if (pGIG.GetWinAmount() > 0)
					{
						// A win counts up (given 3000), and the wait is the returned countup time
						// plus 500; with no win the wait is 500.
						fCountup = pGIG.CountupWin(fCurTime, 3000f, pSlotCelebrationManager);
						bHasOneGIGFeatureWon = true;
					}
					// Added even when zero, so the bonus win is the sum over every play, replays
					// included.
					m_i64BonusWinAmount += pGIG.GetWinAmount();
					pSprite_DummyTimer.QueueDummyAction(fCurTime, fCountup + 500f);
					eGIGState = BlazingSevensHotShotProgressiveSlotEnums.GIG_CONTINUE_OR_LEAVE;
					break;

				case BlazingSevensHotShotProgressiveSlotEnums.GIG_CONTINUE_OR_LEAVE:
					pGIG.SetIsActive(false);
					// With three games in game: after the third, if none paid, all three play
					// again from index 0, and this repeats until one pays; the flag is cleared
					// only in InitBonus, never between replays.
					iCurrentGIG++;
					if (iCurrentGIG < pList_GIGs.Size())
					{
						eGIGState = BlazingSevensHotShotProgressiveSlotEnums.GIG_INITIAL;
					}
					else if (!bHasOneGIGFeatureWon)
					{
						// None paid: they all play again.
						iCurrentGIG = 0;
						assetMap_BSHSP.pSample_another_chance_vox.Play();
						eGIGState = BlazingSevensHotShotProgressiveSlotEnums.GIG_INITIAL;
					}
					else
					{
						assetMap_BSHSP.pSample_outro.Play();
						eGIGState = BlazingSevensHotShotProgressiveSlotEnums.GIG_PAYOUT;
					}
					break;
			}
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			// The meters animate and draw every frame, bonus or not.
			for (int i = 0; i < pSprites_ProgressiveMeter.Length; i++)
			{
				pSprites_ProgressiveMeter[i].Update();
				pSprites_ProgressiveMeter[i].Draw();
			}
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < pList_GIGs.Size(); i++)
			{
				if (pList_GIGs.At(i).GetIsVisible())
				{
					// Each visible game in game is updated with the bet per line before it draws.
					pList_GIGs.At(i).Update(m_iBetPerLine);
					pList_GIGs.At(i).Draw();
				}
			}
		}
	}
}
