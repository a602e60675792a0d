/*
 * Builds and runs this game's bonus tasks: it queues them after a spin pays, starts each one by
 * ID, and then drives it frame by frame, including the substate machines that place wilds.
 * AddPostPayBonusRoundsToQueue looks at the free-spin and Gig state and decides whether to append
 * the tally, free-spin trans-out and Gig trans-out entries; each Add*ToQueue helper fills one
 * BonusInformation with timings and an ID. InitBonus runs once for the current bonus ID and queues
 * timed sprite actions and sounds. UpdateBonus then polls timer sprites and calls
 * CheckPayoutStatus when they finish. When bInstaSpinsEnabled is set, most visuals are skipped.
 * The wild features share wildBunnyPositions, nCurrentSubstate and the enter/update/exit tables
 * that SwitchToSubstate drives.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
	public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// The ending trio is always added as tally, free-spin trans-out, then Gig trans-out, so
		/// the tally plays before the transitions. It can come from two paths. The first is plain
		/// free spins ending: no Gig is playing, the count is zero and there was no retrigger. The
		/// second is Gig play ending: this is not the SuperGig set and no Gig spins are left. The
		/// first path requires that no Gig is being played and the second requires that one is, so
		/// one call adds the trio at most once.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// We should only do these Gig bonuses if we are not spinning the SuperGig setset
			if (!this.bIsSuperGigBigNorvaTixning)
			{
				// Call the parent class to add any Gig stuff to the post pay queue
				this.DoGigAddPostPayBonuses(theQueue);
			}

			// First, if we are currently doing free spins, but there are none left, add the trans out bonus.
			if (this.m_bDoingFreeSpins == true && this.DoIsGigCurrentlyBeingPlayed() == false)
			{
				// A count of zero means the spin just evaluated was the last free spin.
				if (this.m_iNumberOfFreeSpins == 0)
				{
					// A retrigger on that last spin holds back the ending, so the feature goes on
					// with the spins that InitRetriggerBonus adds.
					if (this.bRetrigger == false)
					{
						this.AddTallyScreen(theQueue);
						this.AddFreeSpinTransOutToQueue(theQueue);
						this.DoAddGigTransOutBonusToQueue(theQueue);
					}
				}
			}

			// Next, if we are doing Gig stuff, then we need to do some extra tasks
			if (DoIsGigCurrentlyBeingPlayed() == true)
			{
				// If we are spinning the Gig SuperGig set, then we need to change back to the Gig reel set
				if (this.bIsSuperGigBigNorvaTixning == true)
				{
					// So we need to change back to the Gig reelset to finish the Gig
					DoAddSuperGigSwitchToMiniReelsBonusToQueue(theQueue);
				}
				else
				{
					// If the Gig reel set is spinning, and there are no spins left finish the feature
					if (this.DoAreThereAnyGigSpinsLeft() == false)
					{
						this.AddTallyScreen(theQueue);
						this.AddFreeSpinTransOutToQueue(theQueue);
						this.DoAddGigTransOutBonusToQueue(theQueue);
					}
				}
			}
		}

		/// <summary>
		/// Queues the free-spin tally as a generic BONUS task. Its triggered and transition times
		/// are 1000 and 3000, or 1 each with insta spins. InitTallyScreen and UpdateTallyScreen run
		/// it once it becomes current.
		/// </summary>
		private void AddTallyScreen(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation freeSpinsTally = new BonusInformation();
			freeSpinsTally.bNeedsToShowPaylineInfo = false;
			freeSpinsTally.bNeedToShowTriggeredText = true;
			freeSpinsTally.eTaskType = BonusRoundTasks.BONUS;
			freeSpinsTally.fTimeToShowTriggered = (this.bInstaSpinsEnabled == true) ? (1.0f) : (1000.0f);
			freeSpinsTally.fTimeToTransitionOutOf = (this.bInstaSpinsEnabled == true) ? (1.0f) : (3000.0f);
			// The enum value cast to int is the ID that the InitBonus and UpdateBonus switches
			// match on.
			freeSpinsTally.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.TALLY_SCREEN);
			AddBonusToQueue(freeSpinsTally, theQueue);
		}

		/// <summary>
		/// Queues the free-spin exit with no triggered delay and a transition of 3000, or 1 with
		/// insta spins. InitBonusOutro and UpdateTransOut handle it.
		/// </summary>
		private void AddFreeSpinTransOutToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation freeSpinsTransOut = new BonusInformation();
			freeSpinsTransOut.bNeedsToShowPaylineInfo = false;
			freeSpinsTransOut.bNeedToShowTriggeredText = true;
			freeSpinsTransOut.eTaskType = BonusRoundTasks.BONUS;
			freeSpinsTransOut.fTimeToShowTriggered = 0.0f;
			freeSpinsTransOut.fTimeToTransitionOutOf = (this.bInstaSpinsEnabled == true) ? (1.0f) : (3000.0f);
			freeSpinsTransOut.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.TRANS_OUT);
			AddBonusToQueue(freeSpinsTransOut, theQueue);
		}

		/// <summary>
		/// Builds the free-spins trigger as a FREE_SPINS task that uses the payout task queue and a
		/// BONUS-type winning line. It scans reel set 0 for BONUS and HIGH symbols, and that one
		/// count sets both the line's symbol count and the initial award from the math model. For
		/// example, 3 BONUS and 1 HIGH give a count of 4 and GetNumberOfInitialFreeSpins(4).
		/// FreeGamesBonusTriggered counts only BONUS symbols, so HIGH symbols can raise the award
		/// but cannot trigger it.
		/// </summary>
		private void AddFreeGamesBonustoQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation freeSpinsTransIn = new BonusInformation();
			freeSpinsTransIn.bNeedsToShowPaylineInfo = true;
			freeSpinsTransIn.bNeedToShowTriggeredText = true;
			freeSpinsTransIn.eTaskType = BonusRoundTasks.FREE_SPINS;
			freeSpinsTransIn.fTimeToShowTriggered = 0.0f;
			freeSpinsTransIn.fTimeToTransitionOutOf = 0.0f;
			freeSpinsTransIn.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.TRANS_IN);
			freeSpinsTransIn.m_bUsePayoutTaskQueue = true;
			freeSpinsTransIn.line.winningLineType = WinningLineTypes.BONUS;
			this.SetFreeSpinWinScatterOffset();

			// get number of Bonuses on the reelset
			HydraReelSet reelSet = pListReelSets.At(0);
			PhantomArrayList<HydraSymbol> bonusSymbols = new PhantomArrayList<HydraSymbol>();
			
			HydraReelSetIterator reelSetIterator = new HydraReelSetIterator(reelSet, false);
			while (reelSetIterator.GetNext() == true)
			{
				if (reelSetIterator.pSymbol.GetIndex() == ((int)SymbolIndex.BONUS) ||
				    reelSetIterator.pSymbol.GetIndex() == ((int)SymbolIndex.HIGH))
				{
					bonusSymbols.Add (reelSetIterator.pSymbol);
				}
			}
			
			freeSpinsTransIn.line.winningSymbolCount = bonusSymbols.Count;
			freeSpinsTransIn.iFreeSpinCount = (mathModel as ElviviaDontStopThePartyMathModel).GetNumberOfInitialFreeSpins(bonusSymbols.Count);
			freeSpinsTransIn.line.SetSymbolsInPayline(bonusSymbols);
			
			// The same line object goes onto reel set 0 and stays attached to the queued entry, so
			// the scatter win is shown on the base reels.
			reelSet.AddWinningLine(freeSpinsTransIn.line);

			this.AddBonusToQueue(freeSpinsTransIn, theQueue);
		}

		/// <summary>
		/// Queues only the retrigger presentation with zero delays. The extra spins are added later
		/// by InitRetriggerBonus when this entry starts.
		/// </summary>
		private void AddRetriggerBonustoQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation retriggerBonus = new BonusInformation();
			retriggerBonus.bNeedToShowTriggeredText = true;
			retriggerBonus.bNeedToShowFreeSpinsRemainText = false;
			retriggerBonus.bNeedsToShowPaylineInfo = false;
			retriggerBonus.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.RETRIGGER_BONUS);
			retriggerBonus.eTaskType = BonusRoundTasks.BONUS;
			retriggerBonus.fTimeToShowTriggered = 0.0f;
			retriggerBonus.fTimeToTransitionOutOf = 0.0f;
			this.AddBonusToQueue(retriggerBonus, theQueue);
		}

		/// <summary>
		/// Shares the TRANS_IN ID with AddFreeGamesBonustoQueue, so it also starts InitTransIn. It
		/// is a plain BONUS task with no scatter line, no payline info and no free-spin count.
		/// </summary>
		private void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation freeSpinsTransIn = new BonusInformation();
			freeSpinsTransIn.bNeedToShowTriggeredText = true;
			freeSpinsTransIn.bNeedToShowFreeSpinsRemainText = false;
			freeSpinsTransIn.bNeedsToShowPaylineInfo = false;
			freeSpinsTransIn.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.TRANS_IN);
			freeSpinsTransIn.eTaskType = BonusRoundTasks.BONUS;
			freeSpinsTransIn.fTimeToShowTriggered = 0.0f;
			freeSpinsTransIn.fTimeToTransitionOutOf = 0.0f;
			this.AddBonusToQueue(freeSpinsTransIn, theQueue);
		}

		/// <summary>
		/// Returns true when the given reel set shows three or more BONUS symbols. For example, 2
		/// returns false and 3 returns true.
		/// </summary>
		public bool FreeGamesBonusTriggered (int iReelset)
		{
			HydraReelSet reelSet = pListReelSets.At(iReelset);

			if (reelSet.GetTotalNumberOfSymbolsOnReels((int)SymbolIndex.BONUS, true) > 2)
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// The ID is chosen from m_bDoingFreeSpins at queue time, so the same feature runs the free
		/// or the base substate machine. The task type and triggered text are left at their
		/// defaults.
		/// </summary>
		private void AddWildBunnyBonustoQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation wildBunnyBonus = new BonusInformation();
			wildBunnyBonus.bNeedsToShowPaylineInfo = false;

			if (this.m_bDoingFreeSpins == true)
			{
				wildBunnyBonus.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.WILD_BUNNY_FREE_BONUS);
			}
			else
			{
				wildBunnyBonus.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.WILD_BUNNY_BASE_BONUS);
			}

			wildBunnyBonus.fTimeToShowTriggered = 0.0f;
			wildBunnyBonus.fTimeToTransitionOutOf = 0.0f;
			wildBunnyBonus.bHideHUDItems = false;
			this.AddBonusToQueue(wildBunnyBonus, theQueue);
		}

		/// <summary>
		/// Uses one ID whether or not free spins are running. InitMrWorldWildBonus starts its
		/// substate machine.
		/// </summary>
		private void AddMrWorldWildBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation wildBonus = new BonusInformation();
			wildBonus.bNeedsToShowPaylineInfo = false;
			wildBonus.iUniqueID = ((int)ElviviaDontStopThePartyBonuses.MR_WORLD_WILD_BONUS);
			wildBonus.fTimeToShowTriggered = 0.0f;
			wildBonus.fTimeToTransitionOutOf = 0.0f;
			wildBonus.bHideHUDItems = false;
			this.AddBonusToQueue(wildBonus, theQueue);
		}

		protected override void StopAllAmbientSounds()
		{
			base.StopAllAmbientSounds();

			// After the base stops, the base-game ambience controller's music is also stopped.
			pAmbienceController_BaseGame.StopAmbientMusic();
		}

		/// <summary>
		/// Called once when a queued bonus becomes current. IDs with no case do nothing, and the
		/// Gig and SuperGig IDs forward to their own helpers. For the bonuses built in this file,
		/// the matching UpdateBonus case is where CheckPayoutStatus is eventually reached, so a new
		/// ID normally needs a case in both switches.
		/// </summary>
		public override void InitBonus()
		{
			switch (this.GetCurrentBonusID())
			{
				// Free Games Trans In
				case ((int)ElviviaDontStopThePartyBonuses.TRANS_IN):
					this.InitTransIn();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.RETRIGGER_BONUS):
					this.InitRetriggerBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.WILD_BUNNY_FREE_BONUS):
					this.InitWildBunnyFreeBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.WILD_BUNNY_BASE_BONUS):
					this.InitWildBunnyBaseBonus();
					break;

				// Gig Deactivate Next Gig Set Bonus
				case (int)ElviviaDontStopThePartyBonuses.GIG_DEACTIVATE_NEXT_GIG_SET_BONUS:
					this.DoInitDeactivateNextGigSetBonus();
					break;

				// Gig Trans In Bonus
				case (int)ElviviaDontStopThePartyBonuses.GIG_TRANS_IN:
					this.DoInitGigTransInBonus();
					break;

				// Gig Fade In Payline Multipliers Bonus
				case (int)ElviviaDontStopThePartyBonuses.GIG_FADE_MULTIPLIERS_BONUS:
					this.DoInitGigFadeMultiplierBonus();
					break;

				// Gig Tally Bonus
				case (int)ElviviaDontStopThePartyBonuses.GIG_TALLY:
					this.GigInitGigTallyBonus();
					break;

				// Gig Trans Out Bonus
				case (int)ElviviaDontStopThePartyBonuses.GIG_TRANS_OUT:
					this.GigInitTransOutBonus();
					break;

				// Tally Screen
				case ((int)ElviviaDontStopThePartyBonuses.TALLY_SCREEN):
					this.InitTallyScreen();
					break;

				// Trans Out
				case ((int)ElviviaDontStopThePartyBonuses.TRANS_OUT):
					this.InitBonusOutro();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.MR_WORLD_WILD_BONUS):
					this.InitMrWorldWildBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.SUPER_GIG_TO_PAYLINE_EVAL):
					this.InitSuperGigPaylineEvaluatorBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.SUPER_GIG_SWITCH_TO_MINI_REELS):
					this.InitSuperGigSwitchToMiniReelsInitBonus();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Times the whole transition from the trans-out animation's duration. The reel-show timer
		/// ends at half of it, when UpdateTransInBonus swaps to the free-game reels. The bonus
		/// timer and the transition sound's fade-out end at the full duration. For example, a
		/// duration of 2000 swaps the reels at start+1000 and ends the bonus at start+2000. With
		/// insta spins, neither timer is given actions here.
		/// </summary>
		private void InitTransIn()
		{
			float startTime = PhantomUtil.PhantomGetTimeMS();
			float transOutTime = this.pSprite_BonusTransOut.GetAEComp().GetAnimationDuration();

			pAmbienceController_BaseGame.StopPreviousFade();
			pAmbienceController_BaseGame.FadeOutAmbience();

			pSlotCelebrationManager.InitFreeSpinSamples(
				pAssetMap_PB.pSample_FSMusicLoop,
				pAssetMap_PB.pSample_FGrollup,
				pAssetMap_PB.pSample_snap_Fg);

			dummySoundSprite.QueueFadeInSound(
				startTime,
				10.0f,
				pAssetMap_PB.pSample_fregames_trans2,
				false,
				100);

			if (this.bInstaSpinsEnabled == false)
			{
				pAmbienceController_BaseGame.FadeOutAmbience();

				pSlotCelebrationManager.InitFreeSpinSamples(
					pAssetMap_PB.pSample_FSMusicLoop,
					pAssetMap_PB.pSample_FGrollup,
					pAssetMap_PB.pSample_snap_Fg);

				dummySoundSprite.QueueFadeInSound(
					startTime,
					10.0f,
					pAssetMap_PB.pSample_fregames_trans2,
					false,
					100);

				// The half-duration wait puts the reel swap under the middle of the covering
				// animation rather than at either edge.
				pSprite_FGReelShowTimer.QueueDummyAction(startTime, transOutTime / 2.0f);
				pSprite_BonusTimer.QueueDummyAction(startTime, transOutTime);

				dummySoundSprite.QueueFadeOutSound(
					startTime + transOutTime,
					10.0f,
					pAssetMap_PB.pSample_fregames_trans2,
					false);

				this.pSprite_BonusTransOut.SetFadeLevel(1.0f);
				this.pSprite_BonusTransOut.QueueStartAnimation(startTime);
			}
		}

		private void InitBigWinTriggered()
		{
			float startTime = PhantomUtil.PhantomGetTimeMS();

			if (this.bInstaSpinsEnabled == false)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 0.0f);
			}
		}

		/// <summary>
		/// Shows the retrigger sprite over a reel cover faded to fReelCoverFadeLevel and plays the
		/// retrigger sample. It then queues 10 bell sounds 100 apart, starting 1500 before that
		/// sample ends. For example, a 4000-long sample rings bells from start+2500 to start+3400.
		/// The bonus timer and the sprite's fade-out are both set at start plus the retrigger
		/// animation's duration.
		/// </summary>
		private void InitRetriggerBonus()
		{
			float startTime = PhantomUtil.PhantomGetTimeMS();

			if (this.bInstaSpinsEnabled == false)
			{
				this.pSprite_Retrigger.QueueFade(startTime, 0.0f, 1.0f, 0.0f);
				this.pSprite_FGReelCover.QueueFade(startTime, 0.0f, this.fReelCoverFadeLevel, 400.0f);
				this.pSprite_RetriggerParticle.QueueStartAnimation(startTime);
				this.pSprite_Retrigger.QueueStartAnimation(startTime);

				// Sound Stuff.
				this.pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_PB.pSample_retrigger);

				float roundingStartTime = startTime + pAssetMap_PB.pSample_retrigger.GetSampleLength() - 1500.0f;
				for (int i = 0; i < 10; ++i)
				{
					pSprite_Sounds.QueuePlaySound(roundingStartTime, pAssetMap_PB.pSample_respin_countup_bell);
					roundingStartTime += 100.0f;
				}

				float bonusOutroTime = this.pAssetMap_PB.pAEComp_CelebrationAnimations_Retrigger_AECompData.GetAnimationDuration();
				startTime += bonusOutroTime;
				pSprite_BonusTimer.QueueDummyAction(startTime, 1.0f);
				this.pSprite_Retrigger.QueueFade(startTime, 1.0f, 0.0f, 0.0f);
			}

			// The extra spins are added whether or not insta spins are on. The argument is fixed
			// at 3 rather than counted from the reels.
			this.AdjustNumberOfFreeSpins((mathModel as ElviviaDontStopThePartyMathModel).GetNumberOfRetriggerFreeSpins(3), true);
		}

		/// <summary>
		/// Starts the tally state machine at INIT_TALLY with a reset accumulator. UpdateTallyScreen
		/// leaves that state once dummyTimerSprite finishes, which here is at start+1200 with a
		/// length of 250. The font fades in at start+1500 showing a zero amount. With insta spins,
		/// the timer gets no action.
		/// </summary>
		private void InitTallyScreen()
		{		
			float startTime = PhantomUtil.PhantomGetTimeMS();
			this.m_eSubGameState = SubGameStates.INIT_TALLY;
			this.tallyAccumulator.Reset();

			if (this.bInstaSpinsEnabled == false)
			{
				this.pSprite_FGReelCover.QueueFade(
					startTime,
					0.0f,
					this.fReelCoverFadeLevel,
					0.0f);

				// InitBonusOutro flips this animation to play it in reverse, so it is flipped back
				// here before the enter animation plays forward.
				if (this.tallyScreenEnter.IsAnimationPlaybackFlipped())
				{
					this.tallyScreenEnter.FlipAnimationPlayback();
				}

				// Start the Outro Sprite
				this.tallyScreenEnter.QueueFade(startTime, 0.0f, 1.0f, 0.0f);
				this.tallyScreenEnter.QueueStartAnimation(startTime);

				// Start the Particle effect.
				this.tallyParticle.SetFadeLevel(1.0f);
				this.tallyParticle.QueueStartAnimation(startTime);

				// Start the tally font
				startTime += 1200.0f;
				this.tallyFontSprite.QueueFade(startTime + 300.0f, 0.0f, 1.0f, 0.0f);
				// The third formatting flag is set when m_iBetPerLine is 100 or more.
				// InitTallyScreen and UpdateTallyScreen use the same arguments, so the format
				// stays the same during the count-up.
				this.tallyFontSprite.SetText(HydraUtil.GetMoneyStringFromPennies(0, true, (this.m_iBetPerLine >= 100), true, 1));

				this.dummyTimerSprite.QueueDummyAction(startTime, 250.0f);
			}
		}

		/// <summary>
		/// In both modes, this clears winning lines, hides every free-game win box, and resets
		/// bFreegamesStarted and numberOfRetriggers so the next trigger swaps the reels again.
		/// Without insta spins, the tally font fades out at start+2000 over 400, the tally
		/// animation replays reversed from start+2000, and the reel cover fades from
		/// fReelCoverFadeLevel at start+6000. The bonus timer that UpdateTransOut waits on is also
		/// set at start+2000.
		/// </summary>
		private void InitBonusOutro()
		{
			float startTime = PhantomUtil.PhantomGetTimeMS();

			// Fade out the tally font
			float fadeOutTimeForFonts = 400.0f;

			// Clearing all the winning lines
			this.ClearWinningLines();

			// Storm the wins
			foreach (PhantomSprite pWinBox in this.pSprites_FGWinBoxesOverlays)
			{
				pWinBox.SetFadeLevel(0.0f);
			}

			if (this.bInstaSpinsEnabled == false)
			{
				startTime += 2000.0f;
				this.tallyFontSprite.QueueFade(startTime, 1.0f, 0.0f, fadeOutTimeForFonts);
				// Pending tally actions are dropped before the reverse playback is queued, so
				// older queued actions cannot run after it.
				this.tallyScreenEnter.ClearActionsQueue();

				if (tallyScreenEnter.IsAnimationPlaybackFlipped() == false)
				{
					this.tallyScreenEnter.QueueFlipAnimationPlayback(startTime);
				}

				this.tallyScreenEnter.QueueStartAnimation(startTime);

				this.pSprite_FGReelCover.QueueFade(
					startTime + 4000.0f,
					this.fReelCoverFadeLevel,
					0.0f,
					0.0f);

				pSprite_BonusTimer.QueueDummyAction(startTime, 1.0f);
			}

			this.bFreegamesStarted = false;
			this.numberOfRetriggers = 0;
		}

		/// <summary>
		/// Loads the wild positions from the math and keeps their count, which the substate code
		/// uses as its loop bound. Entering CREATE_MOVING_SYMBOLS runs that substate's enter
		/// function through bonusEnterFuncs.
		/// </summary>
		private void InitWildBunnyFreeBonus()
		{
			this.wildBunnyPositions = this.GetWildBunnyPositionsFromMath();
			this.nTotalNumberOfWildsAdded = this.wildBunnyPositions.Count;

			SwitchToSubstate((int)WildBunnyFreeBonusSubstates.CREATE_MOVING_SYMBOLS);
		}

		/// <summary>
		/// Same setup as the free version, plus the ambience sample, but it enters the base
		/// substate table.
		/// </summary>
		private void InitWildBunnyBaseBonus()
		{
			pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
			this.wildBunnyPositions = this.GetWildBunnyPositionsFromMath();
			this.nTotalNumberOfWildsAdded = this.wildBunnyPositions.Count;

			SwitchToSubstate((int)WildBunnyBaseBonusSubstates.CREATE_MOVING_SYMBOLS);
		}

		/// <summary>
		/// Reuses the wildBunnyPositions field for the Mr World positions. nTotalNumberOfWildsAdded
		/// is left unchanged here.
		/// </summary>
		private void InitMrWorldWildBonus()
		{
			this.wildBunnyPositions = this.GetMrWorldWildPositionsFromMath();

			SwitchToSubstate((int)MrWorldBonusSubstates.PLAY_FULL_ANIMATION);
		}

		/// <summary>
		/// Runs every frame while a bonus is current. The base update comes first, then the handler
		/// for the current ID.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			switch (this.GetCurrentBonusID())
			{
				// Free Games Trans In
				case ((int)ElviviaDontStopThePartyBonuses.TRANS_IN):
					this.UpdateTransInBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.RETRIGGER_BONUS):
					this.UpdateRetriggerBonus();
					break;

				// Gig Deactivate Next Gig Set Bonus
				case (int)ElviviaDontStopThePartyBonuses.GIG_DEACTIVATE_NEXT_GIG_SET_BONUS:
					this.DoUpdateDeactivateNextGigSetBonus();
					break;

				// Gig Trans In
				case (int)ElviviaDontStopThePartyBonuses.GIG_TRANS_IN:
					this.DoUpdateGigTransInBonus();
					break;

				// Gig Fade Next Payline Multipliers in
				case ((int)ElviviaDontStopThePartyBonuses.GIG_FADE_MULTIPLIERS_BONUS):
					this.DoUpdateGigFadeMultiplierBonus();
					break;

				// Update Gig Tally After One Reelset
				case (int)ElviviaDontStopThePartyBonuses.GIG_TALLY:
					this.GigUpdateGigOneReelsetTallyBonus();
					break;

				case (int)ElviviaDontStopThePartyBonuses.GIG_TRANS_OUT:
					this.GigUpdateTransOutBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.WILD_BUNNY_FREE_BONUS):
					this.UpdateWildBunnyFreeBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.WILD_BUNNY_BASE_BONUS):
					this.UpdateWildBunnyBaseBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.TALLY_SCREEN):
					this.UpdateTallyScreen();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.TRANS_OUT):
					this.UpdateTransOut();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.MR_WORLD_WILD_BONUS):
					this.UpdateMrWorldWildBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.SUPER_GIG_TO_PAYLINE_EVAL):
					this.UpdateSuperGigPaylineEvaluatorBonus();
					break;

				case ((int)ElviviaDontStopThePartyBonuses.SUPER_GIG_SWITCH_TO_MINI_REELS):
					this.UpdateSuperGigSwitchToMiniReelsBonus();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Runs two independent checks each frame. The reel swap is guarded by bFreegamesStarted,
		/// so it happens once per trigger: reel set 0 is disabled, reel set 1 is enabled and
		/// randomized, and the frame is recolored with selector 1. Once the bonus timer ends, the
		/// payout check runs and the free-spin music starts.
		/// </summary>
		private void UpdateTransInBonus()
		{
			this.DoSetRelativeClipRectsForOutro();

			// Check if we're done with the trans in for free games.
			if (pSprite_BonusTimer.ActionsComplete() == true)
			{
				this.CheckPayoutStatus();
				pSlotCelebrationManager.StartFreeSpinMusic();
			}

			// Check to see if we need to switch the reelsets out.
			if (pSprite_FGReelShowTimer.ActionsComplete() == true && this.bFreegamesStarted == false)
			{
				this.pInfotext_BaseTextures.SetEnabled(false);
				HydraReelSet bgReelSet = pListReelSets.At(0);
				HydraReelSet fgReelSet = pListReelSets.At(1);
				this.SetReelsetEnabled(bgReelSet, false);
				this.SetReelsetEnabled(fgReelSet, true);

				fgReelSet.RandomizeReels();

				// With selector 1 and bSetDisabled false, ShowFeatureReelFrameComponents uses
				// texture index 0 and color index 1.
				this.fgBackgroundColorSelector = 1;
				this.ShowFeatureReelFrameComponents(false, this.fgBackgroundColorSelector, false);
				this.bFreegamesStarted = true;
			}
		}

		/// <summary>
		/// Does nothing with insta spins. The Gig path only fades the dancing movie in or out over
		/// 500 and starts or stops it. The other path recolors the frame, divider and reel layers
		/// from the color tables at iColorSelector. It also swaps in the background texture and
		/// ambient image, and shows them when bSetDisabled is false.
		/// </summary>
		private void ShowFeatureReelFrameComponents(bool bSetDisabled, int iColorSelector, bool bHandleGigLayers)
		{
			if (bInstaSpinsEnabled == true)
				return;

			if (bHandleGigLayers)
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();

				if (bSetDisabled)
				{
					this.pSprite_GIGDancingMovie.QueueFade(fStartTime, 1.0f, 0.0f, 500.0f);
					this.pSprite_GIGDancingMovie.QueueStopAnimation(fStartTime);
				}
				else
				{
					this.pSprite_GIGDancingMovie.QueueFade(fStartTime, 0.0f, 1.0f, 500.0f);
					this.pSprite_GIGDancingMovie.QueueStartAnimation(fStartTime);
				}
			}
			else
			{
				for (int i = 0; i < this.iReelPlateBackgroundPieces.GetLength(0); i++)
				{
					// The flag is inverted here: the base background pieces are hidden while the
					// feature frame is shown and restored when it is disabled.
					this.spriteReelPlate.GetAEComp().GetLayer(this.iReelPlateBackgroundPieces[i]).SetDisabled(!bSetDisabled);
				}
				
				for (int i = 0; i < this.iReelFramePieces.GetLength(0); i++)
				{
					this.spriteReelPlate.GetAEComp().GetLayer(this.iReelFramePieces[i]).SetColorForLayer(frameColors[iColorSelector]);
				}
				
				for (int i = 0; i < this.iReelDividerPieces.GetLength(0); i++)
				{
					this.spriteReelPlate.GetAEComp().GetLayer(this.iReelDividerPieces[i]).SetColorForLayer(dividerColors[iColorSelector]);
				}
				
				for (int i = 0; i < this.iReelPieces.GetLength(0); i++)
				{
					this.spriteReelPlate.GetAEComp().GetLayer(this.iReelPieces[i]).SetColorForLayer(reelColors[iColorSelector]);
				}
				
				// When showing, the texture arrays are indexed one below the color selector; when
				// hiding, at the selector itself. For example, showing with selector 1 uses index
				// 0 and hiding with selector 1 uses index 1. Showing therefore needs
				// iColorSelector of at least 1.
				int index = iColorSelector;
				
				if (!bSetDisabled) 
				{
					index = iColorSelector - 1;
				}
				
				this.spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(PAYCODE_FULL_TWO_BAR, pSprite_FGBackGroundTextures[index], false);
				this.spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(42, pSprite_FGAmbImages[index], false);
				this.spriteReelPlate.GetAEComp().GetLayer(PAYCODE_FULL_TWO_BAR).SetDisabled(bSetDisabled);
				this.spriteReelPlate.GetAEComp().GetLayer(42).SetDisabled(bSetDisabled);
			}

			// Layer 43 stays enabled only when the non-Gig frame is being shown.
			this.spriteReelPlate.GetAEComp().GetLayer(43).SetDisabled(bSetDisabled || bHandleGigLayers);
		}

		/// <summary>
		/// Ends the trans-out once the bonus timer set in InitBonusOutro is done.
		/// </summary>
		private void UpdateTransOut()
		{
			// Check if we're done with the trans out.
			if (this.pSprite_BonusTimer.ActionsComplete() == true)
			{
				this.CheckPayoutStatus();
			}
		}

		private void UpdateRetriggerBonus()
		{
			// Check if we're done with the retrigger.
			if (this.pSprite_BonusTimer.ActionsComplete() == true)
			{
				if (this.bInstaSpinsEnabled == false)
				{
					// Undoes the cover fade from InitRetriggerBonus, taking it from
					// fReelCoverFadeLevel to 0 over 400.
					this.pSprite_FGReelCover.QueueFade(PhantomUtil.PhantomGetTimeMS(), this.fReelCoverFadeLevel, 0.0f, 400.0f);
				}

				this.CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Works as three states: INIT_TALLY waits for the intro, TALLY_WINNINGS counts up, and
		/// END_TALLY waits and then ends. The accumulator is advanced every frame with the current
		/// denomination, cash display flag and bet per line. Without insta spins, the font shows
		/// its current value.
		/// </summary>
		private void UpdateTallyScreen()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			// Update the adjustable tally first
			this.tallyAccumulator.Update((SlotMachineDenominations)this.m_eCurrentDenomination, this.m_bShowAsCash, this.m_iBetPerLine);

			// Update value on the tally screen.
			if (this.bInstaSpinsEnabled == false)
			{
				this.tallyFontSprite.SetText(
					HydraUtil.GetMoneyStringFromPennies(
						this.tallyAccumulator.GetCurrentValue(),
						true,
						(this.m_iBetPerLine >= 100),
						true,
						1));
			}

			this.tallyFontSprite.Update();

			if (this.m_eSubGameState == SubGameStates.INIT_TALLY)
			{
				// We're waiting on the outro sprite to finish playing.
				if (this.dummyTimerSprite.ActionsComplete() == true)
				{
					// End the Winning lines.
					this.EndPaylineCycling();

					// The whole free-spin win is counted up over 3000. The rollup sound starts
					// only for a nonzero win.
					this.tallyAccumulator.Add(this.m_i64FreeSpinWinAmount, 3000.0f, currentTime);

					if (this.m_i64FreeSpinWinAmount > 0)
					{
						this.dummySoundSprite.QueueFadeInSound(currentTime, 10.0f, pAssetMap_PB.pSample_FGrollup, true, 100);
					}

					this.m_eSubGameState = SubGameStates.TALLY_WINNINGS;
				}

			}
			else if (this.m_eSubGameState == SubGameStates.TALLY_WINNINGS)
			{
				// The count-up ends when it finishes by itself, when the mouse button is released,
				// or at once under insta spins. If it is still adjusting, the remaining credits
				// are awarded immediately so the shown total matches the full win.
				if (this.tallyAccumulator.IsAdjusting() == false ||
				    PhantomUtil.IsMouseButtonUp() == true ||
					this.bInstaSpinsEnabled == true)
				{
					bool bAdding = false;

					if (this.tallyAccumulator.IsAdjusting() == true)
					{
						this.tallyAccumulator.AwardRemainingCredits();
					}

					bAdding = true;

					if (PhantomUtil.IsMouseButtonUp() == true)
					{
						// On a click, sounds still queued on dummySoundSprite are dropped before
						// the fade-out and snap are queued.
						this.dummySoundSprite.ClearActionsQueue();
					}					

					this.m_eSubGameState = SubGameStates.END_TALLY;
					this.tallyParticle.SetFadeLevel(0.0f);
					this.tallyParticle.QueueKillParticles(currentTime);

					if (bAdding == true)
					{
						if (this.bInstaSpinsEnabled == false)
						{
							this.dummySoundSprite.QueueFadeOutSound(
								currentTime,
								50.0f,
								this.pAssetMap_PB.pSample_FGrollup,
								false);
						}
					}
					else
					{
						if (this.bInstaSpinsEnabled == false)
						{
							this.dummyTimerSprite.QueueDummyAction(currentTime, 1000.0f);
						}
					}

					// The snap sound plays only when something was won.
					if (this.m_i64FreeSpinWinAmount > 0)
					{
						this.dummySoundSprite.QueueFadeInSound(currentTime, 10.0f, pAssetMap_PB.pSample_snap_Fg, false, 100);
					}			
				}

			}
			else if (this.m_eSubGameState == SubGameStates.END_TALLY)
			{
				// Waits on dummyTimerSprite and then ends the tally through the payout check.
				if (this.dummyTimerSprite.ActionsComplete() == true)
				{
					this.CheckPayoutStatus();
				}
			}
		}

		private void UpdateBigWinBonus()
		{
			// Check if we're done with the free spins tally.
			if (this.pSprite_BonusTimer.ActionsComplete() == true)
			{
				this.CheckPayoutStatus();
			}
		}

		/// <summary>
		/// bonusUpdateFuncs is indexed directly by nCurrentSubstate, so whatever substate is
		/// current while this bonus runs needs an entry.
		/// </summary>
		private void UpdateWildBunnyFreeBonus()
		{
			this.pSprite_FG_ExplodingWildsHit.Update();
			bonusUpdateFuncs[this.nCurrentSubstate]();
		}

		private void UpdateWildBunnyBaseBonus()
		{
			// The landing and flying bunny sprites are updated here each frame, next to the
			// substate function.
			foreach (PhantomSprite pBunny in this.pSprites_WildBunnyEndless)
			{
				pBunny.Update();
			}

			foreach (PhantomSprite pBunny in this.pSprites_WildBunnyLand)
			{
				pBunny.Update();
			}

			bonusUpdateFuncs[this.nCurrentSubstate]();
		}

		private void UpdateMrWorldWildBonus()
		{
			bonusUpdateFuncs[this.nCurrentSubstate]();
		}

		// Wild Bunny sub state stuff begins here.
		private void SwitchToSubstate(int nStateToBecome)
		{
			// Shared by every wild feature. It runs the exit function of the substate being left,
			// stores the new one, then runs its enter function, and both get the same start time.
			// A missing table entry is skipped, so switching to a target with no enter function
			// only runs the exit.
			float fStartTime = PhantomUtil.PhantomGetTimeMS();

			if (bonusExitFuncs.ContainsKey(this.nCurrentSubstate))
			{
				bonusExitFuncs[this.nCurrentSubstate](fStartTime);
			}

			this.nCurrentSubstate = nStateToBecome;

			if (bonusEnterFuncs.ContainsKey(nCurrentSubstate))
			{
				bonusEnterFuncs[nCurrentSubstate](fStartTime);
			}
		}

		// NORMAL WILD BUNNY BEGINS HERE
		private void EnterWildBunnyBaseCreateMovingSymbolState(float startTime)
		{
			// Places wilds in batches of nMaxWildSymbolsAddedPerBonusLoop, and the base
			// coordinates restart at 0 for each batch. For example, with a batch size of 3 and 5
			// wilds, pass 0 handles wilds 0 to 2 at coordinates 0 to 2, and pass 1 handles wilds 3
			// and 4 at coordinates 0 and 1. Each target is recorded in
			// pDict_PositionsToChangeToWild under its wild index in both modes. The bonus timer
			// ends 2000 after the last batch.
			HydraReelSet bg = pListReelSets.At(0);
			this.pList_nCurrentAddedWildIndexes.Clear();
			this.nNumberOfTimesThroughWildBunnyBonusLoop = 0;
			int nWildIndexInList = 0;

			pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();

			while (this.nMaxWildSymbolsAddedPerBonusLoop * nNumberOfTimesThroughWildBunnyBonusLoop < this.nTotalNumberOfWildsAdded)
			{
				int nMaxSymbolsAddedThisLoopElement = nMaxWildSymbolsAddedPerBonusLoop * (nNumberOfTimesThroughWildBunnyBonusLoop + 1);
				int maxWildOnReelsetThisLoop = (nMaxSymbolsAddedThisLoopElement >= this.nTotalNumberOfWildsAdded)
                    ? (this.nTotalNumberOfWildsAdded)
                    : (nMaxSymbolsAddedThisLoopElement);

				for (int i = nWildIndexInList; i < maxWildOnReelsetThisLoop; i++)
				{
					// The index minus the batch's first index picks the coordinate slot within the
					// current batch.
					PhantomPoint point = pAssetMap_PB.pCoords.GetMidPoint(wildBunnyBaseCoords[i - (nMaxWildSymbolsAddedPerBonusLoop * nNumberOfTimesThroughWildBunnyBonusLoop)]);

					if ( this.bInstaSpinsEnabled == false )
					{
						this.pSprites_WildBunnyEndless[nWildIndexInList].SetMidPosition(point);
						this.pSprites_WildBunnyEndless[nWildIndexInList].QueueFade(startTime, 0.0f, 1.0f, 0.0f);
						this.pSprites_WildBunnyEndless[nWildIndexInList].QueueStartAnimation(startTime);
					}

					this.pDict_PositionsToChangeToWild.Add(nWildIndexInList, this.wildBunnyPositions[nWildIndexInList]);
					HydraSymbol symbol = bg.GetHydraSymbolImage(this.wildBunnyPositions[nWildIndexInList].reel, this.wildBunnyPositions[nWildIndexInList].row);

					if ( this.bInstaSpinsEnabled == false )
					{
						this.pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_PB.pSamples_WildBunnyAppearSounds[nWildIndexInList]);

						// Compute the paths for the air bunny.
						float flyingTime = startTime + 750.0f;
						// The flying bunny leaves 750 after it appears and takes 1000 to reach the
						// target symbol. The landing sprite starts on arrival, and the flying one
						// is removed 550 later, which is when this wild's timer fires.
						this.pSprites_WildBunnyEndless[nWildIndexInList].QueueSkewedParabola(flyingTime, point, symbol.GetMidPosition(), 0.0f, 1000.0f);

						// Start the rock bunny when we're done.
						float fallBunnyStart = flyingTime + 1000.0f;
						this.pSprites_WildBunnyLand[nWildIndexInList].SetMidPosition(symbol.GetMidPosition());
						this.pSprites_WildBunnyLand[nWildIndexInList].QueueFade(fallBunnyStart, 0.0f, 1.0f, 0.0f);
						this.pSprites_WildBunnyLand[nWildIndexInList].QueueStartAnimation(fallBunnyStart);

						// End the flying bunny before the rock bunny gets done.
						fallBunnyStart += 550.0f;
						this.pSprites_WildBunnyEndless[nWildIndexInList].QueueStopAnimation(fallBunnyStart);
						this.pSprites_WildBunnyEndless[nWildIndexInList].QueueKillParticles(fallBunnyStart);
						this.pSprites_WildBunnyEndless[nWildIndexInList].QueueFade(fallBunnyStart, 1.0f, 0.0f, 0.0f);

						// Change the wilds in the viewable set.
						this.pSprites_WildBunnyTimers[nWildIndexInList].QueueDummyAction(fallBunnyStart, 1.0f);

						// So they don't queue up a bunch.
						startTime += 250.0f;
					}

					nWildIndexInList++;
				}

				startTime += 500.0f;
				nNumberOfTimesThroughWildBunnyBonusLoop++;
			}

			startTime += 2000.0f;

			if (this.bInstaSpinsEnabled == false)
			{
				pSprite_BonusTimer.QueueDummyAction(startTime, 1.0f);
			}
		}

		/// <summary>
		/// Checks every wild each frame. When a wild's timer has finished and it is not yet
		/// handled, its symbol on reel set 0 becomes GetSymbolToChangeTo of the current symbol, the
		/// landing sound plays, and the landing sprite is hidden 150 later.
		/// bunnyTimersAlreadyComplete makes each swap happen only once. After the bonus timer ends,
		/// the switch to -1 runs the exit function.
		/// </summary>
		private void UpdateWildBunnyBaseCreateMovingSymbolState()
		{
			for (int i = 0; i < this.nTotalNumberOfWildsAdded; i++)
			{
				if (this.pSprites_WildBunnyTimers[i].ActionsComplete() == true && this.bunnyTimersAlreadyComplete[i] == false)
				{
					HydraReelSet bg = pListReelSets.At(0);
					HydraSymbol hydraSymbol = bg.GetHydraSymbolImage(this.pDict_PositionsToChangeToWild[i].reel, this.pDict_PositionsToChangeToWild[i].row);

					int changeToSymbol = this.GetSymbolToChangeTo(hydraSymbol.GetIndex());

					bg.SetSymbolType(this.pDict_PositionsToChangeToWild[i].reel,
					                 this.pDict_PositionsToChangeToWild[i].row,
					                 changeToSymbol);

					this.bunnyTimersAlreadyComplete[i] = true;

					float startTime = PhantomUtil.PhantomGetTimeMS();

					this.pAssetMap_PB.pSample_BPfall_stop.Play();
					startTime += 150.0f;

					if (this.bInstaSpinsEnabled == false)
					{
						this.pSprites_WildBunnyLand[i].QueueFade(startTime, 1.0f, 0.0f, 0.0f);
						this.pSprites_WildBunnyLand[i].QueueStopAnimation(startTime);
						this.pSprites_WildBunnyLand[i].QueueKillParticles(startTime);
					}
				}
			}

			if (this.pSprite_BonusTimer.ActionsComplete() == true)
			{
				this.SwitchToSubstate(-1);
			}
		}

		/// <summary>
		/// Leaving this state is what hands control back through the payout check.
		/// </summary>
		private void ExitWildBunnyBaseCreateMovingSymbolState(float startTime)
		{
			this.CheckPayoutStatus();
		}

		// NORMAL WILD BUNNY ENDS HERE

		// MR WORLD WILD BEGINS HERE
		private void EnterMrWorldWildPlayAnimationState(float startTime)
		{
			// pSprite_AmbientAliveTimer is set to 2000, and the ambience sample replays once it
			// ends (see UpdateMrWorldWildPlayAnimationState). Reels 4 down to 0 are then processed
			// 850 apart, starting 500 after the walk animation. Reels with a wild get a kept "in"
			// animation clipped to that reel's ice-block rect. The others get a random miss
			// animation that stops and fades at its own end. For example, starting at t, reel 4
			// starts at t+500, reel 0 at t+3900, and the bonus timer at t+6750.
			this.pSprite_AmbientAliveTimer.QueueDummyAction(startTime, 2000.0f);
			this.pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();

			if (this.bInstaSpinsEnabled == false)
			{
				this.pSprite_AmbientAliveTimer.QueueDummyAction(startTime, 2000.0f);
				this.pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
			}

			List<int> reelsWithWilds = new List<int>();

			// A reel that holds several wild positions is listed more than once. Contains only
			// checks whether it is present.
			foreach (TypedSymbolPosition position in this.wildBunnyPositions)
			{
				reelsWithWilds.Add(position.reel);
			}

			// Start the world anim.
			if (this.bInstaSpinsEnabled == false)
			{
				this.pSprite_WorldWild_Walk.QueueStartAnimation(startTime);
				this.pSprite_WorldWild_Walk.QueueFade(startTime, 0.0f, 1.0f, 0.0f);
				this.pSprite_WorldWild_Walk.QueueFade(startTime + this.fWildWalkAnimLength, 1.0f, 0.0f, 0.0f);
				startTime += 500.0f;
			}

			for (int i = 4; i >= 0; i--)
			{
				bool bReelContainsWild = false;
				PhantomSprite iceBlock = new PhantomSprite();
				PhantomSample audioAnim = new PhantomSample();

				AnimatingAEComposition aecomp = new AnimatingAEComposition();

				if (reelsWithWilds.Contains(i))
				{
					if (this.bInstaSpinsEnabled == false)
					{
						aecomp = (this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldIn_AECompData.Clone() as AnimatingAEComposition);
						aecomp.CreateRelativeClipRect(this.pRects_IceBlockReels[i]);
						audioAnim = this.pAssetMap_PB.pSamples_reelWild[i];
					}

					bReelContainsWild = true;
					// The cover sprite is stored in both modes, but it only gets a composition
					// without insta spins. The uncover state checks insta spins again before it
					// touches the sprite.
					this.pDict_MrWorldWildReelCoverSpritesIn.Add(i, iceBlock);
				}
				else
				{
					if  (this.bInstaSpinsEnabled == false)
					{
						// UnityEngine.Random.Range with int arguments excludes the maximum, so
						// this yields 0 or 1 and picks one of the two miss compositions.
						int miss = UnityEngine.Random.Range(0, 2);
						
						if (miss == 0)
						{
							aecomp = (this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldHalf_AECompData.Clone() as AnimatingAEComposition);
						}
						else
						{
							aecomp = (this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldThird_AECompData.Clone() as AnimatingAEComposition);
						}
						
						audioAnim = this.pAssetMap_PB.pSamples_reelWild_right_miss[i];
						// Miss sprites are kept only without insta spins, since none are built
						// otherwise.
						this.pSprites_WalkingWildSprites.Add(iceBlock);
					}
				}

				if (this.bInstaSpinsEnabled == false)
				{
					iceBlock.CreateFromAnimatingTileMap(aecomp);
					iceBlock.SetMidPosition(this.pRects_Reels[i].Center());
					iceBlock.SetFadeLevel(0.0f);

					float endTime = startTime + iceBlock.GetAnimatingTileMap().GetAnimationDuration();

					iceBlock.QueueStartAnimation(startTime);
					iceBlock.QueueFade(startTime, 0.0f, 1.0f, 0.0f);

					if (bReelContainsWild == false)
					{
						iceBlock.QueueStopAnimation(endTime);
						iceBlock.QueueFade(endTime, 1.0f, 0.0f, 0.0f);
					}

					this.pSprite_Sounds.QueuePlaySound(startTime, audioAnim);

					startTime += 850.0f;
				}
			}

			// Add a little delay for the audio of this thing to make some sense.
			startTime += 2000.0f;

			if (bInstaSpinsEnabled == false)
			{
				this.pSprite_BonusTimer.QueueDummyAction(startTime, 1.0f);
			}
		}

		/// <summary>
		/// Advances to UNCOVER_WILDS once the bonus timer ends, and replays the ambience sample
		/// after the ambient timer has run out.
		/// </summary>
		private void UpdateMrWorldWildPlayAnimationState()
		{
			if (this.pSprite_BonusTimer.ActionsComplete() == true)
			{
				this.SwitchToSubstate((int)MrWorldBonusSubstates.UNCOVER_WILDS);
			}

			if (this.pSprite_AmbientAliveTimer.ActionsComplete() == true)
			{
				this.pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
			}
		}

		private void ExitMrWorldWildPlayAnimationState(float startTime)
		{

		}

		/// <summary>
		/// Handles each reel that got a kept cover, from 4 down to 0. The cover is stopped and
		/// hidden, and an "out" animation is played at its position. The ice blast starts when that
		/// animation ends, and the out sprite is removed 100 later. Reels are staggered by 50, and
		/// only the first reel plays the explosion sample. The bonus timer follows the last reel's
		/// start by the out duration minus 150. For example, two wild reels and a duration of 1000
		/// put it at t+950.
		/// </summary>
		private void EnterMrWorldWildUncoverReelsState(float startTime)
		{
			this.pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
			bool bOnlyOneSample = true;
			for (int i = 4; i >= 0; i--)
			{
				if (this.pDict_MrWorldWildReelCoverSpritesIn.ContainsKey(i) && this.bInstaSpinsEnabled == false)
				{
					// This is the reel cover sprite in the idle position.
					this.pDict_MrWorldWildReelCoverSpritesIn[i].QueueStopAnimation(startTime);
					this.pDict_MrWorldWildReelCoverSpritesIn[i].QueueFade(startTime, 1.0f, 0.0f, 0.0f);

					// Figure out what out out animation we want.
					PhantomSprite iceBlock = new PhantomSprite();
					AnimatingAEComposition aecomp = (this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldOut_AECompData.Clone() as AnimatingAEComposition);
					aecomp.CreateRelativeClipRect(this.pRects_IceBlockReels[i]);
					iceBlock.CreateFromAnimatingTileMap(aecomp);
					iceBlock.SetMidPosition(this.pDict_MrWorldWildReelCoverSpritesIn[i].GetMidPosition());
					iceBlock.SetFadeLevel(0.0f);
					iceBlock.QueueStartAnimation(startTime);
					iceBlock.QueueFade(startTime, 0.0f, 1.0f, 0.0f);

					this.pDict_MrWorldWildReelCoverSpritesOut.Add(i, iceBlock);

					float endTime = startTime + iceBlock.GetAnimatingTileMap().GetAnimationDuration();
					iceBlock.QueueStopAnimation(endTime + 100.0f);
					iceBlock.QueueFade(endTime + 100.0f, 1.0f, 0.0f, 0.0f);

					// Start the ice blast
					this.pSprites_IceBlast[i].QueueStartAnimation(endTime);
					this.pSprites_IceBlast[i].QueueFade(endTime, 0.0f, 1.0f, 0.0f);

					// Sounds.
					if (bOnlyOneSample)
					{
						this.pSprite_Sounds.QueuePlaySound(endTime, pAssetMap_PB.pSample_reelwild_ice_explodes);
						bOnlyOneSample = false;
					}

					startTime += 50.0f;
				}
			}

			if (this.bInstaSpinsEnabled == false)
			{
				startTime += (this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldOut_AECompData.GetAnimationDuration() - 150.0f);
				this.pSprite_BonusTimer.QueueDummyAction(startTime, 1.0f);
			}
		}

		private void UpdateMrWorldWildUncoverReelsState()
		{
			if (this.pSprite_BonusTimer.ActionsComplete() == true)
			{
				// After uncovering, the Mr World bonus moves on to the ENDLESS_WILDS substate.
				this.SwitchToSubstate((int)MrWorldBonusSubstates.ENDLESS_WILDS);
			}
		}

		private void ExitMrWorldWildUncoverReelsState(float startTime)
		{

		}
		// MR WORLD WILD ENDS HERE
	}
}
