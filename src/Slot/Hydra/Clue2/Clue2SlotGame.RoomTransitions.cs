/*
 * Schedules and polls timed bonus phases in which reel sets, with their room backgrounds and
 * infotext sprites, slide between offscreen-left, left, center, right and offscreen-right
 * positions. Each Init method reads the current time from PhantomGetTimeMS and computes start
 * times from it. It builds ReelsetMovers with starting and ending actions, registers them in
 * reelsetMoverList, and usually queues a dummy action on pSprite_BonusTimer whose completion marks
 * the end of the phase. UpdateBonus dispatches on the current bonus id to an Update method, which
 * typically calls CheckPayoutStatus once the relevant timer is done. nCurrentReelSet,
 * pSet_CurrentSingleSpin and _pRoomEffect_CurrentEffect are shared across these methods, and with
 * bInstaSpinsEnabled set, movers are registered without being started and most sprite motion and
 * sound is skipped.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using System.Collections.Generic;
using UnityEngine;
namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public partial class Clue2SlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Advances the room carousel by nReelsetsToAdvance steps, queueing every step on one
		/// timeline so each step starts after the previous one. In each step the current set moves
		/// center to right, the previous set moves right to offscreen, the set after next enters
		/// from offscreen-left to left, and the next set moves left to center.
		/// </summary>
		private void InitFreeSpinsReelSetShiftBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iReelSet = nCurrentReelSet;
			int iSetsRemaining = nReelsetsToAdvance;
			// Free-spin music is stopped only for a multi-step advance. A single step leaves it
			// playing.
			if (iSetsRemaining > 1)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
			}
			PhantomPoint bgOffscreenLeft = pAssetMap.pCoords.GetMidPoint(63);
			PhantomPoint bgLeft = pAssetMap.pCoords.GetMidPoint(56);
			PhantomPoint bgCenter = pAssetMap.pCoords.GetMidPoint(49);
			PhantomPoint bgRight = pAssetMap.pCoords.GetMidPoint(70);
			PhantomPoint bgOffscreenRight = pAssetMap.pCoords.GetMidPoint(77);
			float percTimeToMoveFromOffscreen = GetPercTimeToMoveFromOffscreen();
			PhantomPoint infoOffscreenLeft = pAssetMap.pCoords.GetMidPoint(69);
			PhantomPoint infoLeft = pAssetMap.pCoords.GetMidPoint(62);
			PhantomPoint infoCenter = pAssetMap.pCoords.GetMidPoint(55);
			PhantomPoint infoRight = pAssetMap.pCoords.GetMidPoint(76);
			PhantomPoint infoOffscreenRight = pAssetMap.pCoords.GetMidPoint(83);
			// Splits the move-in duration into an offscreen part and an onscreen part. For
			// example, a duration of 1000 with a fraction of 0.25 gives 250 and 750.
			float fOffscreenMoveInTime = fReelSetMoveInDuration * GetPercTimeToMoveFromOffscreen();
			float fOnscreenMoveInTime = fReelSetMoveInDuration * (1f - GetPercTimeToMoveFromOffscreen());
			// This flag is consumed once by UpdateFreeSpinsReelSetShiftBonus, which broadcasts
			// progression when the music switch timer finishes.
			bIsSetToSwitchMusic = true;
			// The post-decrement runs the body exactly nReelsetsToAdvance times. Zero or a
			// negative count skips the loop, and nCurrentReelSet is left as it was.
			while (iSetsRemaining-- > 0)
			{
				int iNextSet = pDict_ReelSetsAndTheirFollowingSet[iReelSet];
				int iSetAfterNext = pDict_ReelSetsAndTheirFollowingSet[iNextSet];
				int iPreviousSet = pDict_ReelSetsAndTheirPreviousSet[iReelSet];
				// Set 0 never gets a move-out mover.
				if (iReelSet != 0)
				{
					HydraReelSet currentSet = pListReelSets.At(iReelSet);
					currentSet.EndPaylineCycle();
					ReelsetMover currentMover = new ReelsetMover(currentSet, pDict_ReelRects[iReelSet], pDict_ReelRectsRight[iReelSet]);
					IReelsetMoveAction fadeProgressiveText = new FadeSpriteAction(pDict_ProgressiveTextSprites[iReelSet], 0f);
					IReelsetMoveAction deactivateSet = new SetReelsetActivityAction(currentSet, false, true, true);
					currentMover.AddStartingAction(fadeProgressiveText);
					currentMover.AddStartingAction(deactivateSet);
					// With insta spins on, the mover is still added to the list but never started.
					if (!bInstaSpinsEnabled)
					{
						currentMover.Start(fTime, fReelSetMoveOutDuration);
					}
					reelsetMoverList.AddMover(currentMover);
					MoveReelsetSpriteElements(iReelSet, fTime, bgCenter, bgRight, infoCenter, infoRight, fReelSetMoveOutDuration, 1f, 0f, pVector_ScaleCenter, pVector_ScaleRight, pVector_InfotextScaleCenter, pVector_InfotextScaleRight);
				}
				// The previous set is animated offscreen only when it is neither 0 nor 5.
				if (iPreviousSet != 0 && iPreviousSet != 5)
				{
					HydraReelSet previousSet = pListReelSets.At(iPreviousSet);
					ReelsetMover previousMover = new ReelsetMover(previousSet, pDict_ReelRectsRight[iPreviousSet], pDict_ReelRectsRightOffScreen[iPreviousSet]);
					IReelsetMoveAction disableSet = new SetReelsetActivityAction(previousSet, false, false, false);
					IReelsetMoveAction fadeOutBackground = new FadeSpriteAction(pDict_RoomBackgroundSprites[iPreviousSet], 0f);
					IReelsetMoveAction disableInfotext = new EnableInfotextAction(pDict_RoomInfotexts[iPreviousSet], false);
					previousMover.AddEndingAction(disableSet);
					previousMover.AddEndingAction(fadeOutBackground);
					previousMover.AddEndingAction(disableInfotext);
					if (!bInstaSpinsEnabled)
					{
						previousMover.Start(fTime, fReelSetMoveOutDuration * percTimeToMoveFromOffscreen);
					}
					reelsetMoverList.AddMover(previousMover);
					MoveReelsetSpriteElements(iPreviousSet, fTime, bgRight, bgOffscreenRight, infoRight, infoOffscreenRight, fReelSetMoveOutDuration * percTimeToMoveFromOffscreen, 1f, 0f, pVector_ScaleRight, pVector_ScaleRight, pVector_InfotextScaleRight, pVector_InfotextScaleRight);
				}
				// When the next set is 1, the rest of this step, including the next set's move-in,
				// is pushed back by the offscreen portion of the move-in time.
				if (iNextSet == 1)
				{
					fTime += fOffscreenMoveInTime;
				}
				// The set after next slides in from offscreen-left to the left slot. It starts
				// after the onscreen portion, so it arrives as the next set vacates the left slot.
				if (iSetAfterNext != 0)
				{
					float fIncomingStartTime = fTime + fOnscreenMoveInTime;
					HydraReelSet incomingSet = pListReelSets.At(iSetAfterNext);
					// Reels are randomized before the set becomes visible.
					incomingSet.RandomizeReels();
					ReelsetMover incomingMover = new ReelsetMover(incomingSet, pDict_ReelRectsLeftOffScreen[iSetAfterNext], pDict_ReelRectsLeft[iSetAfterNext]);
					IReelsetMoveAction activateSet = new SetReelsetActivityAction(incomingSet, true, true, true);
					IReelsetMoveAction fadeInBackground = new FadeSpriteAction(pDict_RoomBackgroundSprites[iSetAfterNext], 1f);
					IReelsetMoveAction enableInfotext = new EnableInfotextAction(pDict_RoomInfotexts[iSetAfterNext], true);
					// The spin is given a duration of -1. It is added only when
					// m_bPauseBetweenFreeSpins is false, and it runs between the activation and
					// deactivation starting actions, in the order they were added.
					IReelsetMoveAction spinReels = new SpinReelsAction(incomingSet, -1f, mathModel, bInstaSpinsEnabled);
					IReelsetMoveAction deactivateSet = new SetReelsetActivityAction(incomingSet, false, true, true);
					incomingMover.AddStartingAction(activateSet);
					incomingMover.AddStartingAction(fadeInBackground);
					incomingMover.AddStartingAction(enableInfotext);
					if (!m_bPauseBetweenFreeSpins)
					{
						incomingMover.AddStartingAction(spinReels);
					}
					incomingMover.AddStartingAction(deactivateSet);
					if (!bInstaSpinsEnabled)
					{
						incomingMover.Start(fIncomingStartTime, fReelSetMoveInDuration * percTimeToMoveFromOffscreen);
					}
					reelsetMoverList.AddMover(incomingMover);
					MoveReelsetSpriteElements(iSetAfterNext, fIncomingStartTime, bgOffscreenLeft, bgLeft, infoOffscreenLeft, infoLeft, fReelSetMoveInDuration * percTimeToMoveFromOffscreen, 0f, 1f, pVector_ScaleLeft, pVector_ScaleLeft, pVector_InfotextScaleLeft, pVector_InfotextScaleLeft);
				}
				// The next set always moves from the left slot to center. At the end it shows its
				// progressive text and activates.
				HydraReelSet nextSet = pListReelSets.At(iNextSet);
				ReelsetMover nextMover = new ReelsetMover(nextSet, pDict_ReelRectsLeft[iNextSet], pDict_ReelRects[iNextSet]);
				IReelsetMoveAction showProgressiveText = new FadeSpriteAction(pDict_ProgressiveTextSprites[iNextSet], 1f);
				IReelsetMoveAction activateNextSet = new SetReelsetActivityAction(nextSet, true, true, true);
				nextMover.AddEndingAction(showProgressiveText);
				nextMover.AddEndingAction(activateNextSet);
				if (!bInstaSpinsEnabled)
				{
					nextMover.Start(fTime, fReelSetMoveInDuration);
				}
				reelsetMoverList.AddMover(nextMover);
				if (!bInstaSpinsEnabled)
				{
					pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_FS_room_transition_next);
				}
				MoveReelsetSpriteElements(iNextSet, fTime, bgLeft, bgCenter, infoLeft, infoCenter, fReelSetMoveInDuration, 0f, 1f, pVector_ScaleLeft, pVector_ScaleCenter, pVector_InfotextScaleLeft, pVector_InfotextScaleCenter);
				if (!bInstaSpinsEnabled)
				{
					// Clears progressive-payout and magnifying-glass glow state left over from the
					// room being left.
					pSprite_ProgressivePayoutGlow.SetFadeLevel(0f);
					pSprite_MeterMagGlassGlow.ClearActionsQueue();
					pSprite_MeterMagGlassGlow.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					pSprite_MeterMagGlassGlow.SetFadeLevel(0f);
					pSprite_ProgressiveWonInfotext.SetFadeLevel(0f);
				}
				iReelSet = iNextSet;
				// The music switch timer is reset every step and re-armed only when the new set is
				// not 1. Its completion time therefore reflects the last step that armed it.
				pSprite_MusicSwitchTimer.ClearActionsQueue();
				if (iReelSet != 1 && !bInstaSpinsEnabled)
				{
					pSprite_MusicSwitchTimer.QueueDummyAction(fTime, 1f);
				}
				// This is true for every step after the first. It fades out the intro sound keyed
				// by the new set minus two.
				if (iSetsRemaining + 1 != nReelsetsToAdvance)
				{
					pSprite_Sounds.QueueFadeOutSound(fTime, 500f, pAssetMap.pDict_RoomSpinIntros[iReelSet - 2], false);
				}
				// When more steps remain, the intro keyed by the new set minus one starts at this
				// step's time.
				if (iSetsRemaining > 0)
				{
					int key = iReelSet - 1;
					pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pDict_RoomSpinIntros[key]);
				}
				// Steps are serialised by the longer of the two move durations plus a delay. For
				// example, in 800, out 600 and delay 200 give 1000 ms per step.
				fTime += Mathf.Max(fReelSetMoveInDuration, fReelSetMoveOutDuration) + fFreeSpinReelsetMoveOutDelay;
			}
			// The loop works on a local copy, and the result is committed only here.
			nCurrentReelSet = iReelSet;
			// Any active room effect is reset and released because the room it belongs to is
			// moving away.
			if (_pRoomEffect_CurrentEffect != null)
			{
				_pRoomEffect_CurrentEffect.Reset();
				_pRoomEffect_CurrentEffect = null;
			}
			pSet_CurrentSingleSpin = pListReelSets.At(nCurrentReelSet);
			if (!bInstaSpinsEnabled)
			{
				// The bonus timer ends when the last step's time is reached.
				// UpdateFreeSpinsReelSetShiftBonus waits on it.
				pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
			}
		}

		/// <summary>
		/// Plays the magnifying-glass animation forward. UpdateFreeSpinsTransInBonus then flips it
		/// and replays it reversed, which is why the timer waits two animation durations plus the
		/// wait time.
		/// </summary>
		private void InitFreeSpinsTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				SetFSReelplateDrawable(pAssetMap.pTexture_FSFngPrntBkg);
				// Playback is forced back to the forward direction in case a previous run left it
				// flipped.
				if (pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().IsFlippedPlayback())
				{
					pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().FlipPlayback();
				}
				pSprite_FreeSpinsTransInMagGlass.QueueStartAnimation(fTime);
				fTime += 2f * pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().GetAnimationDuration() + fFreeSpinsTransInWaitTime;
				pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
			}
		}

		/// <summary>
		/// Shows the progressive glow and won infotext for the current room, then computes the
		/// award. In insta mode it broadcasts the bonus end at once, with an id of 50 plus the reel
		/// set (for example, set 3 gives 53).
		/// </summary>
		private void InitProgressivePayoutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_PROG_TRIGGER_5_extra2);
				pSprite_ProgressivePayoutGlow.SetXScale(pVector_ScaleCenter.x);
				pSprite_ProgressivePayoutGlow.SetYScale(pVector_ScaleCenter.y);
				pSprite_ProgressivePayoutGlow.SetMidPosition(pAssetMap.pCoords.GetMidPoint(0));
				pSprite_ProgressivePayoutGlow.SetFadeLevel(1f);
				pSprite_ProgressivePayoutGlow.QueueStartAnimation(fTime);
				// The room infotext is hidden while the progressive-won infotext is shown in its
				// place.
				pDict_RoomInfotexts[nCurrentReelSet].SetEnabled(false);
				pSprite_ProgressiveWonInfotext.SetFadeLevel(1f);
				// The phase lasts exactly as long as the trigger sample.
				fTime += pAssetMap.pSample_PROG_TRIGGER_5_extra2.GetSampleLength();
				pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
			}
			// The award is computed in both modes, so insta mode reports the same amount.
			m_i64BonusWinAmount = GetProgressiveAwardForRoom(nCurrentReelSet);
			if (bInstaSpinsEnabled)
			{
				SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(m_i64BonusWinAmount, m_eCurrentDenomination, bDreamWorld, isMiniRound: false, 50 + nCurrentReelSet));
			}
			if (!bInstaSpinsEnabled)
			{
				// Each progressive symbol on the current set has its animation list replaced with
				// the hit animation before it starts.
				PhantomArrayList<HydraSymbol> progressiveSymbols = GetProgressiveSymbols(pSet_CurrentSingleSpin);
				for (int i = 0; i < progressiveSymbols.Size(); i++)
				{
					HydraSymbol symbol = progressiveSymbols.At(i);
					symbol.ClearListOfAECompsAsSymbolsAnimations();
					symbol.SetAECompAsSymbolAnimation(pAssetMap.pAEComp_MagHitAnimFullLatter);
					symbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
				}
			}
		}

		/// <summary>
		/// Brings the current single-spin set in from offscreen-left to the left slot, then to
		/// center. The offscreen leg's duration is scaled by the distance ratio, so both legs move
		/// at the same speed.
		/// </summary>
		private void InitIndividualReelsetTransInBonus()
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			CoordLoader pCoords = pAssetMap.pCoords;
			PhantomPoint bgLeft = pCoords.GetMidPoint(56);
			PhantomPoint bgCenter = pCoords.GetMidPoint(49);
			PhantomPoint infoLeft = pCoords.GetMidPoint(62);
			PhantomPoint infoOffscreenLeft = pCoords.GetMidPoint(69);
			PhantomPoint infoCenter = pCoords.GetMidPoint(55);
			PhantomPoint bgOffscreenLeft = pCoords.GetMidPoint(63);
			// Insta mode uses a fixed 5 in place of the configured move-in duration.
			float fMoveDuration = (!bInstaSpinsEnabled) ? fReelSetMoveInDuration : 5f;
			float fStartFade = 0f;
			float fEndFade = 1f;
			float fOnscreenDistance = PhantomUtil.GetDistanceBetweenTwoPoints(bgLeft, bgCenter);
			float fOffscreenDistance = PhantomUtil.GetDistanceBetweenTwoPoints(bgOffscreenLeft, bgLeft);
			// For example, an offscreen distance of 300 and an onscreen distance of 600 give a
			// ratio of 0.5. With a duration of 1000, the offscreen leg takes 500 ms and the center
			// leg starts at +500.
			float fOffscreenRatio = fOffscreenDistance / fOnscreenDistance;
			pSprite_Sounds.QueuePlaySound(time, pAssetMap.pSample_FS_room_transition_next);
			MoveReelsetSpriteElements(nCurrentReelSet, time, bgOffscreenLeft, bgLeft, infoOffscreenLeft, infoLeft, fMoveDuration * fOffscreenRatio, fStartFade, fEndFade, pVector_ScaleLeft, pVector_ScaleLeft, pVector_InfotextScaleLeft, pVector_InfotextScaleLeft);
			MoveReelsetSpriteElements(nCurrentReelSet, time + fMoveDuration * fOffscreenRatio, bgLeft, bgCenter, infoLeft, infoCenter, fMoveDuration, fEndFade, fEndFade, pVector_ScaleLeft, pVector_ScaleCenter, pVector_InfotextScaleLeft, pVector_InfotextScaleCenter);
			// This local copy shadows the field of the same name for the rest of the method.
			HydraReelSet pSet_CurrentSingleSpin = this.pSet_CurrentSingleSpin;
			IReelsetMoveAction activateSet = new SetReelsetActivityAction(pSet_CurrentSingleSpin, true, true, true);
			IReelsetMoveAction spinReels = new SpinReelsAction(pSet_CurrentSingleSpin, fReelsetMoveAwaySpinDuration, mathModel, bInstaSpinsEnabled);
			IReelsetMoveAction fadeInBackground = new FadeSpriteAction(pDict_RoomBackgroundSprites[pSet_CurrentSingleSpin.GetReelSetID()], 1f);
			IReelsetMoveAction enableInfotext = new EnableInfotextAction(pDict_RoomInfotexts[pSet_CurrentSingleSpin.GetReelSetID()], true);
			IReelsetMoveAction showProgressiveText = new FadeSpriteAction(pDict_ProgressiveTextSprites[nCurrentReelSet], 1f);
			ReelsetMover offscreenMover = new ReelsetMover(pSet_CurrentSingleSpin, pDict_ReelRectsLeftOffScreen[nCurrentReelSet], pDict_ReelRectsLeft[nCurrentReelSet]);
			ReelsetMover centerMover = new ReelsetMover(pSet_CurrentSingleSpin, pDict_ReelRectsLeft[nCurrentReelSet], pDict_ReelRects[nCurrentReelSet]);
			// The background fade is only a placeholder. Outside insta mode it is replaced by an
			// action that hands centerMover to reelsetMoverList when the offscreen leg ends, which
			// is the only way centerMover is ever started.
			IReelsetMoveAction endingAction = new FadeSpriteAction(pDict_RoomBackgroundSprites[pSet_CurrentSingleSpin.GetReelSetID()], 1f);
			if (!bInstaSpinsEnabled)
			{
				endingAction = new BeginSeparateReelsetMoveAction(centerMover, reelsetMoverList, 0f, (!bInstaSpinsEnabled) ? fMoveDuration : 5f);
			}
			centerMover.AddEndingAction(showProgressiveText);
			offscreenMover.AddStartingAction(activateSet);
			if (!m_bPauseBetweenFreeSpins)
			{
				offscreenMover.AddStartingAction(spinReels);
			}
			offscreenMover.AddStartingAction(fadeInBackground);
			offscreenMover.AddStartingAction(enableInfotext);
			// In insta mode no ending action is attached, so the center leg is never chained.
			if (!bInstaSpinsEnabled)
			{
				offscreenMover.AddEndingAction(endingAction);
			}
			// Snaps the reel set to the mover's start rects before the first frame of the move.
			offscreenMover.ResetReelsetToStart();
			if (!bInstaSpinsEnabled)
			{
				offscreenMover.Start(time, fMoveDuration * fOffscreenRatio);
			}
			reelsetMoverList.AddMover(offscreenMover);
			if (!bInstaSpinsEnabled)
			{
				// The timer ends after both legs: offscreen (ratio × duration) plus center
				// (duration).
				pSprite_BonusTimer.QueueDummyAction(time + fOffscreenRatio * fMoveDuration + fMoveDuration, 1f);
			}
			pSlotCollectablesManager.bEnabled = true;
			// Progression reports how many single spins have already begun: the total triggered
			// minus those still waiting in the list.
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsProgression(nCurrentReelSet, nTotalSingleSpinsTriggered - pList_TriggeredSingleSpinBonusIds.Size(), 1));
		}

		/// <summary>
		/// Queues the background's move and x/y scale, and each infotext sprite's move and scale,
		/// all over the same time window. Nothing is queued in insta mode.
		/// </summary>
		private void MoveReelsetSpriteElements(int nReelSetId, float fTime, PhantomPoint backgroundEntryPoint, PhantomPoint backgroundExitPoint, PhantomPoint infotextEntryPoint, PhantomPoint infotextExitPoint, float fMoveDuration, float fStartFade, float fEndFade, PhantomPoint backgroundEntryScaleVector, PhantomPoint backgroundExitScaleVector, PhantomPoint infotextEntryScaleVector, PhantomPoint infotextExitScaleVector)
		{
			if (!bInstaSpinsEnabled)
			{
				pDict_RoomBackgroundSprites[nReelSetId].QueueMove(fTime, backgroundEntryPoint, backgroundExitPoint, fMoveDuration);
				pDict_RoomBackgroundSprites[nReelSetId].QueueXScale(fTime, backgroundEntryScaleVector.x, backgroundExitScaleVector.x, fMoveDuration);
				pDict_RoomBackgroundSprites[nReelSetId].QueueYScale(fTime, backgroundEntryScaleVector.y, backgroundExitScaleVector.y, fMoveDuration);
				for (int i = 0; i < pDict_RoomInfotextSprites[nReelSetId].Size(); i++)
				{
					// Each infotext sprite is first snapped to the left scale, and then the queued
					// scale tween runs from the entry scale to the exit scale.
					pDict_RoomInfotextSprites[nReelSetId].At(i).SetXScale(pVector_InfotextScaleLeft.x);
					pDict_RoomInfotextSprites[nReelSetId].At(i).SetYScale(pVector_InfotextScaleLeft.y);
					pDict_RoomInfotextSprites[nReelSetId].At(i).QueueXScale(fTime, infotextEntryScaleVector.x, infotextExitScaleVector.x, fMoveDuration);
					pDict_RoomInfotextSprites[nReelSetId].At(i).QueueYScale(fTime, infotextEntryScaleVector.y, infotextExitScaleVector.y, fMoveDuration);
					pDict_RoomInfotextSprites[nReelSetId].At(i).QueueMove(fTime, infotextEntryPoint, infotextExitPoint, fMoveDuration);
				}
			}
		}

		/// <summary>
		/// Reverses the trans-in: the set moves from center to right, then from right to
		/// offscreen-right. When it goes offscreen it is re-initialised, disabled, its background
		/// is faded out and its infotext is disabled.
		/// </summary>
		private void InitIndividualReelsetTransOutBonus()
		{
			float time = PhantomUtil.PhantomGetTimeMS();
			CoordLoader pCoords = pAssetMap.pCoords;
			HydraReelSet set = pListReelSets.At(nCurrentReelSet);
			PhantomPoint bgCenter = pCoords.GetMidPoint(49);
			PhantomPoint bgRight = pCoords.GetMidPoint(70);
			PhantomPoint bgOffscreenRight = pCoords.GetMidPoint(77);
			PhantomPoint infoCenter = pCoords.GetMidPoint(55);
			PhantomPoint infoRight = pCoords.GetMidPoint(76);
			PhantomPoint infoOffscreenRight = pCoords.GetMidPoint(83);
			float fMoveDuration = (!bInstaSpinsEnabled) ? fReelSetMoveOutDuration : 5f;
			float fOnscreenDistance = PhantomUtil.GetDistanceBetweenTwoPoints(bgCenter, bgRight);
			float fOffscreenDistance = PhantomUtil.GetDistanceBetweenTwoPoints(bgOffscreenRight, bgRight);
			// The same distance ratio as in trans-in keeps the offscreen leg at the same speed as
			// the onscreen leg.
			float fOffscreenRatio = fOffscreenDistance / fOnscreenDistance;
			IReelsetMoveAction disableSet = new SetReelsetActivityAction(set, false, false, false);
			IReelsetMoveAction initReelset = new InitReelsetAction(set, mathModel as HydraPhantomMathModel, 4, pDict_ReelRects[nCurrentReelSet], pSymbols[1]);
			IReelsetMoveAction fadeOutBackground = new FadeSpriteAction(pDict_RoomBackgroundSprites[nCurrentReelSet], 0f);
			IReelsetMoveAction disableInfotext = new EnableInfotextAction(pDict_RoomInfotexts[nCurrentReelSet], false);
			IReelsetMoveAction fadeProgressiveText = new FadeSpriteAction(pDict_ProgressiveTextSprites[nCurrentReelSet], 0f);
			ReelsetMover rightMover = new ReelsetMover(set, pDict_ReelRects[nCurrentReelSet], pDict_ReelRectsRight[nCurrentReelSet]);
			ReelsetMover offscreenMover = new ReelsetMover(set, pDict_ReelRectsRight[nCurrentReelSet], pDict_ReelRectsRightOffScreen[nCurrentReelSet]);
			rightMover.AddStartingAction(fadeProgressiveText);
			offscreenMover.AddEndingAction(initReelset);
			offscreenMover.AddEndingAction(disableSet);
			offscreenMover.AddEndingAction(fadeOutBackground);
			offscreenMover.AddEndingAction(disableInfotext);
			rightMover.ResetReelsetToStart();
			if (!bInstaSpinsEnabled)
			{
				rightMover.Start(time, fMoveDuration);
				// The offscreen leg starts exactly when the right leg ends.
				offscreenMover.Start(time + fMoveDuration, fMoveDuration * fOffscreenRatio);
			}
			reelsetMoverList.AddMover(rightMover);
			reelsetMoverList.AddMover(offscreenMover);
			pSprite_Sounds.QueuePlaySound(time, pAssetMap.pSample_FS_room_transition_next);
			pSprite_ProgressivePayoutGlow.SetFadeLevel(0f);
			pSprite_ProgressiveWonInfotext.SetFadeLevel(0f);
			pSprite_MeterMagGlassGlow.ClearActionsQueue();
			pSprite_MeterMagGlassGlow.SetFadeLevel(0f);
			// Sprite moves use fReelSetMoveOutDuration directly and are skipped entirely in insta
			// mode.
			MoveReelsetSpriteElements(nCurrentReelSet, time, bgCenter, bgRight, infoCenter, infoRight, fReelSetMoveOutDuration, 1f, 1f, pVector_ScaleCenter, pVector_ScaleRight, pVector_InfotextScaleCenter, pVector_InfotextScaleRight);
			MoveReelsetSpriteElements(nCurrentReelSet, time + fMoveDuration, bgRight, bgOffscreenRight, infoRight, infoOffscreenRight, fReelSetMoveOutDuration * fOffscreenRatio, 1f, 0f, pVector_ScaleRight, pVector_ScaleRight, pVector_InfotextScaleRight, pVector_InfotextScaleRight);
			// The infotext is re-enabled here, and the offscreen mover's ending action disables it
			// again.
			pDict_RoomInfotexts[nCurrentReelSet].SetEnabled(true);
			set.EndPaylineCycle();
			if (!bInstaSpinsEnabled)
			{
				// When more single-spin bonuses are still waiting, the phase ends after half the
				// move-out duration so the next room can follow sooner; otherwise it waits 1.7
				// times that duration. For example, 1000 gives 500 or 1700.
				float fDelayFactor = (pList_TriggeredSingleSpinBonusIds.Size() != 0) ? 0.5f : 1.7f;
				pSprite_BonusTimer.QueueDummyAction(time + fDelayFactor * fReelSetMoveOutDuration, 1f);
				if (_pRoomEffect_CurrentEffect != null)
				{
					_pRoomEffect_CurrentEffect.Reset();
					_pRoomEffect_CurrentEffect = null;
				}
			}
			pSlotCollectablesManager.bEnabled = false;
			// The departing set's reels spin while it moves away.
			pSet_CurrentSingleSpin.SpinAllReels(fReelsetMoveAwaySpinDuration, mathModel);
		}

		public override void SpinActiveReels()
		{
			base.SpinActiveReels();
		}

		/// <summary>
		/// Fades in the darkened overlay over the base reels and parks room sets 1 through 5
		/// offscreen-left at left scale, ready to slide in.
		/// </summary>
		private void InitSingleSpinTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_TRANSITION_TO_ROOMS);
				pSprite_BaseReelsetDarkenedOverlay.QueueFade(fTime, 0f, fBlackenedBaseReelsetOverlayAlphaLvl, fBlackenedBaseReelsetOverlayFadeDuration);
				SetFSReelplateDrawable(reelPlateDrawable);
				FadeOutAmbience(250f);
				for (int i = 1; i < 6; i++)
				{
					ResetReelsetToLeftHandSide(i);
				}
			}
		}

		/// <summary>
		/// Places one room's background offscreen-left at left scale. The infotext loop covers
		/// every key in the dictionary, not only iReelSetId.
		/// </summary>
		private void ResetReelsetToLeftHandSide(int iReelSetId)
		{
			PhantomPoint position = pAssetMap.pCoords.GetMidPoint(63);
			pDict_RoomBackgroundSprites[iReelSetId].SetMidPosition(position.Clone());
			pDict_RoomBackgroundSprites[iReelSetId].SetXScale(pVector_ScaleLeft.x);
			pDict_RoomBackgroundSprites[iReelSetId].SetYScale(pVector_ScaleLeft.y);
			position = pAssetMap.pCoords.GetMidPoint(69);
			foreach (int key in pDict_RoomInfotextSprites.Keys)
			{
				for (int i = 0; i < pDict_RoomInfotextSprites[key].Size(); i++)
				{
					pDict_RoomInfotextSprites[key].At(i).SetMidPosition(position);
				}
			}
		}

		private void InitSingleSpinTransOutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Sets nFreeSpinsTypeEnding to 110 for the code that later reads it.
			nFreeSpinsTypeEnding = 110;
			if (!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(250f);
				pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_TRANSITION_OUT_OF_ROOMS);
				// Fades the base-reel overlay from its darkened level back to 0, mirroring
				// InitSingleSpinTransInBonus.
				pSprite_BaseReelsetDarkenedOverlay.QueueFade(fTime, fBlackenedBaseReelsetOverlayAlphaLvl, 0f, fBlackenedBaseReelsetOverlayFadeDuration);
			}
			pSlotCollectablesManager.bEnabled = true;
		}

		/// <summary>
		/// Routes each frame to this game's handler for the current bonus id. Ids 111 to 114 all go
		/// to the shared room-effect handler, and any unknown id goes to the base class.
		/// </summary>
		public override void UpdateBonus()
		{
			switch (GetCurrentBonusID())
			{
			case 136:
				UpdateShowJackpotBannerBonus();
				break;
			case 135:
				UpdateWaitForLandingAnimBonus();
				break;
			case 134:
				UpdateRoomCheatBonus();
				break;
			case 100:
				UpdateSingleSpinTransInBonus();
				break;
			case 109:
				UpdateSingleSpinTransOutBonus();
				break;
			case 101:
				UpdateIndividualReelsetTransInBonus();
				break;
			case 110:
				UpdateIndividualReelsetTransOutBonus();
				break;
			case 111:
			case 112:
			case 113:
			case 114:
				UpdateRoomEffectBonus();
				break;
			case 115:
				UpdateProgressivePayoutBonus();
				break;
			case 130:
				UpdateFreeSpinsTransInBonus();
				break;
			case 131:
				UpdateFreeSpinsReelSetShiftBonus();
				break;
			case 133:
				UpdateFreeSpinsTallyAndTransOutBonus();
				break;
			case 132:
				UpdateFreeSpinsPickemBonus();
				break;
			case 107:
				UpdateDetectivePickemBonus();
				break;
			default:
				base.UpdateBonus();
				break;
			}
		}

		private void UpdateShowJackpotBannerBonus()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateWaitForLandingAnimBonus()
		{
			if (pSprite_LandingTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateRoomCheatBonus()
		{
			// Sets 5 and 3 use the per-reel cheat buttons, and the other sets use the symbol cheat
			// grid. The go button is updated in every case.
			if (nCurrentReelSet == 5 || nCurrentReelSet == 3)
			{
				foreach (HydraPhantomButton reelCheatButton in pButtons_ReelCheats)
				{
					reelCheatButton.Update();
				}
			}
			else
			{
				foreach (HydraPhantomButton[] symbolCheatRow in pButtons_SymbolCheats)
				{
					foreach (HydraPhantomButton symbolCheatButton in symbolCheatRow)
					{
						symbolCheatButton.Update();
					}
				}
			}
			pButton_GoCheat.Update();
		}

		private void UpdateFreeSpinsPickemBonus()
		{
			// Each pick'em substate has its own update delegate, looked up by nFSPickemSubstate.
			pDict_UpdateFuncs[nFSPickemSubstate]();
		}

		private void UpdateFreeSpinsTallyAndTransOutBonus()
		{
			// Same forward-then-reverse pattern as the trans-in magnifying glass. Once the forward
			// play completes, playback flips once and replays after the tally wait.
			if (!pSprite_TallyMagGlass.GetAnimatingTileMap().IsFlippedPlayback() && pSprite_TallyMagGlass.ActionsComplete())
			{
				pSprite_TallyMagGlass.GetAnimatingTileMap().FlipPlayback();
				float fTime = PhantomUtil.PhantomGetTimeMS();
				fTime += fFreeSpinsTallyWaitTime;
				pSprite_TallyMagGlass.QueueStartAnimation(fTime);
			}
			if (pSprite_BonusTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateFreeSpinsReelSetShiftBonus()
		{
			// The flag ensures the progression broadcast happens only once per reel-set shift,
			// after the last armed music switch timer ends.
			if (pSprite_MusicSwitchTimer.ActionsComplete() && bIsSetToSwitchMusic)
			{
				bIsSetToSwitchMusic = false;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsProgression(nCurrentReelSet, nCurrentReelSet, nReelsetsToAdvance));
			}
			if (pSprite_BonusTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateFreeSpinsTransInBonus()
		{
			if (!pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().IsFlippedPlayback() && pSprite_FreeSpinsTransInMagGlass.ActionsComplete())
			{
				pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().FlipPlayback();
				float fTime = PhantomUtil.PhantomGetTimeMS();
				fTime += fFreeSpinsTransInWaitTime;
				// The sound is queued 2500 ms after the reversed replay is scheduled to start.
				pSprite_Sounds.QueuePlaySound(fTime + 2500f, pAssetMap.pSample_FS_magnifying_glass);
				pSprite_FreeSpinsTransInMagGlass.QueueStartAnimation(fTime);
			}
			if (pSprite_BonusTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateProgressivePayoutBonus()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateIndividualReelsetTransInBonus()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// For each reel, applies the rectangle interpolated by fInterp between the entry and exit
		/// rects to both the primary and secondary clip rects. Both lists need at least as many
		/// entries as the set has reels.
		/// </summary>
		private static void InterpolateReelClipRectsAlongTwoSets(HydraReelSet pSet, List<PhantomRect> rectsEntry, List<PhantomRect> rectsExit, float fInterp)
		{
			for (int i = 0; i < pSet.GetNumberOfReels(); i++)
			{
				PhantomRect interpolatedRectangle = HydraUtil.GetInterpolatedRectangle(rectsEntry[i], rectsExit[i], fInterp);
				pSet.GetReel(i).SetClipRect(interpolatedRectangle);
				pSet.GetReel(i).SetSecondaryClipRect(interpolatedRectangle);
			}
		}

		private void UpdateIndividualReelsetTransOutBonus()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				// Glow and progressive-won visuals are cleared again when the phase ends, in case
				// anything re-showed them during the move.
				pSprite_MeterMagGlassGlow.ClearActionsQueue();
				pSprite_MeterMagGlassGlow.SetFadeLevel(0f);
				pSprite_ProgressivePayoutGlow.SetFadeLevel(0f);
				pSprite_ProgressiveWonInfotext.SetFadeLevel(0f);
				CheckPayoutStatus();
			}
		}

		private void UpdateSingleSpinTransInBonus()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateSingleSpinTransOutBonus()
		{
			if (pSprite_BonusTimer.ActionsComplete())
			{
				// CheckPayoutStatus runs first. The room infotexts are then enabled only for the
				// duration of the synchronous broadcast and disabled again right after it.
				int iSpecialEventValue = -15550;
				CheckPayoutStatus();
				foreach (int key in pDict_RoomInfotexts.Keys)
				{
					pDict_RoomInfotexts[key].SetEnabled(true);
				}
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(98754, iSpecialEventValue));
				foreach (int key in pDict_RoomInfotexts.Keys)
				{
					pDict_RoomInfotexts[key].SetEnabled(false);
				}
			}
		}

		/// <summary>
		/// Set 1 never triggers a room effect. Set 2 triggers one only when
		/// GetNumberOfSymbolsOnReel(2, 20) is positive, and every other set, including 0, returns
		/// true.
		/// </summary>
		private bool DoesCurrentRoomTriggerARoomEffect()
		{
			if (nCurrentReelSet == 1)
			{
				return false;
			}
			if (nCurrentReelSet == 2)
			{
				return pSet_CurrentSingleSpin.GetNumberOfSymbolsOnReel(2, 20) > 0;
			}
			return true;
		}

		/// <summary>
		/// Queues a plain BONUS task with no HUD hiding, payline info or triggered text, and zero
		/// timings. Its id comes from the current set and is then handled by UpdateRoomEffectBonus
		/// through UpdateBonus.
		/// </summary>
		private void AddRoomEffectToBonusQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInformation = new BonusInformation();
			bonusInformation.bHideHUDItems = false;
			bonusInformation.bNeedsToShowPaylineInfo = false;
			bonusInformation.bNeedToShowTriggeredText = false;
			bonusInformation.eTaskType = BonusRoundTasks.BONUS;
			bonusInformation.fTimeToShowTriggered = 0f;
			bonusInformation.fTimeToTransitionOutOf = 0f;
			bonusInformation.iUniqueID = GetRoomEffectIDForCurrentSet(nCurrentReelSet);
			AddBonusToQueue(bonusInformation, theQueue);
		}

		/// <summary>
		/// Maps sets 2 to 5 onto ids 111 to 114. Any other set yields 0.
		/// </summary>
		private int GetRoomEffectIDForCurrentSet(int iSet)
		{
			int result = 0;
			switch (iSet)
			{
			case 2:
				result = 111;
				break;
			case 3:
				result = 112;
				break;
			case 4:
				result = 113;
				break;
			case 5:
				result = 114;
				break;
			}
			return result;
		}

		private IRoomEffect GetRoomEffectForSet(int iSet)
		{
			return _pRoomEffects[iSet];
		}

		/// <summary>
		/// Stores the effect for the current set, so the reel-set shift and trans-out methods can
		/// reset and release it later.
		/// </summary>
		private void InitRoomEffectBonus()
		{
			_pRoomEffect_CurrentEffect = GetRoomEffectForSet(nCurrentReelSet);
			_pRoomEffect_CurrentEffect.InitBonus();
		}

		/// <summary>
		/// Polls the effect each frame. When it reports finished, it ends the effect and hands
		/// control to CheckPayoutStatus, leaving _pRoomEffect_CurrentEffect set.
		/// </summary>
		private void UpdateRoomEffectBonus()
		{
			_pRoomEffect_CurrentEffect.UpdateBonus();
			if (_pRoomEffect_CurrentEffect.BonusIsFinished)
			{
				_pRoomEffect_CurrentEffect.EndBonus();
				CheckPayoutStatus();
			}
		}
	}
}
