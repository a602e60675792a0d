/*
 * Handles the free-spins side of the Brazilian Beauty slot: queuing free-spin and respin bonuses
 * after a pay, driving the per-spin task loop, and running the exit sequence with its summary
 * panel. AddPostPayBonusRoundsToQueue and the start-button branch of RenderGameOverlay put bonus
 * entries on the task queues. CheckPayoutStack drains those queues from the top of
 * m_CurrentBonusStack. When the last free spin's tasks are done, it calls
 * TransitionOutOfFreeSpins, which queues timed sprite animations.
 * UpdateTransitionOutOfFreeSpinMode waits, then clears the free-spin state and reloads the base
 * reel strips that InitReelProbs builds.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	public partial class BrazilianBeautySlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Queues up to two bonuses after a pay: a free-spins trigger with ID 1, and, during free
		/// spins, a respin bonus with ID 2. Each entry shows immediately and keeps the HUD visible.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The trigger needs three or more bonus symbols and no active free spins or respin.
			// bDoneFreeSpins must also be false; TransitionOutOfFreeSpins sets it, so the trigger
			// stays blocked while it is true.
			if (!m_bDoingFreeSpins && !m_bDoingRespinBonus && !bDoneFreeSpins && GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) >= 3)
			{
				// Only a full five bonus symbols sends the extra special event. Three or four
				// still queue the bonus, just without it.
				if (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) == 5)
				{
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 5));
				}
				BonusInformation pBonus = new BonusInformation();
				pBonus.iUniqueID = 1;
				pBonus.fTimeToShowTriggered = 0f;
				pBonus.bHideHUDItems = false;
				AddBonusToQueue(pBonus, theQueue);
			}
			// Any count of symbol 11 above zero during free spins queues the respin bonus, and
			// that check runs separately from the trigger check above.
			if (m_bDoingFreeSpins && GetTotalNumberOfSymbolsOnReels(11) > 0)
			{
				BonusInformation pRespinBonus = new BonusInformation();
				pRespinBonus.iUniqueID = 2;
				pRespinBonus.fTimeToShowTriggered = 0f;
				pRespinBonus.bHideHUDItems = false;
				AddBonusToQueue(pRespinBonus, theQueue);
			}
		}

		/// <summary>
		/// The empty body means calling this does nothing, and the base version is not run.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
		}

		/// <summary>
		/// Returns true when it started or handed off work this call, false when it is waiting. It
		/// expects m_CurrentBonusStack to be non-empty, because every branch reads Last().
		/// </summary>
		public override bool CheckPayoutStack()
		{
			// Pending tasks on the top entry take priority over everything else. The stack is not
			// inspected further until that queue is empty.
			if (m_CurrentBonusStack.Last().m_TaskQueue.Size() > 0)
			{
				CheckPayoutQueue(m_CurrentBonusStack.Last().m_TaskQueue);
				return true;
			}
			if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.FREE_SPINS)
			{
				// m_bSetPayoutTasks makes this build run only once per spin: pre-pay rounds, then
				// a payout with both payline and scatter events, then post-pay rounds. The flag is
				// cleared again when the next spin is started below.
				if (!m_CurrentBonusStack.Last().m_bSetPayoutTasks)
				{
					AddPrePayBonusRoundsToQueue(m_CurrentBonusStack.Last().m_TaskQueue);
					BonusInformation pPayout = new BonusInformation();
					pPayout.eTaskType = BonusRoundTasks.PAYOUT;
					pPayout.bAddPaylinePayoutsEvent = true;
					pPayout.bAddScatterPayoutsEvent = true;
					m_CurrentBonusStack.Last().m_TaskQueue.PushBack(pPayout);
					AddPostPayBonusRoundsToQueue(m_CurrentBonusStack.Last().m_TaskQueue);
					m_CurrentBonusStack.Last().PayoutTasksSet(true);
				}
				// The queue was just filled above, so an empty queue here means a later call found
				// every task for this spin already finished.
				if (m_CurrentBonusStack.Last().m_TaskQueue.Size() == 0)
				{
					if (m_iNumberOfFreeSpins == 0)
					{
						BonusInformation pEnded = m_CurrentBonusStack.PopBack();
						// The recorded total is the free-spin winnings plus the bonus prize value.
						// The same sum is broadcast when free spins end.
						pEnded.line.creditsWon = m_i64FreeSpinWinAmount + m_iBonusCurrentPrizeValue;
						pEnded.line.text = GetFreeSpinsPaidText(pEnded.line.creditsWon);
						GetRelevantPaylineList().PushBack(pEnded.line);
						// Only when no outer bonus remains does the game leave free-spin mode. The
						// popped entry's ID is kept in m_iLastFreeSpinsID for the end event.
						if (m_CurrentBonusStack.Size() == 0)
						{
							m_iLastFreeSpinsID = pEnded.iUniqueID;
							TransitionOutOfFreeSpins();
							return true;
						}
					}
					else
					{
						// Spins remain, so the game returns to betting and replays the bet for the
						// next free spin, unless the cheat window pauses between spins. Resetting
						// the flag lets the next pass rebuild this spin's tasks.
						m_eGameState = GameStates.PLACING_BETS;
						if (!CheatWindow.IsPausedBetweenFreeSpins())
						{
							FireAction(SlotActions.PLAY_REPEAT_BET);
						}
						m_CurrentBonusStack.Last().PayoutTasksSet(false);
					}
				}
				return false;
			}
			if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.BONUS)
			{
				// A finished bonus round writes its win into the entry's payline before
				// ExitBonusRound. The line is added to the payline list only if the entry asks for
				// it.
				m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount;
				m_CurrentBonusStack.Last().line.text = GetBonusPaidText(m_CurrentBonusStack.Last().line.creditsWon);
				ExitBonusRound();
				if (m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo)
				{
					GetRelevantPaylineList().PushBack(m_CurrentBonusStack.Last().line);
				}
				// With no payout events requested, the entry is popped and the next one down is
				// processed by recursion. An empty stack returns false.
				if (!m_CurrentBonusStack.Last().bAddPaylinePayoutsEvent && !m_CurrentBonusStack.Last().bAddScatterPayoutsEvent)
				{
					m_CurrentBonusStack.PopBack();
					return m_CurrentBonusStack.Size() > 0 && CheckPayoutStack();
				}
				// Otherwise a payout carrying the same two event flags goes to the front of the
				// relevant queue, so it runs before anything already waiting there.
				BonusInformation pPayout2 = new BonusInformation();
				pPayout2.eTaskType = BonusRoundTasks.PAYOUT;
				pPayout2.bAddPaylinePayoutsEvent = m_CurrentBonusStack.Last().bAddPaylinePayoutsEvent;
				pPayout2.bAddScatterPayoutsEvent = m_CurrentBonusStack.Last().bAddScatterPayoutsEvent;
				m_CurrentBonusStack.PopBack();
				GetRelevantTaskQueue().PushFront(pPayout2);
				CheckPayoutStatus();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Called repeatedly and does nothing until the pause has passed, measured from
		/// m_fStateUpdateTimer. The pause is 3000 ms, or 5 ms with insta spins.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float pauseTime = 3000f;
			if (bInstaSpinsEnabled)
			{
				pauseTime = 5f;
			}
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer <= pauseTime)
			{
				return;
			}
			// After the pause, free-spin state is torn down in one pass: end event, winning lines,
			// base reel strips, restored reels, zeroed payout and win amounts, then
			// CheckPayoutStatus to continue the game.
			m_bDoingFreeSpins = false;
			AdjustFreeSpinStats();
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount + m_iBonusCurrentPrizeValue, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
			ClearWinningLines();
			InitReelProbs();
			RestoreSavedReels();
			m_i64CreditsToPayout = 0L;
			m_iWinAmount = 0L;
			StopFreeSpinMusic();
			m_bPaidOutThisSpin = false;
			CheckPayoutStatus();
		}

		/// <summary>
		/// Fills in the summary panel and queues its slide-in and slide-out. With insta spins,
		/// every visual step is skipped, but the flag, reel offset, reel strip and base-class steps
		/// still run.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			if (!bInstaSpinsEnabled)
			{
				m_pCreditWinTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				// The girl total shown is twice one less than the next prize level. For example,
				// level 11 gives (11 - 1) * 2 = 20, which also meets the special-event threshold
				// below.
				m_pGirlTotalTextSprite.SetText(((m_iBonusNextPrizeLevel - 1) * 2).ToString());
			}
			if ((m_iBonusNextPrizeLevel - 1) * 2 >= 20)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
			}
			if (!bInstaSpinsEnabled)
			{
				m_pBonusCreditTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_iBonusCurrentPrizeValue, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				m_pTotalWinTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + m_iBonusCurrentPrizeValue, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			}
			bDoneFreeSpins = true;
			if (!bInstaSpinsEnabled)
			{
				// The bars start off-screen, left at x -0.1328 and right at x 1.1328, then slide
				// to x 0.5 over 800 ms. The summary texts fade in 800, 1000, 1200 and 1400 ms
				// after this call.
				m_pUpperBarSprite.SetMidPosition(-0.1328125f, 0.10069445f);
				m_pLowerBarSprite.SetMidPosition(-0.1328125f, 0.7916667f);
				m_pInfillSprite2.SetMidPosition(1.1328125f, 0.4576389f);
				m_pUpperBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.5f, 0.10069445f), 800f);
				m_pLowerBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.5f, 0.7916667f), 800f);
				m_pInfillSprite2.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0.5f, 0.4576389f), 800f);
				m_pBonusStartButtonSprite.SetMidPosition(0.5f, 0.6527778f);
				m_pNextPrizeTextSprite.SetFadeLevel(0f);
				m_pCurrentPrizeTextSprite.SetFadeLevel(0f);
				m_pInfillSprite2.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), m_pSampleSlideSFX);
				pSplashStars.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 800);
				m_pBonusStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0f, 100f);
				m_pLightingLoopSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0f, 100f);
				m_pLightingLoopSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 800);
				m_pBonusTopMeterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0f, 100f);
				// Clearing the girl-count sprite's queue first lets its fade-out take effect at
				// the 800 ms mark, rather than waiting behind earlier queued actions.
				m_pRemainingGirlCountSprite.ClearActionsQueue();
				m_pRemainingGirlCountSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0f, 100f);
				m_pBonusPulseMeterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0f, 100f);
				for (int i = 0; i < 3; i++)
				{
					m_pBonusPrizeBarSprite[i].QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0f, 100f);
				}
				m_pCreditWinTextSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 800, m_pSampleBonusTally);
				m_pCreditWinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0f, 1f, 100f);
				m_pGirlTotalTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 0f, 1f, 100f);
				m_pBonusCreditTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1200, 0f, 1f, 100f);
				m_pTotalWinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1400, 0f, 1f, 100f);
			}
			// The symbol offset and the skittleRenderer draw offsets are zeroed, and InitReelProbs
			// reloads the base strips shown at the end of this method.
			SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0f, 0f));
			skittleRenderer.SetDrawRectOffsetL(0f, 0f);
			skittleRenderer.SetDrawRectOffsetR(0f, 0f);
			InitReelProbs();
			if (!bInstaSpinsEnabled)
			{
				// At about 4200 ms the texts fade out, and at 4300 ms the bars slide back out over
				// 800 ms while the title bar animation starts. The JPSC format puts the infill at
				// a slightly different height.
				m_pUpperBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 4300, new PhantomPoint(0.5f, 0.10069445f), new PhantomPoint(-0.1328125f, 0.10069445f), 800f);
				m_pLowerBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS() + 4300, new PhantomPoint(0.5f, 0.7916667f), new PhantomPoint(-0.1328125f, 0.7916667f), 800f);
				if (CONFIG_usingJPSCFormat)
				{
					m_pInfillSprite2.QueueMove(PhantomUtil.PhantomGetTimeMS() + 4300, new PhantomPoint(0.5f, 0.43055555f), new PhantomPoint(1.1328125f, 0.43055555f), 800f);
				}
				else
				{
					m_pInfillSprite2.QueueMove(PhantomUtil.PhantomGetTimeMS() + 4300, new PhantomPoint(0.5f, 0.4576389f), new PhantomPoint(1.1328125f, 0.4576389f), 800f);
				}
				m_pInfillSprite2.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 4300, m_pSampleSlideSFX);
				m_pCreditWinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4200, 1f, 0f, 100f);
				m_pGirlTotalTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4200, 1f, 0f, 100f);
				m_pBonusCreditTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4200, 1f, 0f, 100f);
				m_pTotalWinTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4200, 1f, 0f, 100f);
				pSplashStars.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS() + 4300);
				StopFreeSpinMusic();
				m_pTitleBarEnterSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 4200, 0f, 1f, 100f);
				m_pTitleBarEnterSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 4300);
			}
			// bDoneFreeSpins is already set before the base transition runs.
			ClearFreeSpinWinOffset();
			base.TransitionOutOfFreeSpins();
		}

		/// <summary>
		/// Updates and draws the overlay each frame. Bonus IDs 3 and 0 show the intro panel with
		/// the start button, and any other ID shows the summary panel with the four tally texts.
		/// Both panels are drawn inside the same clip rectangle.
		/// </summary>
		public override void RenderGameOverlay()
		{
			if (GetCurrentBonusID() == 3 || GetCurrentBonusID() == 0)
			{
				m_pPurpleStripSprite.Update();
				m_pPurpleStripSprite.Draw();
				m_pFSMessageFireSprite.Update();
				m_pFSMessageFireSprite.Draw();
				m_pFreeSpinAnnounceSprite.Update();
				m_pFreeSpinAnnounceSprite.Draw();
				for (int j = 0; j < 3; j++)
				{
					m_pFreeSpinNumAnnounceSprite[j].Update();
					m_pFreeSpinNumAnnounceSprite[j].Draw();
				}
				DrawUtils.SetClipRect(new PhantomRect(0.1875f, 0.016666668f, 0.625f, 0.8333333f));
				m_pUpperBarSprite.Update();
				m_pUpperBarSprite.Draw();
				m_pLowerBarSprite.Update();
				m_pLowerBarSprite.Draw();
				m_pInfillSprite1.Update();
				m_pInfillSprite1.Draw();
				m_pBonusStartButtonSprite.Update();
				// The button only reacts once it is fully faded in and has no queued actions.
				// Otherwise this block would queue a new animation every frame.
				if (m_pBonusStartButtonSprite.GetFadeLevel() == 1f && m_pBonusStartButtonSprite.ActionsComplete())
				{
					// The necklace and flower tiles make the button loop back and forth between
					// them at 16 per step. After one branch queues an animation, the current tile
					// has not yet changed, so the other branch does not fire on the same frame.
					if (m_pBonusStartButtonSprite.GetCurrentTile() == BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE)
					{
						m_pBonusStartButtonSprite.QueueBackwardsTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 16f);
					}
					if (m_pBonusStartButtonSprite.GetCurrentTile() == BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER)
					{
						m_pBonusStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 16f);
					}
					// Reaching the maracas tile starts free spins. The task queue is replaced with
					// a free-spins entry carrying m_iNumberFreeSpinsWon spins, followed by a
					// payout entry.
					if (m_pBonusStartButtonSprite.GetCurrentTile() == BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS)
					{
						GetRelevantTaskQueue().Clear();
						BonusInformation pBonus = new BonusInformation();
						pBonus.bNeedsToShowPaylineInfo = true;
						pBonus.fTimeToShowTriggered = 0f;
						pBonus.fTimeToTransitionOutOf = 2000f;
						pBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
						pBonus.iUniqueID = 0;
						pBonus.iFreeSpinCount = m_iNumberFreeSpinsWon;
						pBonus.m_bUsePayoutTaskQueue = true;
						pBonus.bAddPaylinePayoutsEvent = true;
						pBonus.bAddScatterPayoutsEvent = true;
						pBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
						pBonus.line.AddWinningSymbol(GetBonusSymbol());
						pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						for (int i = 0; i < 5; i++)
						{
							// The row index j is 1-based for AddSymbolOfInterest but 0-based for
							// m_pRespinOverlay, hence j - 1. Cells whose overlay tile is 67 are
							// highlighted on the bonus line.
							for (int j = 1; j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; j++)
							{
								if (m_pRespinOverlay[i, j - 1].GetCurrentTile() == 67)
								{
									pBonus.line.AddSymbolOfInterest(i, j);
								}
							}
						}
						AddBonusToQueue(pBonus, GetRelevantTaskQueue());
						BonusInformation pPayout = new BonusInformation();
						pPayout.eTaskType = BonusRoundTasks.PAYOUT;
						pPayout.bAddPaylinePayoutsEvent = true;
						pPayout.bAddScatterPayoutsEvent = true;
						AddBonusToQueue(pPayout, GetRelevantTaskQueue());
						// Dropping the fade level to 0 and updating makes the fade-level check
						// above fail from the next frame on, so the free spins are queued only
						// once.
						m_pBonusStartButtonSprite.SetFadeLevel(0f);
						m_pBonusStartButtonSprite.Update();
						CheckPayoutStatus();
					}
				}
				m_pBonusStartButtonSprite.Draw();
				m_pTopAwardTextSprite.Update();
				m_pTopAwardTextSprite.Draw();
				DrawUtils.UnSetClipRect();
			}
			else
			{
				DrawUtils.SetClipRect(new PhantomRect(0.1875f, 0.016666668f, 0.625f, 0.8333333f));
				m_pUpperBarSprite.Update();
				m_pUpperBarSprite.Draw();
				m_pLowerBarSprite.Update();
				m_pLowerBarSprite.Draw();
				m_pInfillSprite2.Update();
				m_pInfillSprite2.Draw();
				m_pCreditWinTextSprite.Update();
				m_pGirlTotalTextSprite.Update();
				m_pBonusCreditTextSprite.Update();
				m_pTotalWinTextSprite.Update();
				m_pCreditWinTextSprite.Draw();
				m_pGirlTotalTextSprite.Draw();
				m_pBonusCreditTextSprite.Draw();
				m_pTotalWinTextSprite.Draw();
				DrawUtils.UnSetClipRect();
			}
			m_pBonusGirlWhiteSprite.Update();
			m_pBonusMiddleWhiteSprite.Update();
			m_pBonusSideWhiteSprite.Update();
			m_pOrangeGlowSprite.Update();
			m_pBonusGirlWhiteSprite.Draw();
			m_pBonusMiddleWhiteSprite.Draw();
			m_pBonusSideWhiteSprite.Draw();
			m_pOrangeGlowSprite.Draw();
			m_pMeterEffectSprite.Update();
			m_pMeterEffectSprite.Draw();
			m_pRemainingGirlCountSprite.Update();
			// The girl-count tile is only swapped after its queued actions finish, so a running
			// animation is not cut short. The sprite is hidden whenever free spins are not active.
			if (m_iRemainingGirls == 2 && m_pRemainingGirlCountSprite.ActionsComplete())
			{
				m_pRemainingGirlCountSprite.SetCurrentTile(0);
			}
			if (m_iRemainingGirls == 1 && m_pRemainingGirlCountSprite.ActionsComplete())
			{
				m_pRemainingGirlCountSprite.SetCurrentTile(BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO);
			}
			if (!m_bDoingFreeSpins)
			{
				m_pRemainingGirlCountSprite.SetFadeLevel(0f);
			}
			m_pRemainingGirlCountSprite.Draw();
			for (int j = 0; j < 3; j++)
			{
				m_pBonusPrizeBarSprite[j].Update();
				m_pBonusPrizeBarSprite[j].Draw();
			}
			m_pNextPrizeTextSprite.Update();
			m_pNextPrizeTextSprite.Draw();
			m_pCurrentPrizeTextSprite.Update();
			m_pCurrentPrizeTextSprite.Draw();
			m_pGlowHeartSprite.Update();
			m_pGlowHeartSprite.Draw();
			// The four gem animations use the same clip rectangle as the panels above.
			DrawUtils.SetClipRect(new PhantomRect(0.1875f, 0.016666668f, 0.625f, 0.8333333f));
			for (int j = 0; j < 4; j++)
			{
				m_pGemAnimSprite[j].Update();
				m_pGemAnimSprite[j].Draw();
			}
			DrawUtils.UnSetClipRect();
			// The base overlay is drawn only once the glow heart has finished its queued actions.
			// ps_RetriggerAnim is drawn last, on top of everything.
			if (m_pGlowHeartSprite.ActionsComplete())
			{
				base.RenderGameOverlay();
			}
			ps_RetriggerAnim.Update();
			ps_RetriggerAnim.Draw();
		}

		public override void Draw()
		{
			base.Draw();
		}

		/// <summary>
		/// Reloads the five base-game reel strips after the base setup, then starts each reel at a
		/// random stop.
		/// </summary>
		public override void InitReelProbs()
		{
			base.InitReelProbs();
			int[] BBslotArray1 = new int[38]
			{
				0, 2, 6, 7, 2, 9, 5, 7, 9, 8,
				1, 4, 8, 7, 4, 9, 5, 3, 8, 7,
				4, 5, 3, 0, 2, 8, 3, 4, 7, 1,
				3, 4, 7, 8, 1, 4, 7, 3
			};
			int[] BBslotArray2 = new int[38]
			{
				3, 4, 6, 7, 2, 9, 8, 5, 7, BRAZILIAN_BEAUTY_SYMBOL_WILD,
				4, 7, 5, BRAZILIAN_BEAUTY_SYMBOL_WILD, 2, 1, 4, 3, 0, 7,
				4, 8, 3, 4, 7, 8, 1, 3, 4, 7,
				8, 0, 3, 8, 5, 7, 2, 1
			};
			int[] BBslotArray3 = new int[43]
			{
				4, 7, 6, 0, 2, 6, 8, 4, 9, 5,
				3, 4, 7, 2, 1, 4, 2, 5, 3, 2,
				7, 3, 8, 1, 7, 8, 3, 4, 7, 8,
				5, 1, 4, 3, 5, 8, 4, 7, 0, 8,
				3, 7, 8
			};
			int[] BBslotArray4 = new int[41]
			{
				8, 5, 6, 7, 2, 6, 3, 4, 9, 2,
				1, 7, 8, 3, 4, 7, 1, 4, 3, 5,
				BRAZILIAN_BEAUTY_SYMBOL_WILD, 3, 4, 7, BRAZILIAN_BEAUTY_SYMBOL_WILD, 1, 8, 7, 0, 5,
				2, 4, 7, 8, 3, 4, 7, 8, 5, 0,
				2
			};
			int[] BBslotArray5 = new int[43]
			{
				9, 5, 2, 3, 4, 7, 2, 4, 8, 6,
				7, 5, 6, 4, 2, 0, 7, 2, 1, 8,
				3, 4, 7, 8, 0, 1, 3, 2, 7, 5,
				4, 3, 7, 2, 5, 3, 4, 7, 1, 2,
				3, 4, 0
			};
			// Each length passed matches its array size. Unity's Random.Range(int, int) excludes
			// the upper bound, so reel 0 starts anywhere from 0 to 37 and reel 2 from 0 to 42.
			slotReels[0].InitReelStrip(BBslotArray1, 38);
			slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 38));
			slotReels[1].InitReelStrip(BBslotArray2, 38);
			slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 38));
			slotReels[2].InitReelStrip(BBslotArray3, 43);
			slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 43));
			slotReels[3].InitReelStrip(BBslotArray4, 41);
			slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 41));
			slotReels[4].InitReelStrip(BBslotArray5, 43);
			slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 43));
		}
	}
}
