/*
 * Helpers shared across the TitanicSlotGame partial class: symbol setup, per-reel clip rects, the
 * mystery features, and the drawing, HOTO, safe, pick-up, clock-landing and wheel bonuses. Each
 * bonus is driven by an Init or Enter step and then by an Update called every frame. Updates
 * usually move on only once pSprite_BonusTimer's queued dummy action completes, and with
 * insta-spins on, that timer and all visuals are skipped. The bonuses share iBonusSubstate,
 * i64BonusAward and pList_PickemObjects; they end by storing m_i64BonusWinAmount or calling
 * CheckPayoutStatus. mathModel must be a TitanicMathModel, because every call to it goes through
 * an as-cast.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// The members the other pieces of TitanicSlotGame call and none writes: the reel set ids,
	/// the drawing prizes, the mystery features' helpers, the clock prizes and the bonuses'
	/// steps, worked out from their callers and the game's math.
	/// </summary>
	public partial class TitanicSlotGame
	{
		// Reel sets in the order of the math's reel prob sets (Main, HOTO, MIC).
		public enum ReelSetIDs { BASE_GAME_PROBS_ID, HOTO_DOUBLE_COLUMN_PROBS_ID, MIC_PROBS_ID, NUM_PROB_SETS };

		// The three pictures of the drawing, one slot of nPicksPerPicture each.
		enum EDrawingPickemPrizes { DRAWING_PICKEM_PREMIER_VALUE, DRAWING_PICKEM_MEDIUM_VALUE, DRAWING_PICKEM_COMMON_VALUE };

		/// <summary>
		/// The bonus symbol is counted by CountBaseBonusSymbols, never replaced by a scattered
		/// wild, and flagged in SetupIndividualSymbols.
		/// </summary>
		const int nBonusSymbolIndex = 11;
		/// <summary>
		/// -1 means no HOTO pick yet; OnHotoPickSelected ignores every click after the first.
		/// </summary>
		int iHotoPick = -1;
		// Coords made for this build: the safes, the safe's items and the pick-up's rows of picks.
		const int nSafeFirstCoord = 62;
		/// <summary>
		/// NewPickemObjects gives pick i the coord iFirstCoord + i. So at most 8 safes fit from 62
		/// before the items at 70, and at most 30 items fit before the pick-up at 100.
		/// </summary>
		const int nSafeItemFirstCoord = 70;
		const int nPickupFirstCoord = 100;

		#region Reels and symbols
		private void SetupIndividualSymbols()
		{
			// The wilds stand for every other symbol; the 2x wilds (15 to 17 and the locked wild)
			// double their lines, which TitanicReelSet caps at 2x.
			for (int i = 0; i < pSymbols.Length; i++)
			{
				// Symbols from nHydraSymbolIndex1xWild through nHydraSymbolIndex1xWHITE get only
				// wild behaviour; 2x wilds get wild behaviour and also the payline multiplier.
				bool is2xWild = (i >= 15 && i <= 17) || i == TitanicConstants.nHydraSymbolIndex2xWild;
				if (is2xWild || (i >= TitanicConstants.nHydraSymbolIndex1xWild && i <= TitanicConstants.nHydraSymbolIndex1xWHITE)) pSymbols[i].SetWildBehavior(true, true);
				if (is2xWild) pSymbols[i].SetPaylineMultiplierBehavior(2, true);
			}
			// This runs after the loop, so symbol 11 keeps its bonus flag alongside any wild flags
			// set above.
			pSymbols[nBonusSymbolIndex].SetIsBonusSymbol(true);
		}

		private PhantomRect GetClipRectForReel(int reelSetID, int reelIndex)
		{
			// Five reels side by side inside the reel plate's rect.
			PhantomRect reels = pAssetMap_Titanic.pCoords.GetRect(0);
			// The reel plate's width is split into five equal strips; with w = 1000, reel 2 starts
			// at x + 400 and is 200 wide.
			float fWidth = reels.w / 5.0f;
			return new PhantomRect(reels.x + fWidth * reelIndex, reels.y, fWidth, reels.h);
		}

		public int GetMultiplierForHotoPayout()
		{
			// The HOTO pick's multiplier is applied on top of the general one; a pick of 3 with a
			// payout multiplier of 2 gives 6.
			return iHotoPayoutMultiplier * GetMultiplierForPayout();
		}

		private bool DoingMicSpins()
		{
			return iCurrentReelSet == (int)ReelSetIDs.MIC_PROBS_ID;
		}

		private int CountBaseBonusSymbols()
		{
			// This always reads the base reel set, whichever set is current.
			HydraReelSet set = pListReelSets.At((int)ReelSetIDs.BASE_GAME_PROBS_ID);
			int nCount = 0;
			for (int reel = 0; reel < set.GetNumberOfReels(); reel++)
			{
				// Rows run from 1 through the visible count inclusive, so row 0 is never counted.
				for (int row = 1; row <= set.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					if (set.GetSymbolImageIndex(reel, row) == nBonusSymbolIndex) nCount++;
				}
			}
			return nCount;
		}
		#endregion

		#region Mystery features
		private bool WillWheelBonusOccurThisSpin()
		{
			// The count is stored as a side effect before the trigger check, so calling this
			// method also updates nBonusSymbolsLanded.
			nBonusSymbolsLanded = CountBaseBonusSymbols();
			return DidBaseReelSetTriggerWheelBonus();
		}

		/// <summary>
		/// The feature a mystery cheat asks for, once; -1 when none is set.
		/// </summary>
		private int GetCheatingMysteryFeatureIndex(bool bWillWheelBonusOccur)
		{
			// Cheats are checked in a fixed priority order: jackpot, then reel wilds, then
			// scattered wilds, then draw pick. Draw pick is taken only when no wheel bonus occurs
			// this spin.
			int iFeature = -1;
			if (bIsCheatingMysteryJackpot) iFeature = TitanicConstants.nFeatureJackpotPickem;
			else if (bIsCheatingMysteryReelWilds) iFeature = TitanicConstants.nFeatureWildReels;
			else if (bIsCheatingMysteryScatteredWilds) iFeature = TitanicConstants.nFeatureScatteredWilds;
			else if (bIsCheatingMysteryDrawPick && !bWillWheelBonusOccur) iFeature = TitanicConstants.nFeatureNoMysteryWheelBonusSpin;
			// All four flags are cleared even when the draw pick was refused, so a cheat affects
			// at most one call.
			bIsCheatingMysteryJackpot = bIsCheatingMysteryReelWilds = bIsCheatingMysteryScatteredWilds = bIsCheatingMysteryDrawPick = false;
			return iFeature;
		}

		private int GetMysteryFeatureIndex(bool bWillWheelBonusOccur)
		{
			return (mathModel as TitanicMathModel).GetMysteryFeatureTriggeredID(bWillWheelBonusOccur);
		}

		private int[] GetReelsForWildReelsMysteryFeature()
		{
			// A per-reel mask becomes a list of reel numbers; [false, true, false, true, false]
			// gives {1, 3}, and an all-false mask gives an empty array.
			bool[] bWildReels = (mathModel as TitanicMathModel).GetReelsForFullReelWilds();
			PhantomArrayList<int> reels = new PhantomArrayList<int>();
			for (int i = 0; i < bWildReels.Length; i++)
			{
				if (bWildReels[i]) reels.Add(i);
			}
			int[] iReels = new int[reels.Size()];
			for (int i = 0; i < iReels.Length; i++) iReels[i] = reels.At(i);
			return iReels;
		}

		private void DoScatteredWildsPrepWork()
		{
			HydraReelSet set = pListReelSets.At(0);
			int nWilds = (mathModel as TitanicMathModel).GetNumberOfRandomWilds();

			// Positions from the previous feature are cleared before new ones are chosen.
			pList_ScatteredWildSlotPositions.Clear();
			PhantomArrayList<SlotSymbolPosition> cells = new PhantomArrayList<SlotSymbolPosition>();
			for (int reel = 0; reel < set.GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= set.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					// Bonus symbols are left out so that a wild never replaces them.
					if (set.GetSymbolImageIndex(reel, row) != nBonusSymbolIndex) cells.Add(new SlotSymbolPosition(reel, row));
				}
			}
			// Shuffling and then taking the first nWilds picks distinct random cells. With 15
			// cells, 2 of them bonus symbols, and 20 wilds asked for, only 13 are placed.
			cells.Shuffle();
			for (int i = 0; i < nWilds && i < cells.Size(); i++)
			{
				pList_ScatteredWildSlotPositions.Add(cells.At(i));
			}

			// Reel 0 of the base set stops after the scattered-wilds delay, and the base infotext
			// is switched off right away.
			set.StopReel(0, fMysteryScatteredWildsSpinDelayTime);
			QueueSetBaseInfotextEnabled(PhantomUtil.PhantomGetTimeMS(), false);
		}

		private void SetScatteredWildsSymbols()
		{
			HydraReelSet set = pListReelSets.At(0);
			for (int i = 0; i < pList_ScatteredWildSlotPositions.Size(); i++)
			{
				SlotSymbolPosition pos = pList_ScatteredWildSlotPositions.At(i);
				// Each chosen cell becomes the 1x wild that matches its current symbol, so this
				// must run after DoScatteredWildsPrepWork has filled the list and the reels have
				// landed.
				set.SetSymbolType(pos.reel, pos.row, GetAppropriate1xWildIndexForSymbol(set.GetSymbolImageIndex(pos.reel, pos.row)));
			}
		}

		/// <summary>
		/// Turns the base infotext on or off at the given time, through the infotext timer.
		/// </summary>
		private void QueueSetBaseInfotextEnabled(float fTime, bool bEnabled)
		{
			// The flags record the pending change. The timer queue is cleared first, so only this
			// call's action stays queued and a later request replaces an earlier one.
			bIsInfotextActionQueued = true;
			bIsInfotextToBeEnabled = bEnabled;
			pSprite_InfotextTimer.ClearActionsQueue();
			pSprite_InfotextTimer.QueueDummyAction(fTime, 1.0f);
		}

		private void ScaleMysteryFeatureOverlayTo(PhantomPoint scale)
		{
			pSprite_M_BlackOverlay.SetXScale(scale.x);
			pSprite_M_BlackOverlay.SetYScale(scale.y);
		}

		private void QueueFadeForJackpotValueTextsFromCurrentFade(float fTime, float fDuration, float fEndFade)
		{
			// Both fades start from each text's current level, so a fade already in progress
			// carries on without jumping.
			pSprite_MiniJackpotValueText.QueueFade(fTime, pSprite_MiniJackpotValueText.GetFadeLevel(), fEndFade, fDuration);
			pSprite_MaxiJackpotValueText.QueueFade(fTime, pSprite_MaxiJackpotValueText.GetFadeLevel(), fEndFade, fDuration);
		}

		/// <summary>
		/// Plays the transition particles over the given clip; returns how long they run.
		/// </summary>
		private float ActivateTransitionParticles(float fTime, PhantomRect clip)
		{
			// The particles run for a fixed 1000 ms: an instant fade-in, then an instant fade-out
			// 1000 ms later. Callers add the returned value to their time so their own fades start
			// after the particles.
			float fDuration = 1000.0f;
			pRect_TransitionParticleClip = clip;
			pSprite_TransitionParticles.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_TransitionParticles.QueueStartAnimation(fTime);
			pSprite_TransitionParticles.QueueFade(fTime + fDuration, 1.0f, 0.0f, 0.0f);
			return fDuration;
		}

		private int[] GetJackpotPickemPrizes()
		{
			// The list is copied to an array in the math model's shuffled order.
			PhantomArrayList<int> prizes = (mathModel as TitanicMathModel).GetShuffledJackpotPrizeList();
			int[] iPrizes = new int[prizes.Size()];
			for (int i = 0; i < iPrizes.Length; i++) iPrizes[i] = prizes.At(i);
			return iPrizes;
		}
		#endregion

		#region Drawing pick states
		private void ResetUnderlayScalesToSmallSize()
		{
			for (int i = 0; i < pSprites_DrawingPickemUnderlays.Length; i++)
			{
				pSprites_DrawingPickemUnderlays[i].SetScale(0.5f);
			}
		}

		/// <summary>
		/// The intro movie is waited for at most fTimeToWaitForMovie, so a movie that does not
		/// play cannot hold the bonus.
		/// </summary>
		private void EnterDrawingIntroMovieState(int iSubstateToBecome, float fTime)
		{
			TitanicMathModel titanicMath = mathModel as TitanicMathModel;
			// Prize values are indexed by picture, and EnterDrawingEvaluatePickState reads them
			// with the winning picture's index.
			pList_DrawingPrizeValues = titanicMath.SetDrawingPickPrizes();
			pList_OrderedDrawingPickemPrizes = titanicMath.GetOrderedDrawingPickList();
			// A fresh zeroed count per checkmark row, so no picks carry over from an earlier
			// drawing.
			nPicksPerPicture = new int[bHaveCheckmarksAppeared.Length];
			for (int i = 0; i < bHaveCheckmarksAppeared.Length; i++)
			{
				for (int j = 0; j < bHaveCheckmarksAppeared[i].Length; j++) bHaveCheckmarksAppeared[i][j] = false;
			}
			pList_ButtonIndicesNotContributingToFinalPrize.Clear();
			pList_ButtonPrizesAndIndicesPossiblyContributingToFinalPrize.Clear();
			// The award stays 0 unless a picture wins, so a drawing with no winner pays nothing.
			i64BonusAward = 0;

			if (!bInstaSpinsEnabled)
			{
				// With insta-spins no timer is queued, so the state does not wait for the movie.
				pSprite_BonusTimer.QueueDummyAction(fTime + fTimeToWaitForMovie, 1.0f);
			}
		}

		private void UpdateDrawingIntroMovieState()
		{
			if (pSprite_BonusTimer.ActionsComplete()) SwitchToDrawingSubstate(TitanicConstants.nBonusSubstateSetup);
		}

		private void ExitDrawingIntroMovieState(int iSubstateToBecome, float fTime)
		{
		}

		private void EnterDrawingSetupState(int iPreviousSubstate, float fTime)
		{
			SetupMysteryDrawingPickemObjects(fTime);
			SetupMysteryDrawingPickemGraphics(fTime);
		}

		private void UpdateDrawingSetupState()
		{
			// Setup lasts for a single update and then goes straight to waiting for a pick.
			SwitchToDrawingSubstate(TitanicConstants.nBonusSubstateWaitForPick);
		}

		private void ExitDrawingSetupState(int iSubstateToBecome, float fTime)
		{
		}

		private void EnterDrawingWaitForPickState(int iPreviousSubstate, float fTime)
		{
			for (int i = 0; i < pList_PickemObjects.Size(); i++)
			{
				// pList_DrawingPickemRemainsUnpicked runs parallel to pList_PickemObjects, so only
				// picks not yet taken become clickable.
				pList_PickemObjects.At(i).SetButtonEnabled(pList_DrawingPickemRemainsUnpicked.At(i));
			}
		}

		private void UpdateDrawingWaitForPickState()
		{
			// A pick (OnDrawingPickemPicked) moves on to the reveal.
		}

		private void ExitDrawingWaitForPickState(int iSubstateToBecome, float fTime)
		{
			for (int i = 0; i < pList_PickemObjects.Size(); i++)
			{
				// Every pick is disabled on leaving, so nothing can be clicked during the reveal
				// or the evaluation.
				pList_PickemObjects.At(i).SetButtonEnabled(false);
			}
		}

		private void EnterDrawingRevealPickState(int iPreviousSubstate, float fTime)
		{
			if (!bInstaSpinsEnabled) pSprite_BonusTimer.QueueDummyAction(fTime + fDrawingPickemRevealDuration, 1.0f);
		}

		private void UpdateDrawingRevealPickState()
		{
			if (pSprite_BonusTimer.ActionsComplete()) SwitchToDrawingSubstate(TitanicConstants.nBonusSubstateEvaluate);
		}

		private void ExitDrawingRevealPickState(int iSubstateToBecome, float fTime)
		{
		}

		/// <summary>
		/// The first picture picked three times wins its prize value times the bet per line.
		/// </summary>
		private int GetWinningDrawingPicture()
		{
			for (int i = 0; i < nPicksPerPicture.Length; i++)
			{
				// The lowest index with three or more picks wins; counts {1, 3, 3} give picture 1.
				if (nPicksPerPicture[i] >= 3) return i;
			}
			return -1;
		}

		private void EnterDrawingEvaluatePickState(int iPreviousSubstate, float fTime)
		{
			int iWinner = GetWinningDrawingPicture();
			if (iWinner != -1)
			{
				// For example, a prize value of 50 with a bet per line of 20 gives an award of
				// 1000.
				i64BonusAward = pList_DrawingPrizeValues.At(iWinner) * m_iBetPerLine;
			}
		}

		private void UpdateDrawingEvaluatePickState()
		{
			bool bAnyLeft = false;
			// bAnyLeft is true if at least one pick has not been taken yet.
			for (int i = 0; i < pList_DrawingPickemRemainsUnpicked.Size(); i++) bAnyLeft |= pList_DrawingPickemRemainsUnpicked.At(i);
			bool bWon = GetWinningDrawingPicture() != -1;
			// A win comes first. Otherwise play goes back to waiting while picks remain, and with
			// none left it goes to the tally with an award of 0.
			SwitchToDrawingSubstate(bWon ? TitanicConstants.nBonusSubstateWinHighlight : (bAnyLeft ? TitanicConstants.nBonusSubstateWaitForPick : TitanicConstants.nBonusSubstateTally));
		}

		private void ExitDrawingEvaluatePickState(int iSubstateToBecome, float fTime)
		{
		}

		private void EnterDrawingHighlightWinState(int iPreviousSubstate, float fTime)
		{
			int iWinner = GetWinningDrawingPicture();
			if (!bInstaSpinsEnabled)
			{
				// The pictures that did not win darken, and the picks that gave no part of the prize.
				for (int i = 0; i < pSprites_DrawingPictureUnwon.Length; i++)
				{
					// The winning picture's overlay stays hidden; every other picture's overlay
					// fades in.
					if (i != iWinner) pSprites_DrawingPictureUnwon[i].QueueFade(fTime, 0.0f, 1.0f, fDrawingPickemUnpickedRevealDuration);
				}
				for (int i = 0; i < pList_ButtonIndicesNotContributingToFinalPrize.Size(); i++)
				{
					// Picks that did not add to the prize fade their underlays from full to half.
					pSprites_DrawingPickemUnderlays[pList_ButtonIndicesNotContributingToFinalPrize.At(i)].QueueFade(fTime, 1.0f, 0.5f, fDrawingPickemUnpickedRevealDuration);
				}
				pSprite_BonusTimer.QueueDummyAction(fTime + fDrawingPickemUnpickedRevealDuration, 1.0f);
			}
		}

		private void UpdateDrawingHighlightWinState()
		{
			if (pSprite_BonusTimer.ActionsComplete()) SwitchToDrawingSubstate(TitanicConstants.nBonusSubstateTally);
		}

		private void ExitDrawingHighlightWinState(int iSubstateToBecome, float fTime)
		{
		}

		private void EnterDrawingTallyState(int iPreviousSubstate, float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_DrawingTallyText.SetText(HydraUtil.GetMoneyStringFromPennies(i64BonusAward, true, m_iBetPerLine >= 100, true));
				pSprite_DrawingTally.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				pSprite_DrawingTallyText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				// The tally stays on screen for 2000 ms before the exit.
				pSprite_BonusTimer.QueueDummyAction(fTime + 2000.0f, 1.0f);
			}
		}

		private void UpdateDrawingTallyState()
		{
			if (pSprite_BonusTimer.ActionsComplete()) SwitchToDrawingSubstate(TitanicConstants.nBonusSubstateExit);
		}

		private void ExitDrawingTallyState(int iSubstateToBecome, float fTime)
		{
		}

		private void EnterDrawingExitState(int iPreviousSubstate, float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				// fTime is moved past the particles, so the drawing's sprites disappear only once
				// the particles end.
				fTime += ActivateTransitionParticles(fTime, pRect_TransitionParticleReelPlateClip);
				pSprite_DrawingBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				pSprite_ScratchTillYouMatch.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				pSprite_DrawingTally.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				pSprite_DrawingTallyText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				pSprite_BonusTimer.QueueDummyAction(fTime + fDrawBonusExitTransitionDuration, 1.0f);
			}
		}

		private void UpdateDrawingExitState()
		{
			// -1 leaves the drawing substates, which runs ExitDrawingExitState.
			if (pSprite_BonusTimer.ActionsComplete()) SwitchToDrawingSubstate(-1);
		}

		private void ExitDrawingExitState(int iSubstateToBecome, float fTime)
		{
			// The award is stored before cleanup and the payout check, and CheckPayoutStatus comes
			// last so it sees the final amount.
			m_i64BonusWinAmount = i64BonusAward;
			CleanUpMysteryFeatures();
			CheckPayoutStatus();
		}
		#endregion

		#region HOTO bonuses
		/// <summary>
		/// Shows the four picks; a pick names the HOTO free spins' pay multiplier.
		/// </summary>
		private void InitHotoPickBonus()
		{
			iHotoPick = -1;
			// The pick is reset and all four buttons are enabled, so every HOTO bonus starts
			// fresh.
			for (int i = 0; i < pButtons_HotoPicks.Length; i++) pButtons_HotoPicks[i].SetEnabled(true);
		}

		private void OnHotoPickSelected(ButtonEvent e)
		{
			// Only the first click counts.
			if (iHotoPick != -1) return;
			iHotoPick = e.eventID;
			for (int i = 0; i < pButtons_HotoPicks.Length; i++) pButtons_HotoPicks[i].SetEnabled(false);
			iHotoPayoutMultiplier = (mathModel as TitanicMathModel).GetWheelPickMult();
			// A multiplier below 1 from the math is raised to 1, so 0 becomes 1 and the payout is
			// never zeroed.
			if (iHotoPayoutMultiplier < 1) iHotoPayoutMultiplier = 1;
			SetupHotoFreeSpinsReelplateAndSounds();
			// The player gets 1000 ms to see the pick before UpdateHotoPickBonus hands over to the
			// payout check.
			if (!bInstaSpinsEnabled) pSprite_BonusTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 1.0f);
		}

		private void UpdateHotoPickBonus()
		{
			for (int i = 0; i < pButtons_HotoPicks.Length; i++) pButtons_HotoPicks[i].Update();
			// With insta-spins the first pick is taken for the player.
			if (iHotoPick == -1 && bInstaSpinsEnabled)
			{
				// A simulated click on button 0 goes through the same path as a real one.
				ButtonEvent e = new ButtonEvent();
				e.eventID = 0;
				OnHotoPickSelected(e);
			}
			// The payout check waits for both a pick and the timer.
			if (iHotoPick != -1 && pSprite_BonusTimer.ActionsComplete()) CheckPayoutStatus();
		}

		/// <summary>
		/// In HOTO free spins each symbol landed on the double column grows over the cell below it.
		/// </summary>
		private void InitHotoExpandingSymbolBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet set = pListReelSets.At(iCurrentReelSet);
			pList_HotoSymbolExpansionPositions.Clear();
			for (int reel = 0; reel < set.GetNumberOfReels(); reel++)
			{
				// Each visible row is compared with the one below it, and row+1 is overwritten
				// before the next pass reads it. A change therefore cascades: rows A, B, C become
				// A, A, A.
				for (int row = 1; row < set.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					if (set.GetSymbolImageIndex(reel, row) != set.GetSymbolImageIndex(reel, row + 1))
					{
						// The recorded positions are the cells that get overwritten, not the cells
						// whose symbols grow.
						pList_HotoSymbolExpansionPositions.Add(new SlotSymbolPosition(reel, row + 1));
						set.SetSymbolType(reel, row + 1, set.GetSymbolImageIndex(reel, row));
					}
				}
			}
			// The expansion is shown for 500 ms before the payout check.
			if (!bInstaSpinsEnabled) pSprite_BonusTimer.QueueDummyAction(fTime + 500.0f, 1.0f);
		}

		private void UpdateHotoExpandingSymbolBonus()
		{
			if (pSprite_BonusTimer.ActionsComplete()) CheckPayoutStatus();
		}

		private void InitHotoTallyBonus()
		{
			SwitchToHotoTallySubstate(1);
		}

		private void UpdateHotoTallyBonus()
		{
			// Only substates 1, 5 and 6 do anything here; any other value leaves the tally idle.
			switch (iBonusSubstate)
			{
				case 1: UpdateHotoTallyWaitSubstate(); break;
				case 5: UpdateHotoTallyMoveOutSubstate(); break;
				case 6: UpdateHotoTallyEndSubstate(); break;
			}
		}

		private void SwitchToHotoTallySubstate(int iSubstate)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The current substate's Exit runs first, then the new substate's Enter, which
			// receives the old substate.
			switch (iBonusSubstate)
			{
				case 1: ExitHotoTallyWaitSubstate(iSubstate, fTime); break;
				case 5: ExitHotoTallyMoveOutSubstate(iSubstate, fTime); break;
				case 6: ExitHotoTallyEndSubstate(iSubstate, fTime); break;
			}
			switch (iSubstate)
			{
				case 1: EnterHotoTallyWaitSubstate(iBonusSubstate, fTime); break;
				case 5: EnterHotoTallyMoveOutSubstate(iBonusSubstate, fTime); break;
				case 6: EnterHotoTallyEndSubstate(iBonusSubstate, fTime); break;
			}
			// iBonusSubstate is set only after Enter, so Enter code that reads it still sees the
			// previous value.
			iBonusSubstate = iSubstate;
		}
		#endregion

		#region Safe and pick-up bonuses
		/// <summary>
		/// A pick object for each prize of a list, at the coords from iFirstCoord on, its prize
		/// text shown when it is picked or revealed unpicked; the objects start enabled.
		/// </summary>
		private PhantomArrayList<HydraPickemObject> NewPickemObjects(PhantomArrayList<int> prizes, int iFirstCoord, HydraPickemObject.TransferPrizeInfo onPicked, string sSuffix, long i64Scale)
		{
			PhantomArrayList<HydraPickemObject> objects = new PhantomArrayList<HydraPickemObject>();
			for (int i = 0; i < prizes.Size(); i++)
			{
				// Each pick's prize id is its index i, which the pick callbacks compare with list
				// positions.
				HydraPickemObject pObj = new HydraPickemObject(pAssetMap_Titanic.pCoords.GetRect(iFirstCoord + i), onPicked, prizes.At(i), i);
				// A positive scale shows the prize times the scale as money; otherwise the raw
				// prize plus the suffix is shown. For example, 3 with "x" shows "3x".
				string sPrize = i64Scale > 0 ? HydraUtil.GetMoneyStringFromPennies(prizes.At(i) * i64Scale, true, m_iBetPerLine >= 100, true) : prizes.At(i) + sSuffix;
				pObj.AddPrizeSpriteText(sPrize, pAssetMap_Titanic.pFont_PickUpTally, 1.0f);
				pObj.AddUnpickedPrizeSpriteText(sPrize, pAssetMap_Titanic.pFont_PickUpTally, 1.0f);
				pObj.SetInstaSpinsEnabled(bInstaSpinsEnabled);
				pObj.SetButtonEnabled(true);
				objects.Add(pObj);
			}
			return objects;
		}

		/// <summary>
		/// With insta-spins a random object still enabled is picked for the player.
		/// </summary>
		private void AutoPickIfInstaSpins(PhantomArrayList<HydraPickemObject> objects)
		{
			PhantomArrayList<HydraPickemObject> enabled = new PhantomArrayList<HydraPickemObject>();
			for (int i = 0; i < objects.Size(); i++) if (objects.At(i).GetButtonEnabled()) enabled.Add(objects.At(i));
			// Random.Range with int bounds excludes its upper bound, so any enabled object can be
			// chosen. Nothing happens when insta-spins is off or nothing is enabled.
			if (bInstaSpinsEnabled && enabled.Size() > 0) enabled.At(UnityEngine.Random.Range(0, enabled.Size())).Handle_AutomatedClick();
		}

		private void QueueBonusTimer(float fDuration)
		{
			// The timer is set to an absolute time, now plus the duration.
			if (!bInstaSpinsEnabled) pSprite_BonusTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + fDuration, 1.0f);
		}

		/// <summary>
		/// The safe: the player picks one of the safes, each holding one of the math's shuffled
		/// credits (1), then one of the items, each holding one of its shuffled multipliers (3); the
		/// safe's credits times the item's multiplier, times the bet per line, are paid with the
		/// wheel's credits. Substates: 1 and 3 wait for a pick, 2 and 4 reveal it, 5 the tally.
		/// </summary>
		private void InitSafeBonus()
		{
			TitanicMathModel titanicMath = mathModel as TitanicMathModel;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			i64BonusAward = 0;
			// The multiplier starts at 1 until an item is picked.
			iMultiplierValue = 1;
			pList_SafeMultiplierPickems.Clear();
			// Safe credits are scaled by the bet per line for display only; the award keeps the
			// raw credits until the multiplier pick.
			pList_PickemObjects = NewPickemObjects(titanicMath.GetShuffledSafeCreditList(), nSafeFirstCoord, OnSafePicked, string.Empty, m_iBetPerLine);
			if (!bInstaSpinsEnabled)
			{
				pSprite_SafeBackground.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_SafePickOne.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_Safe_FGLoop, true);
			}
			// The substate is set before the automatic pick, because OnSafePicked ignores any call
			// made outside substate 1.
			iBonusSubstate = 1;
			AutoPickIfInstaSpins(pList_PickemObjects);
		}

		private void OnSafePicked(int iPrizeID, int iPrizeValue, float fRevealDuration)
		{
			// Clicks in any other substate are ignored, so a second safe cannot be picked.
			if (iBonusSubstate != 1) return;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < pList_PickemObjects.Size(); i++)
			{
				pList_PickemObjects.At(i).SetButtonEnabled(false);
				if (i != iPrizeID) pList_PickemObjects.At(i).ShowUnpicked(fTime);
			}
			// This holds the safe's raw credits; the bet per line is applied together with the
			// multiplier.
			i64BonusAward = iPrizeValue;
			if (!bInstaSpinsEnabled)
			{
				pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_Safe_SafePick);
				pSprite_SafePickOne.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			}
			QueueBonusTimer(fRevealDuration + 1500.0f);
			iBonusSubstate = 2;
		}

		private void OnSafeMultiplierPicked(int iPrizeID, int iPrizeValue, float fRevealDuration)
		{
			if (iBonusSubstate != 3) return;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < pList_SafeMultiplierPickems.Size(); i++)
			{
				pList_SafeMultiplierPickems.At(i).SetButtonEnabled(false);
				if (i != iPrizeID) pList_SafeMultiplierPickems.At(i).ShowUnpicked(fTime);
			}
			iMultiplierValue = iPrizeValue;
			// For example, 40 credits with a multiplier of 3 and a bet per line of 25 give 3000.
			i64BonusAward *= iMultiplierValue * m_iBetPerLine;
			if (!bInstaSpinsEnabled) pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_Safe_Pick);
			QueueBonusTimer(fRevealDuration + 1500.0f);
			iBonusSubstate = 4;
		}

		private void UpdateSafeBonus()
		{
			for (int i = 0; i < pList_PickemObjects.Size(); i++) pList_PickemObjects.At(i).Update();
			// The multiplier list stays empty until substate 2 fills it, so this loop does nothing
			// before that.
			for (int i = 0; i < pList_SafeMultiplierPickems.Size(); i++) pList_SafeMultiplierPickems.At(i).Update();
			// Nothing advances while the timer runs. Substates 1 and 3 advance only through the
			// pick callbacks.
			if (!pSprite_BonusTimer.ActionsComplete()) return;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			switch (iBonusSubstate)
			{
				case 2:
					// Item prizes pass a scale of 0, so they show as "3x" rather than as money.
					pList_SafeMultiplierPickems = NewPickemObjects((mathModel as TitanicMathModel).GetShuffledSafeMultList(), nSafeItemFirstCoord, OnSafeMultiplierPicked, "x", 0);
					if (!bInstaSpinsEnabled)
					{
						pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_Safe_Unlock);
						pSprite_SafeMultiplierBackground.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
						pSprite_SafePickAnItem.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					}
					// Substate 3 is set before the automatic pick, because OnSafeMultiplierPicked
					// ignores any call made outside it.
					iBonusSubstate = 3;
					AutoPickIfInstaSpins(pList_SafeMultiplierPickems);
					break;

				case 4:
					if (!bInstaSpinsEnabled)
					{
						pSprite_SafeTallyText.SetText(HydraUtil.GetMoneyStringFromPennies(i64BonusAward, true, m_iBetPerLine >= 100, true));
						pSprite_SafePickAnItem.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_SafeTally.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
						pSprite_SafeTallyText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
						pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_Safe_CreditSync_TotalBonusWin);
					}
					QueueBonusTimer(2000.0f);
					iBonusSubstate = 5;
					break;

				case 5:
					if (!bInstaSpinsEnabled)
					{
						pSprite_Sounds.QueueStopSound(fTime, pAssetMap_Sounds.pSample_TI_Safe_FGLoop);
						pSprite_SafeBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_SafeMultiplierBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_SafeTally.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_SafeTallyText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
					}
					pList_PickemObjects.Clear();
					pList_SafeMultiplierPickems.Clear();
					iBonusSubstate = -1;
					// The wheel's award is added to the safe's award here.
					m_i64BonusWinAmount = i64BonusAward + i64WheelBonusAward;
					CheckPayoutStatus();
					break;
			}
		}

		/// <summary>
		/// The pick-up climbs its rows of picks, from the bottom: each row's picks hold the level's
		/// shuffled prizes (1 waits for a pick in the current row, 2 reveals it); a prize times the
		/// bet per line is won and the next row offered, until a prize of 0 or the top row ends it
		/// (5, the tally), paid with the wheel's credits.
		/// </summary>
		private void InitPickupBonus()
		{
			TitanicMathModel titanicMath = mathModel as TitanicMathModel;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			PhantomArrayList<int> prizes = new PhantomArrayList<int>();
			for (int iRow = 0; iRow < nPickupHighestRow; iRow++)
			{
				iPickupPickemPrizesAtRow[iRow] = titanicMath.GetShuffledWheelPickByLevel(iRow);
				// Each row takes the first nPickupPickemCount / nPickupHighestRow prizes of its
				// level's shuffled list. With 15 picks and 5 rows, each row gets 3, and object i
				// is in row i / 3.
				for (int i = 0; i < nPickupPickemCount / nPickupHighestRow; i++) prizes.Add(iPickupPickemPrizesAtRow[iRow].At(i));
			}
			i64BonusAward = 0;
			iPickupCurrentRow = 0;
			pPickupAccumulator.Reset();
			pList_PickemObjects = NewPickemObjects(prizes, nPickupFirstCoord, OnPickupPicked, string.Empty, m_iBetPerLine);
			// Only the bottom row starts enabled.
			EnablePickupRow(iPickupCurrentRow);
			if (!bInstaSpinsEnabled)
			{
				pSprite_PickupBackground.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_PickupMeter.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_PickupMeterText.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_PickUp_Loop, true);
			}
			iBonusSubstate = 1;
			AutoPickIfInstaSpins(pList_PickemObjects);
		}

		private void EnablePickupRow(int iRow)
		{
			int nPerRow = nPickupPickemCount / nPickupHighestRow;
			// Passing -1 disables every pick, because i / nPerRow is never negative.
			for (int i = 0; i < pList_PickemObjects.Size(); i++) pList_PickemObjects.At(i).SetButtonEnabled(i / nPerRow == iRow);
		}

		private void OnPickupPicked(int iPrizeID, int iPrizeValue, float fRevealDuration)
		{
			int nPerRow = nPickupPickemCount / nPickupHighestRow;
			// A click is ignored outside substate 1 or when it comes from a row other than the
			// current one.
			if (iBonusSubstate != 1 || iPrizeID / nPerRow != iPickupCurrentRow) return;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			EnablePickupRow(-1);
			for (int i = iPickupCurrentRow * nPerRow; i < (iPickupCurrentRow + 1) * nPerRow; i++)
			{
				if (i != iPrizeID) pList_PickemObjects.At(i).ShowUnpicked(fTime);
			}
			iLastPickedPrizeID = iPrizeID;
			iRowPicked = iPickupCurrentRow;
			// Casting to long before multiplying keeps a large prize times bet from overflowing
			// int.
			i64BonusAward += (long)iPrizeValue * m_iBetPerLine;
			// The meter counts the same amount up over 500 ms, and UpdatePickupBonus copies its
			// value into the meter text every frame.
			pPickupAccumulator.Add((long)iPrizeValue * m_iBetPerLine, 500.0f, fTime);
			if (!bInstaSpinsEnabled) pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_PickUp_Pick);
			QueueBonusTimer(fRevealDuration + 1000.0f);
			iBonusSubstate = 2;
		}

		private void UpdatePickupBonus()
		{
			for (int i = 0; i < pList_PickemObjects.Size(); i++) pList_PickemObjects.At(i).Update();
			pPickupAccumulator.Update();
			pSprite_PickupMeterText.SetText(HydraUtil.GetMoneyStringFromPennies(pPickupAccumulator.GetCurrentValue(), true, m_iBetPerLine >= 100, true));
			if (!pSprite_BonusTimer.ActionsComplete()) return;
			float fTime = PhantomUtil.PhantomGetTimeMS();
			switch (iBonusSubstate)
			{
				case 2:
					// Play climbs only on a nonzero prize below the top row. With 5 rows, a pick
					// in row 4 or a prize of 0 goes to the tally.
					if (pList_PickemObjects.At(iLastPickedPrizeID).GetPrizeValue() != 0 && iPickupCurrentRow < nPickupHighestRow - 1)
					{
						EnablePickupRow(++iPickupCurrentRow);
						iBonusSubstate = 1;
						AutoPickIfInstaSpins(pList_PickemObjects);
						break;
					}
					if (!bInstaSpinsEnabled)
					{
						pSprite_PickupTallyText.SetText(HydraUtil.GetMoneyStringFromPennies(i64BonusAward, true, m_iBetPerLine >= 100, true));
						pSprite_PickupTallyBackground.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
						pSprite_PickupTallyText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
						pSprite_Sounds.QueuePlaySound(fTime, pAssetMap_Sounds.pSample_TI_PickUp_CreditRack_3sec);
					}
					QueueBonusTimer(2000.0f);
					iBonusSubstate = 5;
					break;

				case 5:
					if (!bInstaSpinsEnabled)
					{
						pSprite_Sounds.QueueStopSound(fTime, pAssetMap_Sounds.pSample_TI_PickUp_Loop);
						pSprite_PickupBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_PickupMeter.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_PickupMeterText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_PickupTallyBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
						pSprite_PickupTallyText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
					}
					pList_PickemObjects.Clear();
					iBonusSubstate = -1;
					// The wheel's award is added to the pick-up's award here.
					m_i64BonusWinAmount = i64BonusAward + i64WheelBonusAward;
					CheckPayoutStatus();
					break;
			}
		}
		#endregion

		#region Clock landings
		private int GetClockPrizeForReel(int iReel)
		{
			return iMicPrizes[iReel];
		}

		private bool IsPrizeAWild(int iPrize)
		{
			return iPrize == TitanicConstants.nWildClockPrizeIndex;
		}

		private void SetNewClockPrizeForReel(int iReel)
		{
			iMicPrizes[iReel] = (mathModel as TitanicMathModel).GetMICAwardByReel(iReel);
		}

		private void SetupInitialClockPrizes()
		{
			// One prize per MIC reel, each drawn from the math for that reel.
			iMicPrizes = new int[pListReelSets.At((int)ReelSetIDs.MIC_PROBS_ID).GetNumberOfReels()];
			for (int i = 0; i < iMicPrizes.Length; i++) SetNewClockPrizeForReel(i);
		}

		private void ResetLockedWildStatuses()
		{
			HydraReelSet set = pListReelSets.At((int)ReelSetIDs.MIC_PROBS_ID);
			isALockedWild = new bool[set.GetNumberOfReels()][];
			// Each reel has one extra row slot, so rows 1 through the visible count can be used
			// directly as indices.
			for (int i = 0; i < isALockedWild.Length; i++) isALockedWild[i] = new bool[set.GetNumberOfVisibleRowsForReel(i) + 1];
		}

		/// <summary>
		/// Each MIC free spin the locked wilds stay where their clocks turned them, and every clock
		/// symbol landed takes its reel's clock prize in the clock landings bonus.
		/// </summary>
		private void AddClockLandingsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			HydraReelSet set = pListReelSets.At(iCurrentReelSet);
			// Locked wilds are placed before the scan, so a cell under a locked wild is checked as
			// its wild symbol.
			SetSymbolTypesForLockedWilds();
			pList_ClockPositionsThisSpin.Clear();
			for (int reel = 0; reel < set.GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= set.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					if (set.GetSymbolImageIndex(reel, row) == TitanicConstants.nMicClockSymbolIndex) pList_ClockPositionsThisSpin.Add(new SlotSymbolPosition(reel, row));
				}
			}
			// The clock award bonus is queued only when at least one clock symbol landed.
			if (pList_ClockPositionsThisSpin.Size() > 0) AddClockAwardBonusToQueue(theQueue);
		}

		private void InitClockLandingsBonus()
		{
			i64BonusAward = 0;
			// The award is reset before the first reveal substate begins.
			SwitchToClockLandingSubstate(0x00);
		}

		private void UpdateClockLandingsBonus()
		{
			switch (iBonusSubstate)
			{
				case 0x00: UpdateClockLandingRevealPrizeSubstate(); break;
				case 0x0F: UpdateClockLandingCreditCountupSubstate(); break;
				case 0x05: UpdateClockLandingEndState(); break;
			}
		}

		/// <summary>
		/// Reveal (0x00), credit countup (0x0F) and end (0x05) for each clock; -1 ends the bonus.
		/// </summary>
		private void SwitchToClockLandingSubstate(int iSubstate)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			switch (iBonusSubstate)
			{
				case 0x00: ExitClockLandingRevealPrizeSubstate(iSubstate, fTime); break;
				case 0x0F: ExitClockLandingCreditCountupSubstate(iSubstate, fTime); break;
				case 0x05: ExitClockLandingEndState(iSubstate, fTime); break;
			}
			// Unlike the HOTO tally, iBonusSubstate is set before Enter runs, and the old value is
			// passed separately. -1 ends the bonus through CheckPayoutStatus.
			int iPrevious = iBonusSubstate;
			iBonusSubstate = iSubstate;
			switch (iSubstate)
			{
				case 0x00: EnterClockLandingRevealPrizeSubstate(iPrevious, fTime); break;
				case 0x0F: EnterClockLandingCreditCountupSubstate(iPrevious, fTime); break;
				case 0x05: EnterClockLandingEndState(iPrevious, fTime); break;
				case -1: CheckPayoutStatus(); break;
			}
		}
		#endregion

		#region Wheel cheats and substates
		private void ResetAllWheelCheats()
		{
			// All four wheel cheats are cleared together, so none carries over to a later wheel.
			bIsCheatingWheelHoto = bIsCheatingWheelSafe = bIsCheatingWheelMIC = bIsCheatingWheelPickUp = false;
		}

		private void EnterWheelTallySubstate(int iPreviousSubstate, float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_WheelTallyText.SetText(HydraUtil.GetMoneyStringFromPennies(i64WheelBonusAward, true, m_iBetPerLine >= 100, true));
				pSprite_WheelTallyBackground.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				pSprite_WheelTallyText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
				// The wheel tally is shown for 2000 ms before the switch to substate 6.
				pSprite_BonusTimer.QueueDummyAction(fTime + 2000.0f, 1.0f);
			}
		}

		private void UpdateWheelTallySubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete()) SwitchToWheelBonusSubstate(6);
		}

		private void ExitWheelTallySubstate(int iSubstateToBecome, float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_WheelTallyBackground.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
				pSprite_WheelTallyText.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
			}
		}

		private void EnterWheelEndSubstate(int iPreviousSubstate, float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				// The particles play first, and the wheel's sprites vanish instantly when they
				// end.
				fTime += ActivateTransitionParticles(fTime, pRect_TransitionParticleReelPlateClip);
				pSprite_WheelBonusBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				pSprite_WheelBonusStick.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				// The timer completes when the particles end, since the fades queued at that time
				// take no time.
				pSprite_BonusTimer.QueueDummyAction(fTime, 1.0f);
			}
		}

		private void UpdateWheelEndSubstate()
		{
			if (pSprite_BonusTimer.ActionsComplete()) SwitchToWheelBonusSubstate(-1);
		}

		private void ExitWheelEndSubstate(int iSubstateToBecome, float fTime)
		{
			// The wheel's credits are paid by the bonus its last stop names: the cash-out, the safe and
			// the pick-up pay them with their own, the free spins add them to their total.
		}

		private void ExitWheelEndSpinSubstate(int iSubstateToBecome, float fTime)
		{
		}
		#endregion
	}
}
